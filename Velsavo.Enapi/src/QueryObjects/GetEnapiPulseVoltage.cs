/*
 * Reads the pulse voltage output with a bare ENAPI_PULSE_VOLTAGE request and parses three payload
 * bytes into an EnapiPulseVoltage.
 */
using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the pulse voltage output: enabled (one byte, 0 or 1) and the voltage in millivolts
    /// (2 bytes, big-endian).
    /// </summary>
    internal class GetEnapiPulseVoltage : AbstractEnapiQueryObject
    {
        public EnapiPulseVoltage PulseVoltage { get; protected set; }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_PULSE_VOLTAGE)).ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // The 3 passed here matches the three bytes read below.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_PULSE_VOLTAGE), out var payloadOffset, 3);
            // Any nonzero first byte counts as enabled. Bytes +1..+2 are big-endian millivolts, so
            // 0D AC gives 3500 mV.
            PulseVoltage = new EnapiPulseVoltage
            {
                Enabled = dataBytes[payloadOffset] != 0,
                VoltageInMillis = dataBytes.BytesToUnsignedShort(payloadOffset + 1, true)
            };
            return processedPacketLength;
        }
    }
}
