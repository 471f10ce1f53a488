/*
 * Wraps one raw byte whose low seven bits hold a count and whose top bit selects hours (set) or
 * minutes (clear).
 */
using System;

namespace Velsavo.Enapi.Models
{
    public class EnapiGlobalSuppressionTimer
    {
        public byte RawValue { get; set; }

        /// <summary>
        /// The range is 0 to 127, and the unit bit does not affect it.
        /// </summary>
        public byte Value => Convert.ToByte(RawValue & 0x7F);

        public EnapiGlobalSuppressionTimerUnit Unit
        {
            get => ((RawValue & 0x80) != 0) ? EnapiGlobalSuppressionTimerUnit.Hours : EnapiGlobalSuppressionTimerUnit.Minutes;

            set
            {
                switch (value)
                {
                    case EnapiGlobalSuppressionTimerUnit.Minutes:
                        // Clearing only bit 7 keeps the count, so 0x8A becomes 0x0A and Value
                        // stays 10.
                        RawValue &= 0x7F;
                        break;

                    case EnapiGlobalSuppressionTimerUnit.Hours:
                        RawValue |= 0x80;
                        break;
                }
            }
        }

        public EnapiGlobalSuppressionTimer(byte value)
        {
            this.RawValue = value;
        }
    }
}
