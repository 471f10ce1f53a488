/*
 * Identifies a meter by manufacturer code, identification number, version and device type.
 */
using Velsavo.Mbus.Models;

namespace Velsavo.Enapi.Models
{
    public class EnapiDeviceId
    {
        public string ManufacturerCode { get; set; }
        public string IdentificationNumber { get; set; }
        public byte Version { get; set; }
        public MbusDeviceType DeviceType { get; set; }
        /// <summary>
        /// Shows only the identification number and the manufacturer code; version and device type
        /// are left out.
        /// </summary>
        public override string ToString()
        {
            return $"{IdentificationNumber} ({ManufacturerCode})";
        }
    }
}
