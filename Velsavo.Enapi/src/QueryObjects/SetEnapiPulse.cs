using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes the pulse count of one pulse input (8 bytes, big-endian); the reply is parsed as for
    /// the Get.
    /// </summary>
    internal class SetEnapiPulse : GetEnapiPulse
    {
        internal SetEnapiPulse(byte index, ulong pulse) : base(index) => Pulse = pulse;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_PULSE, 9));
            stream.WriteByte(Index);
            for (int shift = 56; shift >= 0; shift -= 8)
            {
                stream.WriteByte((byte)(Pulse >> shift));
            }
            return stream.ToArray();
        }
    }
}
