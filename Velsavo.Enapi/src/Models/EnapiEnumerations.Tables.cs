namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// Extension card fitted in a bridge (one byte); the pulse settings apply to the Pulse card.
    /// </summary>
    public enum EnapiExtensionCardType : byte
    {
        [System.ComponentModel.Description("None")]
        None = 0,
        [System.ComponentModel.Description("Pulse")]
        Pulse = 1
    }

    /// <summary>
    /// Pull-up resistor of a pulse input (one byte per port).
    /// </summary>
    public enum EnapiPulsePullup : byte
    {
        [System.ComponentModel.Description("Disabled")]
        Disabled = 0,
        [System.ComponentModel.Description("Enabled")]
        Enabled = 1
    }
}
