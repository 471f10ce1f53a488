/*
 * Turns a raw Mioty message into a typed device object. DecodeDevice extracts the payload with the
 * blueprint, picks a builder method by the blueprint's TypeEui, copies every payload field into
 * the device's test results and then stamps the device with its ID, blueprint and payload. Each
 * builder reads named fields from the payload and fills the matching device properties. Any
 * exception thrown while extracting or building is caught in DecodeDevice, logged and turned into
 * a null result, so callers get null for bad input, unknown types and decode errors alike.
 */
using System;
using log4net;
using Velsavo.Mioty;
using Velsavo.Mioty.Models;
using Velsavo.Devices.MiotyDevices;

namespace Velsavo.Devices
{
    public static class MiotyDeviceFactory
    {
        #region Fields

        /// <summary>
        /// One logger shared by all calls; each builder writes an info line for every message it
        /// decodes.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MiotyDeviceFactory));

        #endregion

        #region Public static methods

        /// <summary>
        /// Returns null when the ID is null or empty, the blueprint is null, the TypeEui is not one
        /// of the five listed, or decoding throws; otherwise the returned device already holds its
        /// test results, but this method does not call Validate.
        /// </summary>
        public static MiotyDeviceBase DecodeDevice(string miotyId, byte[] dataBytes, MiotyBlueprint blueprint)
        {
            if (string.IsNullOrEmpty(miotyId) || blueprint == null)
            {
                return null;
            }

            try
            {
                // Extraction runs inside the try, so any exception it throws is logged and yields
                // null instead of propagating.
                var payload = MiotyHelper.ExtractPayload(dataBytes, blueprint);

                MiotyDeviceBase device = null;

                // Matching is an exact, case-sensitive string comparison, so a TypeEui written in
                // lowercase hex falls through to the default branch, which logs a warning and
                // leaves the device null.
                switch (blueprint.TypeEui)
                {
                    case "A0412D0920001101":
                        device = ProcessCarbonDioxideDeviceData(payload);
                        break;

                    case "A0412D0920001201":
                        device = ProcessTemperatureHumiditySensorData(payload);
                        break;

                    case "A0412D0920005601":
                        device = ProcessDoorWindowDetectorData(payload);
                        break;

                    case "A0412D0920006101":
                        device = ProcessLeakageDetectorData(payload);
                        break;

                    case "A0412D0920006601":
                        device = ProcessDryContactData(payload);
                        break;

                    default:
                        Logger.Warn($"Unsupported TypeEui '{blueprint.TypeEui}' in blueprint for device '{miotyId}'!");
                        break;
                }

                if (device != null)
                {
                    // Every decoded field becomes a test result, including fields the builder did
                    // not read. This runs before the ID is set, and because the device was created
                    // in this call, no handler can yet be subscribed to its change event.
                    foreach (var field in payload)
                    {
                        device.AddTestResult(field);
                    }

                    // Blueprint and Payload have internal setters, so only code in this assembly
                    // can attach the blueprint and payload the device was decoded from.
                    device.MiotyId = miotyId;
                    device.Blueprint = blueprint;
                    device.Payload = payload;

                    return device;
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"Failed to decode Mioty device with ID '{miotyId}'", ex);
            }

            return null;
        }

        #endregion

        #region Private static methods

        /// <summary>
        /// All four values are read with GetField and treated as required; any exception from a
        /// lookup or a GetValue conversion reaches DecodeDevice's catch.
        /// </summary>
        private static MiotyDeviceBase ProcessCarbonDioxideDeviceData(MiotyPayload payload)
        {
            Logger.Info("Processing CO2-sensor data");

            var temperatureField = payload?.GetField("temp_1");
            var humidityField = payload?.GetField("humidity_1");
            var co2Field = payload?.GetField("co2_1");
            var batteryVoltageField = payload?.GetField("batt");

            // Each GetValue call converts to the property's own type, for example CO2 to ushort
            // and battery voltage to double.
            var device = new MiotyCarbonDioxideSensor
            {
                Temperature = temperatureField.GetValue<double>(),
                Humidity = humidityField.GetValue<double>(),
                CarbonDioxide = co2Field.GetValue<ushort>(),
                BatteryVoltage = batteryVoltageField.GetValue<double>()
            };

            return device;
        }

        private static MiotyDeviceBase ProcessTemperatureHumiditySensorData(MiotyPayload payload)
        {
            Logger.Info("Processing temperature & humidity sensor data");

            double? temperature = null;
            // Temperature and humidity are optional: TryGetField may return null, and the property
            // then stays null instead of failing the decode, while the four fields below are read
            // with GetField.
            var temperatureField = payload?.TryGetField("temp_1");
            if (temperatureField != null)
            {
                temperature = temperatureField.GetValue<double?>();
            }

            double? humidity = null;
            var humidityField = payload?.TryGetField("humidity_1");
            if (humidityField != null)
            {
                humidity = humidityField.GetValue<double?>();
            }

            var opDaysField = payload?.GetField("op_days");
            var batteryVoltageField = payload?.GetField("batt");
            var sabotageField = payload?.GetField("sab_detected");
            var deviceNotActivatedField = payload?.GetField("device_not_activated");

            var device = new MiotyTemperatureHumiditySensorDevice
            {
                Temperature = temperature,
                Humidity = humidity,
                OperationDays = opDaysField.GetValue<ushort>(),
                BatteryVoltage = batteryVoltageField.GetValue<double>(),
                SabotageDetected = sabotageField.GetValue<bool>(),
                DeviceNotActivated = deviceNotActivatedField.GetValue<bool>()
            };

            return device;
        }
        /// <summary>
        /// Reads seven fields; the battery key here is "battery_voltage", not the "batt" key used
        /// by the two sensor builders above.
        /// </summary>
        private static MiotyDeviceBase ProcessDoorWindowDetectorData(MiotyPayload payload)
        {
            Logger.Info("Processing door/window detector data");

            // Decode
            var totalOpeningsField = payload?.GetField("total_opening_internal_magnet");
            var internalMagnetAlarmField = payload?.GetField("internal_magnet_alarm");
            var internalMagnetAlarmLast24hField = payload?.GetField("internal_magnet_alarm_last_24h");
            var opYearsField = payload?.GetField("op_years");
            var batteryVoltageField = payload?.GetField("battery_voltage");
            var sabotageInternalField = payload?.GetField("sab_detected_internal");
            var sabotageExternalField = payload?.GetField("sab_detected_external");

            var device = new MiotyDoorWindowDetector
            {
                TotalNbrOfOpenings = totalOpeningsField.GetValue<uint>(),
                InternalMagnetAlarm = internalMagnetAlarmField.GetValue<bool>(),
                InternalMagnetAlarmLast24h = internalMagnetAlarmLast24hField.GetValue<bool>(),
                OperationYears = opYearsField.GetValue<ushort>(),
                BatteryVoltage = batteryVoltageField.GetValue<double>(),
                SabotageDetectedInternal = sabotageInternalField.GetValue<bool>(),
                SabotageDetectedExternal = sabotageExternalField.GetValue<bool>()
            };

            return device;
        }
        /// <summary>
        /// Reads both leakage ports together with operating years, battery and the activation flag;
        /// the port fields are numbered 1 and 2.
        /// </summary>
        private static MiotyDeviceBase ProcessLeakageDetectorData(MiotyPayload payload)
        {
            Logger.Info("Processing leakage detector kit data");

            // Decode
            var leakageDetectedNowPort1 = payload?.GetField("leakage_detected_now_port_1");
            var leakageDetectedNowPort2 = payload?.GetField("leakage_detected_now_port_2");
            var opYears = payload?.GetField("op_years");
            var batteryVoltage = payload?.GetField("battery_voltage");
            var deviceNotActivated = payload?.GetField("device_not_activated");

            var device = new MiotyLeakageDetector
            {
                LeakageDetectedNowPort1 = leakageDetectedNowPort1.GetValue<bool>(),
                LeakageDetectedNowPort2 = leakageDetectedNowPort2.GetValue<bool>(),
                OperationYears = opYears.GetValue<ushort>(),
                BatteryVoltage = batteryVoltage.GetValue<double>(),
                DeviceNotActivated = deviceNotActivated.GetValue<bool>()
            };

            return device;
        }
        /// <summary>
        /// Port fields are numbered 0 and 1 here, and each port has an opening counter, a current
        /// alarm flag and a last-24-hours alarm flag.
        /// </summary>
        private static MiotyDeviceBase ProcessDryContactData(MiotyPayload payload)
        {
            Logger.Info("Processing dry contact data");

            // Get fields
            var totalOpeningsPort0 = payload?.GetField("total_openings_port_0");
            var totalOpeningsPort1 = payload?.GetField("total_openings_port_1");
            var alarmOnPort0 = payload?.GetField("currently_alarm_on_port_0");
            var alarmOnPort0_24h = payload?.GetField("24h_alarm_on_port_0");
            var alarmOnPort1 = payload?.GetField("currently_alarm_on_port_1");
            var alarmOnPort1_24h = payload?.GetField("24h_alarm_on_port_1");
            var opYearsField = payload?.GetField("op_years");
            var batteryVoltageField = payload?.GetField("battery_voltage");

            // Decode
            var device = new MiotyDryContactSensor
            {
                TotalNbrOfOpeningsPort0 = totalOpeningsPort0.GetValue<uint>(),
                TotalNbrOfOpeningsPort1 = totalOpeningsPort1.GetValue<uint>(),
                CurrentlyAlarmOnPort0 = alarmOnPort0.GetValue<bool>(),
                AlarmOnPort0Last24h = alarmOnPort0_24h.GetValue<bool>(),
                CurrentlyAlarmOnPort1 = alarmOnPort1.GetValue<bool>(),
                AlarmOnPort1Last24h = alarmOnPort1_24h.GetValue<bool>(),
                OperationYears = opYearsField.GetValue<ushort>(),
                BatteryVoltage = batteryVoltageField.GetValue<double>()
            };

            return device;
        }

        #endregion
    }
}
