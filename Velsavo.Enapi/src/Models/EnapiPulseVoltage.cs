/*
 * Holds a pulse voltage setting: an enabled flag and a voltage in millis.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiPulseVoltage
    {
        public bool Enabled { get; set; }

        public ushort VoltageInMillis { get; set; }
    }
}
