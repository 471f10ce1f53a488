using Velsavo.Helpers;
using System;
using System.Linq;

namespace Velsavo.Mbus.Models
{
    /// <summary>
    /// Object representing a generic M-bus room sensor
    /// </summary>
    public class MbusRoomSensor : MbusBaseObject
    {
        /// <summary>
        /// Raw value -- often 0xFFFF
        /// </summary>
        public ushort RawValue { get; set; }

        /// <summary>
        /// Temperature in degrees celcius converted from kelvin
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// Sabotage detection raw value are used to calculate the battery voltage
        /// The 0-30 is adds extra range to the battery measument,
        /// as the battery voltage is just above this limit
        /// </summary>
        public ushort SabotageDetectValue { get; set; }
        public ushort Voltage { get; set; }
        public ushort SabotageDetectTrigLimit { get; set; }

        public bool IsTemperatureValid()
        {
            // Both ends are exclusive, so exactly 10 or 30 counts as invalid.
            if (Temperature > 10 && Temperature < 30)
                return true;

            return false;
        }

        public bool IsSabotageDetected()
        {
            // All three at zero is treated as no data, not as sabotage.
            if (SabotageDetectValue == 0 && Voltage == 0 && SabotageDetectTrigLimit == 0)
            {
                return false;
            }

            // A value above limit + 30 means no sabotage. With limit 100, 131 passes while 130 or
            // lower reports sabotage.
            if (SabotageDetectValue > (SabotageDetectTrigLimit + 30))
            {
                return false;
            }

            return true;
        }
    }
}
