using System;

namespace Velsavo.Enapi.Models
{
    public enum EnapiSupressionTimerUnit
    {
        Minutes,
        Hours
    };

    public class EnapiSupressionTimer
    {
        /// <summary>
        /// Gets or sets the raw value.
        /// </summary>
        public byte RawValue { get; set; }

        /// <summary>
        /// Gets the value. Values can be between 0 and 127.
        /// </summary>
        public byte Value => Convert.ToByte(RawValue & ~((byte)0x80));

        public EnapiSupressionTimerUnit Unit
        {
            // A clear bit 7 means minutes, a set bit means hours.
            get => ((RawValue & 0x80) == 0)
                ? EnapiSupressionTimerUnit.Minutes
                : EnapiSupressionTimerUnit.Hours;
            set
            {
                switch (value)
                {
                    case (EnapiSupressionTimerUnit.Minutes):
                        // Changing the unit touches only bit 7 and keeps the count in the low
                        // bits.
                        RawValue &= (byte)0x7F;
                        break;
                    case (EnapiSupressionTimerUnit.Hours):
                        RawValue |= (byte)0x80;
                        break;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EnapiSupressionTimer"/> class.
        /// </summary>
        /// <param name="value">Raw byte/char value holding both value+unit.</param>
        public EnapiSupressionTimer(byte value) 
        {
            RawValue = value;
        }

    }
}
