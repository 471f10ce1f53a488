/*
 * Holds one VOC sensor reading set (temperature, humidity, VOC and optional day counters) and
 * checks it against fixed limits. Validate first records every reading as a test result. It then
 * runs the three range checks in a fixed order and logs only the first one that fails, so the
 * result is true only when all three pass.
 */
using Velsavo.Helpers;
using Velsavo.Mbus.Models;
using Velsavo.Mioty.Models;

namespace Velsavo.Devices.MbusDevices
{
    public class MbusVocSensor : MbusDeviceBase
    {
        public double Temperature { get; set; }
        public double Humidity { get; set; }
        public ushort Voc { get; set; }
        public ushort? OnTimeDays { get; set; }
        public ushort? TotalOperatingTimeDays { get; set; }
        
        public MbusVocSensor(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader): base(linkHeader, transportHeader)
        {
        }

        /// <summary>
        /// Inclusive range: 15 and 35 both pass, 14.9 fails.
        /// </summary>
        public bool IsTemperatureValid()
        {
            if (Temperature >= 15 && Temperature <= 35)
            {
                return true;
            }

            return false;
        }

        public bool IsHumidityValid()
        {
            if (Humidity >= 10 && Humidity <= 95)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Strict bound: 499 passes, 500 fails.
        /// </summary>
        public bool IsVocValid()
        {
            if (Voc < 500)
            {
                return true;
            }

            return false;
        }
        
        public override bool Validate()
        {
            // Add test results
            AddTemperatureTestResult(Temperature);
            AddHumidityTestResult(Humidity);
            AddTestResult("VOC value", (int)Voc);
            
            // The optional day counters are recorded only when present; a missing one adds no
            // entry rather than an empty value.
            if (OnTimeDays != null)
            {
                AddTestResult("On time", OnTimeDays.ToString(), "days");
            }
            
            if (TotalOperatingTimeDays != null)
            {
                AddTestResult("Total operating time", TotalOperatingTimeDays.ToString(), "days");
            }
            
            var status = false;

            // Example: Temperature 40 with Voc 600 logs only the temperature message and returns
            // false, because the else-if chain stops at the first failed check.
            if (!IsTemperatureValid())
            {
                AddLog($"Temperature is OOB");
            }
            else if (!IsHumidityValid())
            {
                AddLog($"Humidity is OOB");
            }
            else if (!IsVocValid())
            {
                 AddLog($"VOC value is invalid");
            }
            else
            {
                status = true;
            }
            
            return status;
        }
    }
}
