/*
 * Reads the pull-up setting of one pulse input by sending its index and casting the reply's second
 * payload byte to EnapiPulsePullup.
 */
using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the pull-up of one pulse input (Index): index byte and pull-up byte.
    /// </summary>
    internal class GetEnapiPulsePullup : AbstractEnapiQueryIndexedObject
    {
        public EnapiPulsePullup PulsePullup { get; protected set; }

        internal GetEnapiPulsePullup(byte index) : base(index) { }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_PULSE_PULLUP, 1));
            stream.WriteByte(Index);
            return stream.ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // Two payload bytes are expected: the index and the pull-up.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_PULSE_PULLUP), out var payloadOffset, 2);
            // Byte +0 is the echoed index and is ignored. The cast keeps any unnamed value as a
            // number.
            PulsePullup = (EnapiPulsePullup)dataBytes[payloadOffset + 1];
            return processedPacketLength;
        }
    }
}
