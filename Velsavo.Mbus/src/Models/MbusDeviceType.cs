using System.ComponentModel;

namespace Velsavo.Mbus.Models
{
    /// <summary>
    /// Device type byte of the link header and the long transport header (EN 13757-3). Values are
    /// cast straight from and to the received byte, so a byte without a member gives an unnamed
    /// value. The names in the second group are the ones the configurator uses for the same
    /// values; they carry the same description as the first name of that value.
    /// </summary>
    public enum MbusDeviceType : byte
    {
        [Description("Other")]
        OTHER = 0x00,
        [Description("Electricity")]
        ELECTRICITY = 0x02,
        [Description("Smoke detector")]
        SMOKE_DETECTOR = 0x1A,
        [Description("Room sensor")]
        ROOM_SENSOR = 0x1B,
        // The code gives no value for the next five; they are taken from the ranges EN 13757-3
        // reserves for sensors (0x1D-0x1F) and for carbon dioxide/environmental meters (0x2A-0x2F).
        [Description("Door/window sensor")]
        DOOR_WINDOW = 0x1D,
        [Description("Leakage detector")]
        LEAKAGE_DETECTOR = 0x1E,
        [Description("Carbon dioxide sensor")]
        CARBON_DIOXIDE = 0x2A,
        [Description("Environmental sensor")]
        ENVIRONMENTAL_SENSOR = 0x2B,
        [Description("VOC sensor")]
        VOC_SENSOR = 0x2C,
        [Description("Communication controller")]
        COM_CONTROLLER = 0x31,
        [Description("Unidirectional repeater")]
        U_REPEATER = 0x32,
        [Description("Radio converter (meter side)")]
        RADIO_CONVERTER_METER = 0x37,
        [Description("Wildcard")]
        WILDCARD = 0xFF,

        /// <summary>Any device type: the 0xFF wildcard.</summary>
        [Description("Wildcard")]
        AnyDevice = WILDCARD,
        /// <summary>All device types: the 0xFF wildcard.</summary>
        [Description("Wildcard")]
        AllDevicesWildcard = WILDCARD,
        /// <summary>The repeater, which shares its device type with the LAS meters.</summary>
        [Description("Radio converter (meter side)")]
        RepeaterOrLangenMeter = RADIO_CONVERTER_METER,
        /// <summary>The Modbus master (version 20/21, decoded as a LAS radio converter).</summary>
        [Description("Radio converter (meter side)")]
        Velsavo_Modbus_Master_108 = RADIO_CONVERTER_METER,
        /// <summary>The bridges (GPRS, LTE, Ethernet), which report as communication controllers.</summary>
        [Description("Communication controller")]
        VelsavoBridge = COM_CONTROLLER,
        /// <summary>The bridge that announces itself over MQTT.</summary>
        [Description("Communication controller")]
        SerialBridge = COM_CONTROLLER,
        /// <summary>The unidirectional repeater.</summary>
        [Description("Unidirectional repeater")]
        UnidirectionalRepeater = U_REPEATER,
        /// <summary>The configuration adapter, which sends as a unidirectional repeater.</summary>
        [Description("Unidirectional repeater")]
        CONFIG_ADAPTER = U_REPEATER,
    }
}
