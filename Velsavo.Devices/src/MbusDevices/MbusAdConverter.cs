/*
 * Models an M-Bus analog-to-digital converter whose five voltage and duration readings are set by
 * the caller; Validate records all five as test results and then passes only when the current
 * voltage lies within 1900 to 2100 inclusive.
 */
using Velsavo.Helpers;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;

namespace Velsavo.Devices.MbusDevices
{
    public class MbusAdConverter : MbusDeviceBase
    {
        #region public properties

        public ushort CurrentVoltage { get; set; }
        public ushort HighestVoltageLast24h { get; set; }
        public byte HoursSinceHighestVoltage { get; set; }
        public ushort LowestVoltageLast24h { get; set; }
        public byte HoursSinceLowestVoltage { get; set; }

        #endregion

        #region public methods

        public MbusAdConverter(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader)
        {

        }

        public override bool Validate()
        {
            // Test results
            AddVoltageTestResult("Current", CurrentVoltage);
            AddVoltageTestResult("Highest24h", HighestVoltageLast24h);
            AddDurationTestResult("HoursSinceHighest", HoursSinceHighestVoltage);
            AddVoltageTestResult("Lowest24h", LowestVoltageLast24h);
            AddDurationTestResult("HoursSinceLowest", HoursSinceLowestVoltage);


            var result = false;

            // The bounds are in millivolts, matching the mV unit that AddVoltageTestResult
            // records: 2050 passes, 1899 logs "too low" and 2101 logs "too high", so each call
            // writes at most one log line.
            if (CurrentVoltage < 1900)
            {
                AddLog($"Current voltage too low");
            }
            else if (CurrentVoltage > 2100)
            {
                AddLog($"Current voltage too high");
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
