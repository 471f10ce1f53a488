/*
 * Models an environmental sensor in three variants chosen by Version: 1 is CO2, 2 is radon, and 3
 * is both. Validate first rejects unknown versions and CO2 variants with no CO2 value. It then
 * records every reading that is present and runs the range checks in a fixed order. The Is...Valid
 * helpers read the measured properties and the DigitalInputValue status bits through
 * HasDigitalInput. Only the first failing check is logged, and ok stays false unless every check
 * for the variant passes.
 */
using Velsavo.Mbus.Models;
using System;

namespace Velsavo.Devices.MbusDevices
{
    public class MbusEnvironmentalSensor : MbusDeviceBase
    {
        /// <summary>
        /// Bit positions within DigitalInputValue. Bits 8 to 14 describe the radon sensor's state
        /// and are read by IsRadonSensorValid and IsRadonValid.
        /// </summary>
        [Flags]
        public enum DigitalInputIndicatorStatus : ushort
        {
            LedIndicationEnabled = 1 << 1,
            SoundIndictionEnabled = 1 << 2,
            Co2ExternalError = 1 << 3,
            Co2CalibrationNotDone = 1 << 6,
            RadonNormalOperation = 1 << 8,
            RadonNotInitialized = 1 << 9,
            RadonReady = 1 << 10,
            RadonErrorReplacementNeeded = 1 << 11,
            RadonErrorValueOverflow = 1 << 12,
            RadonErrorUnitSetOk = 1 << 13,
            RadonErrorNoResponse = 1 << 14
        }

        public double Temperature { get; set; }
        public double Humidity { get; set; }
        public ushort DigitalInputValue { get; set; }

        public ushort? CarbonDioxide { get; set; }
        public uint? CarbonDioxideSerialNumber { get; set; }

        public ushort? Radon { get; set; }

        public ushort? Pressure { get; set; }

        public MbusEnvironmentalSensor(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public bool IsTemperatureValid()
        {
            bool valid = false;

            // Both bounds are inclusive, so 15.0 and 35.0 pass while 14.9 fails.
            if (Temperature >= 15.0 && Temperature <= 35.0)
            {
                valid = true;
            }

            return valid;
        }

        public bool IsHumidityValid()
        {
            bool valid = false;

            // Inclusive bounds: 95.0 passes and 95.1 fails.
            if (Humidity >= 10.0 && Humidity <= 95.0)
            {
                valid = true;
            }

            return valid;
        }

        public bool IsPressureValid()
        {
            bool valid = false;

            // Some EN units don't have a pressure sensor
            if(Pressure != null)
            {
                // Allowed range: 950 - 1050 mbar
                if (Pressure >= 950 && Pressure <= 1050)
                {
                    valid = true;
                }
            }
            else
            {
                // No value -- mark as valid
                valid = true;
            }
            

            return valid;
        }

        public bool IsCarbonDioxideValid()
        {
            // Unlike pressure, a missing CO2 value counts as invalid. Validate has already
            // returned false for a null value in versions 1 and 3, so this null case is not
            // reached from there.
            bool valid = false;

            // Some EN units don't have a CO2 sensor
            if (CarbonDioxide != null)
            {
                // Allowed range: 50 - 3000 ppm
                if (CarbonDioxide >= 50 && CarbonDioxide <= 3000)
                {
                    valid = true;
                }
            }

            return valid;
        }

        public bool IsRadonSensorValid()
        {
            // The sensor is usable only when the no-response bit (14) is clear and either ready
            // (10) or normal operation (8) is set. Example: 0x0400 is valid, but 0x4500 is invalid
            // because bit 14 wins despite bits 8 and 10.
            bool valid = false;

            // No response == invalid
            if (!HasDigitalInput(DigitalInputIndicatorStatus.RadonErrorNoResponse))
            {
                // Valid if any of these radon statuses
                if(HasDigitalInput(DigitalInputIndicatorStatus.RadonReady) || 
                    HasDigitalInput(DigitalInputIndicatorStatus.RadonNormalOperation))
                {
                    valid = true;
                }
            }

            return valid;
        }

        public bool IsRadonValid()
        {
            bool valid = false;

            // In normal operation a value is required and must be at most 200. A null Radon fails
            // here, while any value with bit 8 clear passes.
            if (HasDigitalInput(DigitalInputIndicatorStatus.RadonNormalOperation))
            {
                if (Radon != null)
                {
                    if (Radon >= 0 && Radon <= 200)
                    {
                        valid = true;
                    }
                }
            }
            else
            {
                // Radon only measured in normal operation mode
                valid = true;
            }

            return valid;
        }

        public override bool Validate()
        {
            // This first switch rejects early, before anything is recorded. Versions 1 and 3 need
            // a CO2 value. Version 2 has no precondition. Any other version fails immediately with
            // only the log line.
            switch(Version)
            {
                case 1: // Q-C
                    AddLog("Identified as Q-C");
                    if(CarbonDioxide == null)
                    {
                        AddLog("Missing CO2 value!");
                        return false;
                    }
                    break;
                case 2: // Q-R
                    AddLog("Identified as Q-R");
                    break;
                case 3: // Q-RC
                    AddLog("Identified as Q-RC");
                    if (CarbonDioxide == null)
                    {
                        AddLog("Missing CO2 value!");
                        return false;
                    }
                    break;
                default:
                    AddLog($"Unknown LLA version: {Version}");
                    return false;
            }

            AddTemperatureTestResult(Temperature);
            AddHumidityTestResult(Humidity);
            AddHexTestResult("Digital input value", DigitalInputValue);

            // Pressure is recorded only when present, which matches IsPressureValid treating a
            // missing value as valid.
            if (Pressure != null)
            {
                AddPressureTestResult(Pressure.Value);
            }

            // Records the readings that belong to the variant. The default case cannot occur here,
            // because the first switch has already returned for unknown versions.
            switch (Version)
            {
                case 1: // Q-C
                    if (CarbonDioxide != null)
                    {
                        AddCarbonDioxideTestResult(CarbonDioxide.Value);
                    }

                    if(CarbonDioxideSerialNumber != null)
                    {
                        AddHexTestResult("CO2 serial number", CarbonDioxideSerialNumber.Value);
                    }
                    break;
                case 2: // Q-R
                    if (Radon != null)
                    {
                        AddRadonTestResult(Radon.Value);
                    }
                    break;
                case 3: // Q-RC
                    if (Radon != null)
                    {
                        AddRadonTestResult(Radon.Value);
                    }

                    if (CarbonDioxide != null)
                    {
                        AddCarbonDioxideTestResult(CarbonDioxide.Value);
                    }

                    if (CarbonDioxideSerialNumber != null)
                    {
                        AddHexTestResult("CO2 serial number", CarbonDioxideSerialNumber.Value);
                    }
                    break;
            }

            // The shared checks (temperature, humidity, pressure) run before the variant-specific
            // ones. A temperature failure therefore hides a CO2 or radon failure.
            bool ok = false;

            if(!IsTemperatureValid())
            {
                AddLog("Temperature is OOB");
            }
            else if (!IsHumidityValid())
            {
                AddLog("Humidity is OOB");
            }
            else if (!IsPressureValid())
            {
                AddLog("Pressure value is invalid");
            }
            else
            {
                switch (Version)
                {
                    case 1: // Q-C
                        if (!IsCarbonDioxideValid())
                        {
                            AddLog("CO2 value is invalid");
                        }
                        else
                        {
                            ok = true;
                        }
                        break;
                    case 2: // Q-R
                        if (!IsRadonSensorValid())
                        {
                            AddLog("Radon sensor is invalid");
                        }
                        else if (!IsRadonValid())
                        {
                            AddLog("Radon value is invalid");
                        }
                        else
                        {
                            ok = true;
                        }
                        break;
                    case 3: // Q-RC
                        // For Q-RC the radon sensor state, then the radon value, then CO2 are
                        // checked in that order.
                        if (!IsRadonSensorValid())
                        {
                            AddLog("Radon sensor is invalid");
                        }
                        else if (!IsRadonValid())
                        {
                            AddLog("Radon value is invalid");
                        }
                        else if (!IsCarbonDioxideValid())
                        {
                            AddLog("CO2 value is invalid");
                        }
                        else
                        {
                            ok = true;
                        }
                        break;
                }
            }

            return ok;
        }

        public bool HasDigitalInput(DigitalInputIndicatorStatus digitalInput)
        {
            // True only if every bit of the mask is set in DigitalInputValue.
            return (DigitalInputValue & (ushort)digitalInput) == (ushort)digitalInput;
        }
    }
}
