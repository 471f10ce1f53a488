using System;
using Velsavo.Mbus.Models;

namespace Velsavo.Mqtt
{
    /// <summary>
    /// Identity of a device announced by an ACC-NR packet, copied from its long transport header.
    /// </summary>
    public class EnapiMqttDeviceConnectedEventArgs : EventArgs
    {
        public string IdentificationNumber { get; set; }
        public string ManufacturerCode { get; set; }
        public byte Version { get; set; }
        public MbusDeviceType DeviceType { get; set; }
    }
}
