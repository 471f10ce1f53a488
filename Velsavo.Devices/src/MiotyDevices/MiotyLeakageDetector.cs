/*
 * Holds decoded leakage detector values; Validate passes only when at least one port reports
 * leakage, DeviceNotActivated is true, operating years are zero and the battery is at least 3.0.
 */
namespace Velsavo.Devices.MiotyDevices
{
    public class MiotyLeakageDetector : MiotyDeviceBase
    {
        #region Public properties

        public bool LeakageDetectedNowPort1 { get; internal set; }
        public bool LeakageDetectedNowPort2 { get; internal set; }
        public ushort OperationYears { get; internal set; }
        public double BatteryVoltage { get; internal set; }
        public bool DeviceNotActivated { get; internal set; }

        #endregion

        #region Public methods

        public MiotyLeakageDetector() : base()
        {
        }

        public override bool Validate()
        {
            var result = false;

            // Either port is enough, so port 1 true and port 2 false passes this step; the checks
            // stop at the first failure, which is the only log line written.
            if (!LeakageDetectedNowPort1 && !LeakageDetectedNowPort2)
            {
                AddLog($"No leakage detected on either port");
            }
            else if (!DeviceNotActivated)
            {
                AddLog($"Device not activated");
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
