using Velsavo.Helpers;

namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// These values name the M-Bus modes S, T and C.
    /// </summary>
    public enum EnapiMbusModeType : byte
    {
        S = 1,
        T = 2,
        C = 3
    }

    public enum EnapiMbusFrameFormat : byte
    {
        [System.ComponentModel.Description("A - Valid for output S/T/C")]
        A = 1,

        [System.ComponentModel.Description("B - Valid for output C")]
        B = 2
    }


    /// <summary>
    /// Format of the packets the dongle writes on its UART.
    /// </summary>
    public enum EnapiUartOutputMode : byte
    {
        [System.ComponentModel.Description("UART mode")]
        UartMode = 0,
        [System.ComponentModel.Description("M-Bus UART mode (v1.1)")]
        MbusUartMode = 1,
        [System.ComponentModel.Description("Wave UART mode")]
        WaveUartMode = 2,
        [System.ComponentModel.Description("Extended output")]
        ExtendedOutput = 3
    }

    /// <summary>
    /// M-Bus input mode of a device.
    /// </summary>
    public enum EnapiMbusModeInputType : byte
    {
        [System.ComponentModel.Description("Native")]
        Native = 0,
        [System.ComponentModel.Description("T mode")]
        T_mode = 1,
        [System.ComponentModel.Description("Sniffer")]
        Sniffer = 2,
        [System.ComponentModel.Description("Remote control")]
        ClientCommand = 3,
        [System.ComponentModel.Description("Relay M-Bus input 1")]
        VelsavoRelayMbusInput1 = 4
    }

    /// <summary>
    /// M-Bus output mode of a device.
    /// </summary>
    public enum EnapiMbusModeOutputType : byte
    {
        [System.ComponentModel.Description("Native")]
        Native = 0,
        [System.ComponentModel.Description("S mode")]
        S_mode = 1,
        [System.ComponentModel.Description("Constant C1")]
        Constant_C1 = 2,
        [System.ComponentModel.Description("B mode arbitrary")]
        B_mode_Arbitrary = 3,
        [System.ComponentModel.Description("Separate")]
        Separate = 4,
        [System.ComponentModel.Description("Field bus")]
        FieldBus = 5,
        [System.ComponentModel.Description("Frame and data block")]
        FrameAndDataBlk = 6,
        [System.ComponentModel.Description("Modem 2-wire")]
        Modem_2wire = 7,
        [System.ComponentModel.Description("Sniffer")]
        Sniffer = 8,
        [System.ComponentModel.Description("USB diagnostic")]
        Usb_Diagnostic = 9
    }

    /// <summary>
    /// Frame format of the M-Bus output.
    /// </summary>
    public enum EnapiMbusFrameOutputFormat : byte
    {
        [System.ComponentModel.Description("Long")]
        Long = 0,
        [System.ComponentModel.Description("Format B")]
        Format_B = 1,
        [System.ComponentModel.Description("T mode")]
        T_mode = 2,
        [System.ComponentModel.Description("M-Bus 2")]
        Mbus2 = 3,
        [System.ComponentModel.Description("Advanced protocol")]
        AdvancedProtocol = 4
    }

    /// <summary>
    /// TLS use of a bridge's internet connection.
    /// </summary>
    public enum EnapiTls : byte
    {
        [System.ComponentModel.Description("Disabled")]
        Disabled = 0,
        [System.ComponentModel.Description("Unsecure connection")]
        UnsecureConnection = 1,
        [System.ComponentModel.Description("TLS optional")]
        TlsOptional = 2,
        [System.ComponentModel.Description("Use TLS 1.1")]
        UseTls11 = 3,
        [System.ComponentModel.Description("Use TLS 1.2")]
        UseTls12 = 4,
        [System.ComponentModel.Description("Use TLS 1.3")]
        UseTls13 = 5,
        [System.ComponentModel.Description("Use TLS 1.2 or 1.3")]
        UseTls23 = 6
    }

    /// <summary>
    /// How a bridge verifies the server certificate.
    /// </summary>
    public enum EnapiAuthmode : byte
    {
        [System.ComponentModel.Description("None")]
        None = 0,
        [System.ComponentModel.Description("Optional")]
        Optional = 1,
        [System.ComponentModel.Description("Required")]
        Required = 2
    }

    /// <summary>
    /// The wM-Bus antenna in use (2 bits). The antenna combo takes its index from the values'
    /// order: External, Internal, Balanced, without duplicates.
    /// </summary>
    public enum EnapiWmbusAntenna : byte
    {
        [System.ComponentModel.Description("External antenna")]
        AntennaExternal = 0,
        [System.ComponentModel.Description("Internal antenna")]
        AntennaInternal = 1,
        [System.ComponentModel.Description("Balanced antenna (VGate)")]
        AntennaBalanced = 2
    }

    /// <summary>
    /// Auto-lock state (2 bits); any other value means locked.
    /// </summary>
    public enum EnapiAutoLock : byte
    {
        Unlocked = 0,
        AutoLockDisable = 0
    }

    /// <summary>
    /// Type of a certificate file on a bridge. RootCa is the same as RootCA.
    /// </summary>
    public enum EnapiCertificateType : byte
    {
        [System.ComponentModel.Description("Root CA")]
        RootCA = 1,
        [System.ComponentModel.Description("Root CA")]
        RootCa = 1,
        [System.ComponentModel.Description("Client certificate")]
        ClientCertificate = 2,
        [System.ComponentModel.Description("Client key")]
        ClientKeyCertificate = 3
    }

    /// <summary>
    /// Type of a due date.
    /// </summary>
    public enum EnapiDueDateType : byte
    {
        [System.ComponentModel.Description("Off")]
        Off = 0,
        [System.ComponentModel.Description("Never update")]
        NeverUpdate = 1
    }

    /// <summary>
    /// Unit of the global suppression timer (bit 7 of its raw value).
    /// </summary>
    public enum EnapiGlobalSuppressionTimerUnit : byte
    {
        [System.ComponentModel.Description("Minutes")]
        Minutes = 0,
        [System.ComponentModel.Description("Hours")]
        Hours = 1
    }

    /// <summary>
    /// Network (Ethernet) status reported by a bridge; other bytes are error codes.
    /// </summary>
    public enum EnapiNetworkStatusCode : byte
    {
        [System.ComponentModel.Description("Connected")]
        Connected = 0,
        [System.ComponentModel.Description("Not connected")]
        NotConnected = 1
    }

    /// <summary>
    /// Suppression filter of a manufacturer-to-route slot.
    /// </summary>
    public enum EnapiManufacturerToRouteFilterSuppression : byte
    {
        [System.ComponentModel.Description("Any suppression")]
        AnySuppression = 0
    }

    /// <summary>
    /// Baud rate of a Modbus master setting.
    /// </summary>
    public enum EnapiModbusMasterSettingBaudrate : byte
    {
        [System.ComponentModel.Description("Automatic")]
        Automatic = 0,
        /// <summary>No setting in this slot (the Modbus master tab shows empty rows with it).</summary>
        [System.ComponentModel.Description("-")]
        NotSet = 255
    }

    /// <summary>
    /// Parity of a Modbus master setting.
    /// </summary>
    public enum EnapiModbusMasterSettingParity : byte
    {
        [System.ComponentModel.Description("Even")]
        Even = 0,
        /// <summary>No setting in this slot (the Modbus master tab shows empty rows with it).</summary>
        [System.ComponentModel.Description("-")]
        NotSet = 255
    }

    /// <summary>
    /// Stop bits of a Modbus master setting.
    /// </summary>
    public enum EnapiModbusMasterSettingStopbits : byte
    {
        [System.ComponentModel.Description("One or two")]
        OneTwo = 0,
        /// <summary>No setting in this slot (the Modbus master tab shows empty rows with it).</summary>
        [System.ComponentModel.Description("-")]
        NotSet = 255
    }

    /// <summary>
    /// Response type of a Modbus master setting.
    /// </summary>
    public enum EnapiModbusMasterSettingResponseType : byte
    {
        [System.ComponentModel.Description("Variable")]
        Variable = 0,
        /// <summary>No setting in this slot (the Modbus master tab shows empty rows with it).</summary>
        [System.ComponentModel.Description("-")]
        NotSet = 255
    }

    /// <summary>
    /// Encryption mode of a device.
    /// </summary>
    public enum EnapiEncryptionMode : byte
    {
        [System.ComponentModel.Description("Disabled")]
        Disabled = 0,
        [System.ComponentModel.Description("Enabled (AES-128)")]
        Enabled = 1
    }

    /// <summary>
    /// Which messages a repeater routes.
    /// </summary>
    public enum EnapiRouteMessagesMode : byte
    {
        [System.ComponentModel.Description("Route installed meters only")]
        RouteInstalledMetersOnly = 0,
        [System.ComponentModel.Description("Route all messages")]
        RouteAllMessages = 1
    }

    /// <summary>
    /// Debug output level of a device.
    /// </summary>
    public enum EnapiDebug : byte
    {
        [System.ComponentModel.Description("Off")]
        Off = 0,
        /// <summary>
        /// Extended debug packets (extension table 4.1) are sent over the wired link.
        /// </summary>
        [System.ComponentModel.Description("On")]
        On = 1
    }

    /// <summary>
    /// Antenna gain options of a repeater, in whole dBi.
    /// </summary>
    public enum EnapiAntennaGain : byte
    {
        Gain0DbOption = 0,
        Gain1DbOption = 1,
        Gain2DbOption = 2,
        Gain3DbOption = 3,
        Gain4DbOption = 4,
        Gain5DbOption = 5,
        Gain6DbOption = 6,
        Gain7DbOption = 7,
        Gain8DbOption = 8,
        Gain9DbOption = 9,
        Gain10DbOption = 10,
        Gain11DbOption = 11,
        Gain12DbOption = 12,
        Gain13DbOption = 13,
        Gain14DbOption = 14,
        Gain15DbOption = 15,
        /// <summary>The device doesn't know its antenna, so the gain can't be set.</summary>
        UnknownAntennaType = 0xFF,
    }

    /// <summary>
    /// Hardware models, as the version reply gives them.
    /// </summary>
    public enum EnapiHwModel : ushort
    {
        E3 = 1,
    }

    /// <summary>
    /// Hardware versions of a model; E3_Mbus is the E3 variant that doesn't send sensor version and
    /// device type (see EnapiSensorRoutingMeter.ToBytes).
    /// </summary>
    public enum EnapiHwVersion : ushort
    {
        E3_Mbus = 1,
    }

    /// <summary>
    /// The first firmware (SVN) that supports a feature.
    /// </summary>
    public enum EnapiMinVersionForm : ushort
    {
        /// <summary>Sensor version and device type in the routing table (see EnapiSensorRoutingMeter.ToBytes).</summary>
        DeviceTypeMessage_fromSvn = 1006,
    }
}
