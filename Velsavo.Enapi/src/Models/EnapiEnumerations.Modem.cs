namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// The antenna the modem (2G/3G/LTE) uses.
    /// </summary>
    public enum EnapiModemAntenna : byte
    {
        [System.ComponentModel.Description("Internal antenna")]
        Internal = 0,
        [System.ComponentModel.Description("External antenna")]
        External = 1
    }

    /// <summary>
    /// How the modem delivers its data to the server.
    /// </summary>
    public enum EnapiModemTransportType : byte
    {
        [System.ComponentModel.Description("GPRS")]
        GPRS = 0,
        [System.ComponentModel.Description("MQTT")]
        Mqtt = 1,
        [System.ComponentModel.Description("HTTPS")]
        HttpSecure = 2,
        [System.ComponentModel.Description("HTTP")]
        HttpPlain = 3,
        [System.ComponentModel.Description("FTP")]
        Ftp = 4,
        [System.ComponentModel.Description("REST")]
        Rest = 5
    }

    /// <summary>
    /// The network interface the device has besides the modem; None when it has only the modem.
    /// </summary>
    public enum EnapiNetworkInterfaceType : byte
    {
        [System.ComponentModel.Description("None")]
        None = 0,
        [System.ComponentModel.Description("Ethernet")]
        Ethernet = 1
    }

    /// <summary>
    /// The network interface the device uses at the moment (GPRS / LAN).
    /// </summary>
    public enum EnapiUsedNetworkInterfaceType : byte
    {
        [System.ComponentModel.Description("GPRS")]
        Gprs = 0,
        [System.ComponentModel.Description("LAN")]
        Lan = 1
    }

    /// <summary>
    /// Which network interface the device chooses (prefer GPRS / LAN / none).
    /// </summary>
    public enum EnapiNetworkInterfacePolicy : byte
    {
        [System.ComponentModel.Description("Automatic (DHCP)")]
        Dhcp = 0,
        [System.ComponentModel.Description("Prefer GPRS")]
        PreferGprs = 1,
        [System.ComponentModel.Description("Prefer LAN")]
        PreferLan = 2,
        [System.ComponentModel.Description("None")]
        None = 3
    }
}
