using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads one slot of the device type suppression timer table (extension table 3). The request
    /// payload is the slot index; the reply is slot, device type and timer index, with 0xFF for
    /// the device type and timer of an unused slot.
    /// </summary>
    internal class GetEnapiDeviceTypeSuppressionTimer : AbstractEnapiQueryObject
    {
        /// <summary>
        /// The mapping the device reports; null when the reply holds less than 3 payload bytes.
        /// </summary>
        public EnapiDeviceTypeSuppressionTimer DeviceTypeSuppressionTimer { get; protected set; }

        internal GetEnapiDeviceTypeSuppressionTimer(byte slotIndex) => DeviceTypeSuppressionTimer = new EnapiDeviceTypeSuppressionTimer(slotIndex);

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_DEVICE_TYPE_SUPPRESSION_TIMER, 1));
            stream.WriteByte(DeviceTypeSuppressionTimer.SlotIndex);
            return stream.ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_DEVICE_TYPE_SUPPRESSION_TIMER), out var payloadOffset, out var payloadLength);
            DeviceTypeSuppressionTimer = EnapiDeviceTypeSuppressionTimer.CreateFromBytes(dataBytes, payloadOffset, payloadLength);
            return processedPacketLength;
        }
    }
}
