/*
 * Holds an optional room sensor reading set and decides pass or fail. Validate records only the
 * readings that are present. It then checks temperature, humidity, supply voltage and sabotage in
 * that order, logging and returning false at the first failure. Missing values are treated
 * unevenly: a missing temperature fails, while missing humidity, voltage or sabotage readings pass
 * their checks.
 */
using Velsavo.Helpers;
using Velsavo.Mbus.Models;

namespace Velsavo.Mbus.Models.Objects
{
    public class MbusRoomSensor : MbusBaseObject
    {
        public double? Temperature { get; set; }
        public double? Humidity { get; set; }
        public ushort? Voltage { get; set; }
        public ushort? SabotageAdcMeasured { get; set; }
        public ushort? SabotageAdcCalculated { get; set; }
        
        public MbusRoomSensor(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader): base(linkHeader, transportHeader)
        {
        }

        /// <summary>
        /// Exclusive bounds: 15 and 30 both fail and 15.1 passes; a null temperature also fails.
        /// </summary>
        public bool IsTemperatureValid()
        {
            if (Temperature != null && Temperature > 15 && Temperature < 30)
            {
                return true;
            }

            return false;
        }
        
        public bool IsHumidityValid()
        {
            if (Humidity == null || (Humidity >= 10 && Humidity <= 95))
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// The threshold defaults to 3000 and Validate calls this without an argument; a null
        /// voltage passes.
        /// </summary>
        public bool IsVoltageValid(int minVoltageMillis = 3000)
        {
            if (Voltage == null || Voltage >= minVoltageMillis)
                return true;

            return false;
        }

        /// <summary>
        /// Returns false when either sabotage reading is missing, so the check only acts when both
        /// are present.
        /// </summary>
        public bool IsSabotageDetected()
        {
            if (SabotageAdcMeasured != null && SabotageAdcCalculated != null)
            {
                var adcMeasured = (int?)SabotageAdcMeasured;
                // The sum is formed as int, so a calculated value of 65530 gives 65560 instead of
                // wrapping. Example: measured 130 and calculated 100 give 130 > 130, which is
                // false, so the method returns true; measured 131 returns false.
                var adcCalculated = (int?) SabotageAdcCalculated + 30;

                if (adcMeasured > adcCalculated)
                {
                    return false;
                }

                return true;
            }

            return false;
        }
        
        
        public override bool Validate()
        {
            // Absent readings add no test result, but the checks below still run on them.
            if (Temperature != null)
            {
                AddTemperatureTestResult(Temperature.Value);
            }

            if (Humidity != null)
            {
                AddHumidityTestResult(Humidity.Value);
            }

            if (Voltage != null)
            {
                AddVoltageTestResult(Voltage.Value);
            }
            
            if (SabotageAdcMeasured != null)
            {
                AddVoltageTestResult("Sabotage ADC (measured)", SabotageAdcMeasured.Value);
            }
            
            if (SabotageAdcCalculated != null)
            {
                AddVoltageTestResult("Sabotage ADC (calculated)", SabotageAdcCalculated.Value);
            }

            if (!IsTemperatureValid())
            {
                AddLog($"Temperature is OOB");
                return false;
            }

            if (!IsHumidityValid())
            {
                AddLog($"Humidity is OOB");
                return false;
            }

            if (!IsVoltageValid())
            {
                AddLog($"Voltage invalid!");
                return false;
            }

            if (IsSabotageDetected())
            {
                AddLog($"Sabotage detected!");
                return false;
            }

            return true;
        }
    }
}
