/*
 * Holds decoded values for a two-port dry contact sensor and checks them as an acceptance test.
 * The setters are internal so the factory in this assembly can fill them. Validate requires each
 * port to have counted openings and to show no alarm now but one within 24 hours, along with zero
 * operating years and a battery of at least 3.0.
 */
namespace Velsavo.Devices.MiotyDevices
{
    /// <summary>
    /// A dry contact switch with two channels.
    /// </summary>
    public class MiotyDryContactSensor : MiotyDeviceBase
    {
        #region Public properties

        public uint TotalNbrOfOpeningsPort0 { get; internal set; }
        public uint TotalNbrOfOpeningsPort1 { get; internal set; }
        public bool CurrentlyAlarmOnPort0 { get; internal set; }
        public bool AlarmOnPort0Last24h { get; internal set; }
        public bool CurrentlyAlarmOnPort1 { get; internal set; }
        public bool AlarmOnPort1Last24h { get; internal set; }
        public ushort OperationYears { get; internal set; }
        public double BatteryVoltage { get; internal set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Port 0 is checked fully before port 1, then years and battery; only the first failing
        /// condition is logged, so a sensor whose port 1 never opened and whose battery is low
        /// reports just "TotalNbrOfOpeningsPort1 is 0".
        /// </summary>
        public override bool Validate()
        {
            var result = false;

            if (TotalNbrOfOpeningsPort0 == 0)
            {
                AddLog($"TotalNbrOfOpeningsPort0 is 0");
            }
            else if (TotalNbrOfOpeningsPort1 == 0)
            {
                AddLog($"TotalNbrOfOpeningsPort1 is 0");
            }
            else if (CurrentlyAlarmOnPort0)
            {
                AddLog($"CurrentlyAlarmOnPort0 is not false");
            }
            else if (!AlarmOnPort0Last24h)
            {
                AddLog($"AlarmOnPort0Last24h is not true");
            }
            else if (CurrentlyAlarmOnPort1)
            {
                AddLog($"CurrentlyAlarmOnPort1 is not false");
            }
            else if (!AlarmOnPort1Last24h)
            {
                AddLog($"AlarmOnPort1Last24h is not true");
            }
            else if (OperationYears != 0)
            {
                AddLog($"Operation years is not zero");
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
