using Velsavo.Helpers;
using System;

namespace Velsavo.Mbus.Models
{
    /// <summary>
    /// Object representing a generic M-bus CO2 detector
    /// </summary>
    public class MbusCarbonDioxideSensor : MbusBaseObject
    {
        /// <summary>
        /// Temperature 
        /// </summary>
        public double Temperature{ get; set; }

        /// <summary>
        /// Humidity
        /// </summary>
        public double Humidity { get; set; }

        /// <summary>
        /// Carbon dioxide ppm
        /// </summary>
        public ushort CarbonDioxide { get; set; }

        public bool IsTemperatureValid()
        {
            // Accepted range is 15 to 35, both ends inclusive.
            if (Temperature >= 15 && Temperature <= 35)
                return true;

            return false;
        }

        public bool IsHumidityValid()
        {
            // Accepted range is 10 to 95, both ends inclusive.
            if (Humidity >= 10 && Humidity <= 95)
                return true;

            return false;
        }


        public bool IsCarbonDioxideValid()
        {
            //The sensor delivers values between 200 and 5000 ppm, but has a non-linear response above 3000. 
            //An inaccuracy (+/- 50 ppm between 400 and 2000 ppm) is specified for the sensor.
            if (CarbonDioxide >= 200 && CarbonDioxide <= 3000)
                return true;

            return false;
        }

    }
}
