/*
 * Reads the pulse length of one pulse input by sending its index byte and keeping the reply's
 * second payload byte as PulseLength.
 */
using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the pulse length of one pulse input (Index): index byte and length byte.
    /// </summary>
    internal class GetEnapiPulseLength : AbstractEnapiQueryIndexedObject
    {
        public byte PulseLength { get; protected set; }

        internal GetEnapiPulseLength(byte index) : base(index) { }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            // The header declares one payload byte, the input index written next.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_PULSE_LENGTH, 1));
            stream.WriteByte(Index);
            return stream.ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_PULSE_LENGTH), out var payloadOffset, 2);
            // Offset +1 skips the echoed index. The byte is stored as received, with no unit
            // conversion.
            PulseLength = dataBytes[payloadOffset + 1];
            return processedPacketLength;
        }
    }
}
