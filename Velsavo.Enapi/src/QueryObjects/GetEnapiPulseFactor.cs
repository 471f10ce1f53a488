/*
 * Reads the pulse factor of one pulse input. The request carries the input index, and the reply
 * repeats that index before a big-endian numerator and denominator. The echoed index byte is
 * skipped, not compared with Index.
 */
using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the pulse factor of one pulse input (Index): index byte, numerator and denominator
    /// (2 bytes each, big-endian).
    /// </summary>
    internal class GetEnapiPulseFactor : AbstractEnapiQueryIndexedObject
    {
        public EnapiPulseFactor PulseFactor { get; protected set; }

        internal GetEnapiPulseFactor(byte index) : base(index) { }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_PULSE_FACTOR, 1));
            stream.WriteByte(Index);
            return stream.ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // Five payload bytes: index at +0, numerator at +1..+2, denominator at +3..+4. For
            // example, 00 00 0A 00 01 gives 10/1.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_PULSE_FACTOR), out var payloadOffset, 5);
            PulseFactor = new EnapiPulseFactor
            {
                Numerator = dataBytes.BytesToUnsignedShort(payloadOffset + 1, true),
                Denominator = dataBytes.BytesToUnsignedShort(payloadOffset + 3, true)
            };
            return processedPacketLength;
        }
    }
}
