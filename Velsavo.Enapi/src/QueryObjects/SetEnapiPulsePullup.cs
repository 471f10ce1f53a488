using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes the pull-up of one pulse input; the reply is parsed as for the Get.
    /// </summary>
    internal class SetEnapiPulsePullup : GetEnapiPulsePullup
    {
        internal SetEnapiPulsePullup(byte index, EnapiPulsePullup pulsePullup) : base(index) => PulsePullup = pulsePullup;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_PULSE_PULLUP, 2));
            stream.WriteByte(Index);
            stream.WriteByte((byte)PulsePullup);
            return stream.ToArray();
        }
    }
}
