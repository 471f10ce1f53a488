/*
 * Holds a GPRS enabled flag and an optional active flag that may be null.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiModemSettings
    {
        public bool GprsEnabled { get; set; }
        public bool? GprsActive { get; set; }
    }
}
