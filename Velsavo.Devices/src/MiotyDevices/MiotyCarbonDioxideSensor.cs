/*
 * Mioty CO2 sensor with the same inclusive ranges as the M-Bus variant plus a battery check;
 * unlike that variant, Validate adds no test results, because the factory already copies every
 * payload field into them.
 */
using Velsavo.Helpers;
using Velsavo.Mbus;

namespace Velsavo.Devices.MiotyDevices
{
    public class MiotyCarbonDioxideSensor : MiotyDeviceBase
    {
        #region public properties

        public double Temperature { get; set; }
        public double Humidity { get; set; }
        public ushort CarbonDioxide { get; set; }
        public double BatteryVoltage { get; set; }

        #endregion

        #region public methods

        public MiotyCarbonDioxideSensor() : base()
        {
        }

        public bool IsTemperatureValid()
        {
            // Inclusive at both ends: 15 and 35 both pass.
            if (Temperature >= 15 && Temperature <= 35)
                return true;

            return false;
        }

        public bool IsHumidityValid()
        {
            if (Humidity >= 10 && Humidity <= 95)
                return true;

            return false;
        }

        public bool IsCarbonDioxideValid()
        {
            if (CarbonDioxide >= 50 && CarbonDioxide <= 3000)
                return true;

            return false;
        }

        /// <summary>
        /// Checks run in the order temperature, humidity, CO2, battery, and only the first failure
        /// is logged: a battery of 2.99 with every range in bounds fails with "Battery voltage is
        /// too low", while exactly 3.0 passes.
        /// </summary>
        public override bool Validate()
        {
            var result = false;

            if (!IsTemperatureValid())
            {
                AddLog($"Temperature is OOB");
            }
            else if (!IsHumidityValid())
            {
                AddLog($"Humidity is OOB");
            }
            else if (!IsCarbonDioxideValid())
            {
                AddLog($"CO2 value is invalid");
            }
            else if (BatteryVoltage < 3.0)
            {
                AddLog($"Battery voltage is too low");
            }
            else
            {
                result = true;
            }

            return result;
        }

        #endregion
    }
}
