using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes the pulse factor of one pulse input; the reply is parsed as for the Get.
    /// </summary>
    internal class SetEnapiPulseFactor : GetEnapiPulseFactor
    {
        internal SetEnapiPulseFactor(byte index, EnapiPulseFactor pulseFactor) : base(index) => PulseFactor = pulseFactor;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_PULSE_FACTOR, 5));
            stream.WriteByte(Index);
            stream.Write(PulseFactor.Numerator.UnsignedShortToBytes(true), 0, 2);
            stream.Write(PulseFactor.Denominator.UnsignedShortToBytes(true), 0, 2);
            return stream.ToArray();
        }
    }
}
