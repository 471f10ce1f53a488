/*
 * Holds M-Bus CO2 sensor readings and checks them against fixed ranges: Validate first records
 * temperature, humidity and CO2 as test results, then tests the ranges in that order and stops at
 * the first failure.
 */
using Velsavo.Helpers;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;

namespace Velsavo.Devices.MbusDevices
{
    public class MbusCarbonDioxideSensor : MbusDeviceBase
    {
        #region public properties

        public double Temperature { get; set; }
        public double Humidity { get; set; }
        public ushort CarbonDioxide { get; set; }

        #endregion

        #region public methods

        public MbusCarbonDioxideSensor(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader)
        {

        }

        public bool IsTemperatureValid()
        {
            // Inclusive range of 15 to 35; the humidity and CO2 checks below are inclusive too, 10
            // to 95 and 50 to 3000.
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


        public override bool Validate()
        {
            // Test results
            AddTemperatureTestResult(Temperature);
            AddHumidityTestResult(Humidity);
            AddTestResult("CO2", CarbonDioxide);

            var result = false;

            // Only the first failing range is logged: with a temperature of 20 and a humidity of 5
            // the log reads "Humidity is OOB" and CO2 is never checked.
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
            else
            {
                result = true;
            }

            return result;
        }






        #endregion
    }
}
