using System.ComponentModel;

namespace Velsavo.Mbus.Models
{
    /// <summary>
    /// Primary VIF codes (EN 13757-3) with the scale bits cleared; MbusVif.GetValueMask gives the
    /// bits that hold the scale, so a type ORed with a masked value is the whole VIF byte.
    /// </summary>
    public enum MbusVifType : ushort
    {
        [Description("Energy (Wh)")]
        ENERGY_WH = 0x00,
        [Description("Energy (J)")]
        ENERGY_J = 0x08,
        [Description("Volume (m3)")]
        VOLUME = 0x10,
        [Description("Mass (kg)")]
        MASS = 0x18,
        [Description("On time")]
        ON_TIME = 0x20,
        [Description("Operating time")]
        OPERATING_TIME = 0x24,
        [Description("Power (W)")]
        POWER_W = 0x28,
        [Description("Power (J/h)")]
        POWER_JH = 0x30,
        [Description("Volume flow (m3/h)")]
        VOLUME_FLOW_H = 0x38,
        [Description("Volume flow (m3/min)")]
        VOLUME_FLOW_M = 0x40,
        [Description("Volume flow (m3/s)")]
        VOLUME_FLOW_S = 0x48,
        [Description("Mass flow (kg/h)")]
        MASS_FLOW = 0x50,
        [Description("Flow temperature (°C)")]
        FLOW_TEMPERATURE = 0x58,
        [Description("Return temperature (°C)")]
        RETURN_TEMPERATURE = 0x5C,
        [Description("Temperature difference (K)")]
        TEMPERATURE_DIFF = 0x60,
        [Description("External temperature (°C)")]
        EXTERNAL_TEMPERATURE = 0x64,
        [Description("Pressure (bar)")]
        PRESSURE = 0x68,
    }
}
