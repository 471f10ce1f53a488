using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gives the manual meters that match a custom meter pattern (0xFF fields are wildcards) their
    /// own suppression timer; without a timer index their custom timer is removed. The device
    /// answers with ENAPI_CUSTOM_METER_SUPPRESSION_TIMER and the number of meters changed (2 bytes,
    /// big-endian).
    /// </summary>
    internal class SetEnapiCustomMeterSuppressionTimer : AbstractEnapiQueryObject
    {
        public EnapiCustomMeterSuppressionTimer CustomMeterSuppressionTimer { get; protected set; }

        public ushort NbrOfChangedMeters { get; protected set; }

        internal SetEnapiCustomMeterSuppressionTimer(EnapiCustomMeterSuppressionTimer customMeterSuppressionTimer) => CustomMeterSuppressionTimer = customMeterSuppressionTimer;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var payload = CustomMeterSuppressionTimer.ToBytes(version);
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_SET_CUSTOM_METER_SUPPRESSION_TIMER, Convert.ToUInt32(payload.Length)));
            stream.Write(payload, 0, payload.Length);
            return stream.ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_CUSTOM_METER_SUPPRESSION_TIMER), out var payloadOffset, 2);
            NbrOfChangedMeters = dataBytes.BytesToUnsignedShort(payloadOffset, true);
            return processedPacketLength;
        }
    }
}
