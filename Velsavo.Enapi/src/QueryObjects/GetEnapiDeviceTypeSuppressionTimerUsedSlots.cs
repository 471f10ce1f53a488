/*
 * Sends the bare used-slots request for the device type suppression timer table and stores the
 * single reply byte as the count.
 */
using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads how many slots of the device type suppression timer table are in use (one byte).
    /// </summary>
    internal class GetEnapiDeviceTypeSuppressionTimerUsedSlots : AbstractEnapiQueryObject
    {
        public byte NbrOfUsedSlots { get; protected set; }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_USED_DEVICE_TYPE_SUPPRESSION_TIMER_SLOTS)).ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_USED_DEVICE_TYPE_SUPPRESSION_TIMER_SLOTS), out var payloadOffset, 1);
            // Kept as a raw byte from 0 to 255. Each processed reply overwrites it, and it is 0
            // until a reply arrives.
            NbrOfUsedSlots = dataBytes[payloadOffset];
            return processedPacketLength;
        }
    }
}
