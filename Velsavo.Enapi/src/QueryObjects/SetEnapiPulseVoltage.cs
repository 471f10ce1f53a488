using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes the pulse voltage output; the reply is parsed as for the Get.
    /// </summary>
    internal class SetEnapiPulseVoltage : GetEnapiPulseVoltage
    {
        internal SetEnapiPulseVoltage(EnapiPulseVoltage pulseVoltage) => PulseVoltage = pulseVoltage;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_PULSE_VOLTAGE, 3));
            stream.WriteByte((byte)(PulseVoltage.Enabled ? 1 : 0));
            stream.Write(PulseVoltage.VoltageInMillis.UnsignedShortToBytes(true), 0, 2);
            return stream.ToArray();
        }
    }
}
