using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes the pulse length of one pulse input; the reply is parsed as for the Get.
    /// </summary>
    internal class SetEnapiPulseLength : GetEnapiPulseLength
    {
        internal SetEnapiPulseLength(byte index, byte pulseLength) : base(index) => PulseLength = pulseLength;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_PULSE_LENGTH, 2));
            stream.WriteByte(Index);
            stream.WriteByte(PulseLength);
            return stream.ToArray();
        }
    }
}
