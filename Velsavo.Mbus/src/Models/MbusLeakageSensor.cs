/*
 * Holds two raw leakage byte arrays from a decoded M-Bus device and reports whether each one
 * matches its own fixed five-byte pattern.
 */
using Velsavo.Helpers;

namespace Velsavo.Mbus.Models
{
    /// <summary>
    /// Leakage sensor class
    /// </summary>
    public class MbusLeakageSensor : MbusBaseObject
    {
        /// <summary>
        /// both leakages
        /// </summary>
        public byte[] DR1 { get; set; }
        public byte[] DR2 { get; set; }


        public bool IsDr1Valid()
        {
            // DR1 counts as valid only when ByteHelper.MatchesSubArray matches it from index 0
            // against this pattern; DR2 is checked the same way against a different pattern.
            if (ByteHelper.MatchesSubArray(DR1, 0, new byte[] { 0x2, 0xFD, 0x1B, 0x00, 0x00 }))
                return true;

            return false;
        }

        public bool IsDr2Valid()
        {
            if (ByteHelper.MatchesSubArray(DR2, 0, new byte[] { 0x2, 0xFD, 0x97, 0x1D, 0x00 }))
                return true;

            return false;
        }

    }
}
