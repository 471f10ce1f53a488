/*
 * Holds decoded door/window detector values and judges them as an acceptance test. Validate passes
 * only when no magnet alarm is active now, one occurred in the last 24 hours, at least one opening
 * was counted, operating years are zero, the battery is at least 3.0 and neither sabotage flag is
 * set.
 */
namespace Velsavo.Devices.MiotyDevices
{
    /// <summary>
    /// A device fitted to a door or a window to detect open/closed and tampering.
    /// </summary>
    public class MiotyDoorWindowDetector : MiotyDeviceBase
    {
        #region Public properties

        public uint TotalNbrOfOpenings { get; set; }
        public bool InternalMagnetAlarm { get; set; }
        public bool InternalMagnetAlarmLast24h { get; set; }
        public ushort OperationYears { get; set; }
        public double BatteryVoltage { get; set; }
        public bool SabotageDetectedInternal { get; set; }
        public bool SabotageDetectedExternal { get; set; }

        #endregion

        #region Public methods

        public MiotyDoorWindowDetector() : base()
        {
        }

        public override bool Validate()
        {
            var result = false;

            // Conditions are checked in this order and the first failure is the only log line, so
            // a unit with an active alarm and a low battery logs just the alarm message.
            if (InternalMagnetAlarm)
            {
                AddLog($"Internal magnet alarm is not false");
            }
            else if (!InternalMagnetAlarmLast24h)
            {
                AddLog($"Internal magnet alarm last 24 hours is not true");
            }
            else if (TotalNbrOfOpenings == 0)
            {
                AddLog($"No openings detected");
            }
            else if (OperationYears != 0)
            {
                AddLog($"Operation years is not zero");
            }
            else if (BatteryVoltage < 3.0)
            {
                AddLog($"Battery voltage is too low");
            }
            else if (SabotageDetectedInternal)
            {
                AddLog($"Sabotage detected internally");
            }
            else if (SabotageDetectedExternal)
            {
                AddLog($"Sabotage detected externally");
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
