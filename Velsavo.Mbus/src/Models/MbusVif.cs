/*
 * Turns a VIF type into the bit mask that picks its scale step, and into the list of scale factors
 * or time unit names plus a unit string. A caller masks a raw VIF value with GetValueMask and uses
 * the result as an index into the list from GetTypeValues. Both methods are static and take the
 * type as an argument, so they never read an instance's Type or Value. Types absent from the
 * switches get mask 0 and null list and unit.
 */
using System;
using System.Collections;

namespace Velsavo.Mbus.Models
{
    /// <summary>
    /// Holds a type and a raw byte; pairing them with the static lookups is left to the caller.
    /// </summary>
    public class MbusVif
    {
        public MbusVifType Type { get; set; }

        public byte Value { get; set; }

        /// <summary>
        /// The mask picks out the low VIF bits that select the scale: three bits give eight steps,
        /// two bits give four.
        /// </summary>
        public static ushort GetValueMask(MbusVifType type)
        {
            // Unhandled types keep mask 0, so masking any value yields index 0, the first entry,
            // or nothing when the list is null.
            ushort mask = 0x0;

            switch (type)
            {
                case MbusVifType.ENERGY_WH:
                case MbusVifType.ENERGY_J:
                case MbusVifType.VOLUME:
                case MbusVifType.MASS:
                case MbusVifType.POWER_W:
                case MbusVifType.POWER_JH:
                case MbusVifType.VOLUME_FLOW_H:
                case MbusVifType.VOLUME_FLOW_M:
                case MbusVifType.VOLUME_FLOW_S:
                case MbusVifType.MASS_FLOW:
                    // Example: a value whose low bits are 011 masks to 3, which indexes "1" in the
                    // ENERGY_WH list.
                    mask = 0x7;
                    break;

                // Time types take the two-bit mask, but GetTypeValues offers them four unit names
                // rather than scale factors.
                case MbusVifType.ON_TIME:
                case MbusVifType.OPERATING_TIME:

                case MbusVifType.FLOW_TEMPERATURE:
                case MbusVifType.RETURN_TEMPERATURE:
                case MbusVifType.TEMPERATURE_DIFF:
                case MbusVifType.EXTERNAL_TEMPERATURE:
                case MbusVifType.PRESSURE:
                    // The two-bit mask yields indexes 0 to 3, matching the four-entry lists for
                    // these types.
                    mask = 0x3;
                    break;

            }

            return mask;
        }

        /// <summary>
        /// Values are indexed by the masked VIF bits. Example: for ENERGY_WH, masked bits 3 give
        /// "1" Wh; bits 0 give "0.001" Wh.
        /// </summary>
        public static void GetTypeValues(MbusVifType type, out ArrayList values, out string unit)
        {
            switch (type)
            {
                case MbusVifType.ENERGY_WH:
                case MbusVifType.MASS:
                case MbusVifType.POWER_W:
                case MbusVifType.MASS_FLOW:
                    // Eight entries, one per masked value, each ten times the previous.
                    values = new ArrayList(new String[] { "0.001", "0.01", "0.1", "1", "10", "100", "1000", "10000" });
                    break;

                case MbusVifType.VOLUME:
                case MbusVifType.VOLUME_FLOW_H:
                    // Starts three decades below the list above, so index 6 gives "1" m3.
                    values = new ArrayList(new String[] { "0.000001", "0.00001", "0.0001", "0.001", "0.01", "0.1", "1", "10" });
                    break;

                case MbusVifType.VOLUME_FLOW_M:
                    // Shifted one decade further down than the hourly list; index 7 gives "1".
                    values = new ArrayList(new String[] { "0.0000001", "0.000001", "0.00001", "0.0001", "0.001", "0.01", "0.1", "1" });
                    break;

                case MbusVifType.VOLUME_FLOW_S:
                    // Shifted further still, so even index 7 gives only "0.01".
                    values = new ArrayList(new String[] { "0.000000001", "0.00000001", "0.0000001", "0.000001", "0.00001", "0.0001", "0.001", "0.01" });
                    break;

                case MbusVifType.ENERGY_J:
                case MbusVifType.POWER_JH:
                    // Starts at 1, so index 7 gives "10000000" J.
                    values = new ArrayList(new String[] { "1", "10", "100", "1000", "10000", "100000", "1000000", "10000000" });
                    break;

                case MbusVifType.ON_TIME:
                case MbusVifType.OPERATING_TIME:
                    values = new ArrayList(new String[] { "seconds", "minutes", "hours", "days" });
                    break;

                case MbusVifType.FLOW_TEMPERATURE:
                case MbusVifType.RETURN_TEMPERATURE:
                case MbusVifType.EXTERNAL_TEMPERATURE:
                    // Index 3 gives "1" °C; lower indexes step down by tenths.
                    values = new ArrayList(new String[] { "0.001", "0.01", "0.1", "1" });
                    break;

                case MbusVifType.TEMPERATURE_DIFF:
                case MbusVifType.PRESSURE:
                    // Same four factors as the temperature group; only the unit set in the second
                    // switch differs.
                    values = new ArrayList(new String[] { "0.001", "0.01", "0.1", "1" });
                    break;

                // Types missing from both switches return null for both values and unit.
                default:
                    values = null;
                    break;
            }

            // Time types come back with a null unit, because their unit name is already in values.
            switch (type)
            {
                case MbusVifType.ENERGY_WH:
                    unit = "Wh";
                    break;
                case MbusVifType.ENERGY_J:
                    unit = "J";
                    break;
                case MbusVifType.VOLUME:
                    unit = "m3";
                    break;
                case MbusVifType.MASS:
                    unit = "kg";
                    break;
                case MbusVifType.POWER_W:
                    unit = "W";
                    break;
                case MbusVifType.POWER_JH:
                    unit = "J/h";
                    break;
                case MbusVifType.VOLUME_FLOW_H:
                    unit = "m3/h";
                    break;
                case MbusVifType.VOLUME_FLOW_M:
                    unit = "m3/m";
                    break;
                case MbusVifType.VOLUME_FLOW_S:
                    unit = "m3/s";
                    break;
                case MbusVifType.MASS_FLOW:
                    unit = "kg/h";
                    break;
                case MbusVifType.FLOW_TEMPERATURE:
                case MbusVifType.RETURN_TEMPERATURE:
                case MbusVifType.EXTERNAL_TEMPERATURE:
                    // The three absolute temperature types share this unit, while TEMPERATURE_DIFF
                    // gets its own below.
                    unit = "°C";
                    break;
                case MbusVifType.TEMPERATURE_DIFF:
                    unit = "°K";
                    break;
                case MbusVifType.PRESSURE:
                    unit = "bar";
                    break;
                default:
                    unit = null;
                    break;
            }
        }
    }
}
