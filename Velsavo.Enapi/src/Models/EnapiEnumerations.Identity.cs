namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// Sound indications of a bridge (one byte). Enabled is the same as On.
    /// </summary>
    public enum EnapiSoundIndications : byte
    {
        [System.ComponentModel.Description("Off")]
        Off = 0,
        [System.ComponentModel.Description("On")]
        On = 1,
        [System.ComponentModel.Description("On")]
        Enabled = 1
    }

    /// <summary>
    /// Format in which a Mioty bridge forwards the packets it receives.
    /// </summary>
    public enum EnapiMiotyFormat : byte
    {
        [System.ComponentModel.Description("Raw Mioty packet")]
        Raw = 0,
        [System.ComponentModel.Description("Wireless M-Bus")]
        WirelessMbus = 1
    }

    /// <summary>
    /// Listen before talk of a Mioty bridge.
    /// </summary>
    public enum EnapiLbtMiotyBridge : byte
    {
        [System.ComponentModel.Description("Disabled")]
        Disabled = 0,
        [System.ComponentModel.Description("Enabled")]
        Enabled = 1
    }
}
