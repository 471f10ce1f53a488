using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the pulse count of one pulse input (Index). The reply payload is the index byte and
    /// the count, big-endian (8 bytes; a shorter count is read as far as it goes).
    /// </summary>
    internal class GetEnapiPulse : AbstractEnapiQueryIndexedObject
    {
        public ulong Pulse { get; protected set; }

        internal GetEnapiPulse(byte index) : base(index) { }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_PULSE, 1));
            stream.WriteByte(Index);
            return stream.ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_PULSE), out var payloadOffset, out var payloadLength, 2);
            ulong pulse = 0;
            for (uint i = 1; i < payloadLength && i <= 8; i++)
            {
                pulse = (pulse << 8) | dataBytes[payloadOffset + i];
            }
            Pulse = pulse;
            return processedPacketLength;
        }
    }
}
