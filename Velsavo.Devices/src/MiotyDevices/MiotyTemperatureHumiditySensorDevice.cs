/*
 * Holds decoded temperature and humidity sensor values, where either reading may be missing;
 * Validate returns false at the first failing check and logs only that one.
 */
namespace Velsavo.Devices.MiotyDevices
{
    public class MiotyTemperatureHumiditySensorDevice : Devices.MiotyDevices.MiotyDeviceBase
    {
        #region public properties

        public double? Temperature { get; set; }
        public double? Humidity { get; set; }
        public ushort OperationDays { get; set; }
        public double BatteryVoltage { get; set; }
        public bool SabotageDetected { get; set; }
        public bool DeviceNotActivated { get; set; }

        #endregion

        #region public methods

        public MiotyTemperatureHumiditySensorDevice() : base()
        {
        }

        public bool IsTemperatureValid()
        {
            // The bounds are exclusive and a value is required: 15.0 and 30.0 both fail, 15.01
            // passes, and a missing temperature fails.
            if (Temperature != null && Temperature.Value > 15.0 && Temperature.Value < 30.0)
                return true;

            return false;
        }            

        public bool IsHumidityValid()
        {
            // A missing humidity passes; a present one must lie within 10 to 95 inclusive.
            if (Humidity == null || (Humidity.Value >= 10 && Humidity.Value <= 95))
                return true;

            return false;
        }

        /// <summary>
        /// After the two ranges come the device flags, in this order: operation days must be zero,
        /// the battery at least 3.0, DeviceNotActivated true and SabotageDetected false.
        /// </summary>
        public override bool Validate()
        {
            if (!IsTemperatureValid())
            {
                AddLog($"Temperature is OOB");
                return false;
            }
            else if (!IsHumidityValid())
            {
                AddLog($"Humidity is OOB");
                return false;
            }
            else if (OperationDays != 0)
            {
                AddLog($"Operation days is not zero");
                return false;
            }
            else if (BatteryVoltage < 3.0)
            {
                AddLog($"Battery voltage is too low");
                return false;
            }
            else if (DeviceNotActivated == false)
            {
                AddLog($"Device not activated");
                return false;
            }
            else if (SabotageDetected == true)
            {
                AddLog($"Sabotage detected!");
                return false;
            }
            else
                return true;
        }

        #endregion
    }
}
