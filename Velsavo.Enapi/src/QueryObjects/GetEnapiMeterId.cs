/*
 * Sends a meter id query with no payload, then checks the reply and turns its 4 payload bytes into
 * the meter id text.
 */
using System;
using Velsavo.Enapi.Models;
using Velsavo.Mbus;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the meter id (identification number, 4 bytes as in the wM-Bus header) of a pulse meter.
    /// </summary>
    internal class GetEnapiMeterId : AbstractEnapiQueryObject
    {
        public string MeterId { get; protected set; }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_METER_ID)).ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // The reply is checked against the meter id command and a 4-byte payload;
            // payloadOffset then points at the first payload byte.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_METER_ID), out var payloadOffset, 4);
            MeterId = MbusHelper.BytesToIdentificationNumber(dataBytes, payloadOffset, 4);
            return processedPacketLength;
        }
    }
}
