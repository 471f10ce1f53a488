using Velsavo.Helpers;
using System;

namespace Velsavo.Mbus.Models
{
    public enum MbusSmokeDetectorStatus : ushort
    {
        /// <summary>
        /// Flags are single bits, so several can be combined in StatusBitmask.
        /// </summary>
        LowBattery = 0x0002,
        Alarm = 0x0004,
        ManualTest = 0x0008,
        Malfunction = 0x0010,
        SensorHwError = 0x0020,
        SensorConnError = 0x0040,
        SensorEol = 0x0100
    }

    /// <summary>
    /// Object representing a generic M-bus smoke detector
    /// </summary>
    public class MbusSmokeDetector : MbusBaseObject
    {
        /// <summary>
        /// Status bitmask-flags of what is going on, which can by one or more
        /// </summary>
        public ushort StatusBitmask { get; set; }

        /// <summary>
        /// Check if the provided flag is part of the status
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool HasStatus(MbusSmokeDetectorStatus status)
        {
            // True if any bit of the given flag is set.
            return ((this.StatusBitmask & (ushort)status) != 0);
        }

        /// <summary>
        /// Build up the string representation of the status
        /// </summary>
        /// <returns></returns>
        public string GenerateStatusString()
        {
            var output = "";

            // Bits that have no text below, such as 0x10 and higher, still give an empty string
            // here rather than NONE.
            if (this.StatusBitmask == 0)
            {
                output += "NONE";
            }
            else
            {
                if ((this.StatusBitmask & 0x02) != 0)
                {
                    // The separator goes in only after an earlier flag, so 0x06 gives "LOW BATTERY
                    // | ALARM".
                    if (output.Length > 0)
                    {
                        output += " | ";
                    }

                    output += "LOW BATTERY";
                }

                if ((this.StatusBitmask & 0x04) != 0)
                {
                    if (output.Length > 0)
                    {
                        output += " | ";
                    }

                    output += "ALARM";
                }

                if ((this.StatusBitmask & 0x08) != 0)
                {
                    if (output.Length > 0)
                    {
                        output += " | ";
                    }

                    output += "MANUAL TEST";
                }
            }

            return output;
        }
    }
}
