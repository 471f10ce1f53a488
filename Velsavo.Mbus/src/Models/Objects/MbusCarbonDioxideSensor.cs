/*
 * Holds one reading of temperature, humidity and CO2 and checks it against fixed ranges. Validate
 * first records all three values through the base class helpers. It then checks temperature,
 * humidity and CO2 in that order, logs only the first failure and returns false, and returns true
 * only when all three pass.
 */
namespace Velsavo.Mbus.Models.Objects
{
    public class MbusCarbonDioxideSensor : MbusBaseObject
    {
        public double Temperature { get; set; }
        public double Humidity { get; set; }
        public ushort CarbonDioxide { get; set; }

        public MbusCarbonDioxideSensor(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public bool IsTemperatureValid()
        {
            // Both bounds are inclusive, so 15.0 and 35.0 pass while 35.1 fails.
            if (Temperature >= 15 && Temperature <= 35) return true;
            return false;
        }

        public bool IsHumidityValid()
        {
            if (Humidity >= 10 && Humidity <= 95) return true;
            return false;
        }

        public bool IsCarbonDioxideValid()
        {
            // The accepted CO2 range is 50 to 3000 inclusive, so 0, the default of an unset
            // property, fails.
            if (CarbonDioxide < 50 || CarbonDioxide > 3000) return false;
            return true;
        }

        public override bool Validate()
        {
            AddTemperatureTestResult(Temperature);
            AddHumidityTestResult(Humidity);
            AddTestResult("CO2", CarbonDioxide);

            var success = false;

            if (!IsTemperatureValid()) AddLog($"Temperature is OOB");
            else if (!IsHumidityValid()) AddLog($"Humidity is OOB");
            else if (!IsCarbonDioxideValid()) AddLog($"CO2 value is invalid");
            else success = true;

            return success;
        }
    }
}
