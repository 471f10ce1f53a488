/*
 * Models a multi-sensor device whose expected readings depend on the base class's Version. Version
 * 1 expects CO2, version 2 expects radon, version 3 expects both, and any other value fails at
 * once. Validate goes through Version three times: first to reject unknown versions and a null CO2
 * on 1 and 3 before anything is recorded, second to record the readings that are present, and
 * third to apply the checks for that version after the shared temperature, humidity and pressure
 * checks. The radon checks read their state from bits of DigitalInputValue through
 * HasDigitalInput, and only the first failing check is logged.
 */
using System;

namespace Velsavo.Mbus.Models.Objects
{
    public class MbusEnvironmentalSensor : MbusBaseObject
    {
        public double Temperature { get; set; }
        public double Humidity { get; set; }
        /// <summary>
        /// Raw status word whose bits are named by DigitalInputIndicatorStatus and drive the radon
        /// checks.
        /// </summary>
        public ushort DigitalInputValue { get; set; }
        /// <summary>
        /// These nullable readings stay null when absent, and each validator decides whether null
        /// passes.
        /// </summary>
        public ushort? CarbonDioxide { get; set; }
        public uint? CarbonDioxideSerialNumber { get; set; }
        public ushort? Radon { get; set; }
        public ushort? Pressure { get; set; }

        public MbusEnvironmentalSensor(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public bool IsTemperatureValid()
        {
            var success = false;
            if (Temperature >= 15 && Temperature <= 35) success = true;
            return success;
        }

        public bool IsHumidityValid()
        {
            var success = false;
            if (Humidity >= 10 && Humidity <= 95) success = true;
            return success;
        }

        public bool IsPressureValid()
        {
            var success = false;
            // Pressure is optional: null passes, and otherwise it must be between 950 and 1050
            // inclusive.
            if (Pressure == null) success = true;
            else if (Pressure >= 950 && Pressure <= 1050) success = true;
            return success;
        }

        public bool IsCarbonDioxideValid()
        {
            var success = false;
            // Unlike pressure, a null CO2 fails; this only matters for versions 1 and 3, which
            // check CO2.
            if (CarbonDioxide != null && CarbonDioxide >= 50 && CarbonDioxide <= 3000) success = true;
            return success;
        }

        public bool IsRadonSensorValid()
        {
            var success = false;
            // Passes when the no-response bit is clear and either the ready or the
            // normal-operation bit is set; for example, 0x0400 passes, 0x4400 fails, and 0x0200 on
            // its own (not initialized) fails.
            if (!HasDigitalInput(DigitalInputIndicatorStatus.RadonErrorNoResponse) &&
                (HasDigitalInput(DigitalInputIndicatorStatus.RadonReady) || HasDigitalInput(DigitalInputIndicatorStatus.RadonNormalOperation))) success = true;

            return success;
        }

        public bool IsRadonValid()
        {
            var success = false;
            // The value is only range-checked in normal operation, so a sensor that is ready but
            // not running passes even with a null radon value.
            if (HasDigitalInput(DigitalInputIndicatorStatus.RadonNormalOperation))
            {
                // Radon is unsigned, so what matters here is that it is non-null and at most 200.
                if (Radon != null && Radon >= 0 && Radon <= 200) success = true;
            }
            else success = true;
            return success;
        }

        public override bool Validate()
        {
            // Returning early here skips all test-result recording, so an unknown version or a
            // missing CO2 value leaves only log lines.
            switch (Version)
            {
                case 1:
                    AddLog($"Identified as Q-C");
                    if (CarbonDioxide == null) { AddLog($"Missing CO2 value!"); return false; }
                    break;

                case 2:
                    AddLog($"Identified as Q-R");
                    break;

                case 3:
                    AddLog($"Identified as Q-RC");
                    if (CarbonDioxide == null) { AddLog($"Missing CO2 value!"); return false; }
                    break;

                default:
                    AddLog($"Unknown LLA version: {Version}");
                    return false;
            }

            AddTemperatureTestResult(Temperature);
            AddHumidityTestResult(Humidity);
            AddHexTestResult("Digital input value", DigitalInputValue);

            // Pressure is recorded for every accepted version whenever it is present.
            if (Pressure != null) AddPressureTestResult(Pressure.Value);

            // Only the readings a version expects are recorded; for example, a radon value on a
            // version 1 device is ignored.
            switch (Version)
            {
                case 1:
                    if (CarbonDioxide != null) AddCarbonDioxideTestResult(CarbonDioxide.Value);
                    if (CarbonDioxideSerialNumber != null) AddHexTestResult("CO2 serial number", CarbonDioxideSerialNumber.Value);
                    break;

                case 2:
                    if (Radon != null) AddRadonTestResult(Radon.Value);
                    break;

                case 3:
                    if (Radon != null) AddRadonTestResult(Radon.Value);
                    if (CarbonDioxide != null) AddCarbonDioxideTestResult(CarbonDioxide.Value);
                    if (CarbonDioxideSerialNumber != null) AddHexTestResult("CO2 serial number", CarbonDioxideSerialNumber.Value);
                    break;
            }

            var success = false;

            if (!IsTemperatureValid()) AddLog($"Temperature is OOB");
            else if (!IsHumidityValid()) AddLog($"Humidity is OOB");
            else if (!IsPressureValid()) AddLog($"Pressure value is invalid");
            else
            {
                // No default case is needed here, because the first switch has already returned
                // for any version other than 1 to 3.
                switch (Version)
                {
                    case 1:
                        if (!IsCarbonDioxideValid()) AddLog($"CO2 value is invalid");
                        else success = true;
                        break;

                    case 2:
                        if (!IsRadonSensorValid()) AddLog($"Radon sensor is invalid");
                        else if (!IsRadonValid()) AddLog($"Radon value is invalid");
                        else success = true;
                        break;

                    case 3:
                        if (!IsRadonSensorValid()) AddLog($"Radon sensor is invalid");
                        else if (!IsRadonValid()) AddLog($"Radon value is invalid");
                        else if (!IsCarbonDioxideValid()) AddLog($"CO2 value is invalid");
                        else success = true;
                        break;
                }
            }

            return success;
        }

        public bool HasDigitalInput(DigitalInputIndicatorStatus digitalInput)
        {
            // Every bit of the given indicator must be set; each enum member is a single bit, so
            // in practice this tests one bit.
            return ((DigitalInputValue & (ushort)digitalInput) == (ushort)digitalInput);
        }

        public enum DigitalInputIndicatorStatus : ushort
        {
            LedIndicationEnabled = 0b0000_0000_0000_0010,
            SoundIndictionEnabled = 0b0000_0000_0000_0100,
            Co2ExternalError = 0b0000_0000_0000_1000,
            Co2CalibrationNotDone = 0b0000_0000_0100_0000,
            RadonNormalOperation = 0b0000_0001_0000_0000,
            RadonNotInitialized = 0b0000_0010_0000_0000,
            RadonReady = 0b0000_0100_0000_0000,
            RadonErrorReplacementNeeded = 0b0000_1000_0000_0000,
            RadonErrorValueOverflow = 0b_0001_0000_0000_0000,
            RadonErrorUnitSetOk = 0b_0010_0000_0000_0000,
            RadonErrorNoResponse = 0b_0100_0000_0000_0000
        }
    }
}
