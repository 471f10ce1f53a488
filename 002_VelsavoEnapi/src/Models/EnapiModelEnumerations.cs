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

}
