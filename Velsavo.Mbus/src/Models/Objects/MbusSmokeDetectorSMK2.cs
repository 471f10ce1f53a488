/*
 * Holds an SMK2 smoke detector reading set and judges it for a production test. Validate logs the
 * transport status and records every counter and voltage as a test result. It then walks one
 * else-if chain. First the radio voltage and the optional ADC readings must be nonzero. Then the
 * expected device status depends on whether the transport status reports transceiver test mode.
 * Only the first failed check is logged, and the result is true only when a branch reaches its
 * final success case.
 */
using System;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;

namespace Velsavo.Mbus.Models.Objects
{
    public class MbusSmokeDetectorSMK2 : MbusBaseObject
    {
        public uint DeviceStatusSmokeAlarm { get; set; }
        public ushort RadioVoltage { get; set; }
        public ushort SmokeDetectorVoltage { get; set; }
        public ushort LastMeasuredSensitivitySmokeLevel { get; set; }
        public ushort NbrOfHoursUntilNextTest { get; set; }
        public ushort NbrOfHoursSinceLastTest { get; set; }
        public ushort NbrOfDaysMounted { get; set; }
        public uint NbrOfFunctionTests { get; set; }
        public uint NbrOfAlarms { get; set; }
        public ushort? AdcBatteryRadio { get; set; }
        public ushort? AdcMicrophone { get; set; }
        
        public MbusSmokeDetectorSMK2(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader)
        {
        }

        /// <summary>
        /// True when any bit of the given flag value is set in DeviceStatusSmokeAlarm.
        /// </summary>
        public bool HasStatus(MbusSmokeDetectorSMK2Status status)
        {
            if ((DeviceStatusSmokeAlarm & (uint) status) != 0)
                return true;

            return false;
        }
        
        
        public override bool Validate()
        {
            AddLog($"Transport header status: {TransportStatus.ToString()}");
            
            // Add test results
            AddHexTestResult("Device status smoke alarm", DeviceStatusSmokeAlarm);
            AddVoltageTestResult("Voltage (radio)", RadioVoltage);
            AddVoltageTestResult("Voltage (smoke detector)", SmokeDetectorVoltage);
            AddHexTestResult("Last measured senisitivity smoke level", LastMeasuredSensitivitySmokeLevel);
            AddQuantityTestResult("Nbr of hours until next test", NbrOfHoursUntilNextTest);
            AddQuantityTestResult("Nbr of hours since last test", NbrOfHoursSinceLastTest);
            AddQuantityTestResult("Nbr of days mounted", NbrOfDaysMounted);
            AddQuantityTestResult("Nbr of function tests", NbrOfFunctionTests);
            AddQuantityTestResult("Nbr of alarms", NbrOfAlarms);
            

            if (TransportStatus.ApplicationError == MbusTransportStatus.StatusApplicationError.TransceiverTestMode)
            {
                AddLog($"PCB test-mode detected");
            }
            
            // The optional ADC readings are logged only when present; they are not added as test
            // results.
            if (AdcBatteryRadio != null)
            {
                AddLog($"ADC battery radio: {AdcBatteryRadio.ToString()}mV");
            }
            
            if (AdcMicrophone != null)
            {
                AddLog($"ADC microphone: {AdcMicrophone.ToString()}mV");
            }
            

            var status = false;
            
            // The checks below form one chain in order. A missing ADC reading skips its check
            // because the null test comes first, and only a reported zero fails.
            if (RadioVoltage == 0)
            {
                AddLog($"Invalid battery radio voltage");
            }
            else if (AdcBatteryRadio != null && AdcBatteryRadio == 0)
            {
                AddLog($"Invalid ADC reading for battery (radio)");
            }
            else if (AdcMicrophone != null && AdcMicrophone == 0)
            {
                AddLog($"Invalid ADC reading for microphone");
            }
            else if (TransportStatus.ApplicationError == MbusTransportStatus.StatusApplicationError.TransceiverTestMode) // We have been placed in testmode during production test
            {
                // In transceiver test mode the whole status word must equal this exact value, so
                // any extra or missing bit fails. The sensitivity and function-test counters are
                // not checked on this path.
                if (DeviceStatusSmokeAlarm != 32928)
                {
                    AddLog($"Invalid device status smoke alarm");
                }
                else
                {
                    status = true;
                }
            }
            else
            {
                // Masking with 0x04 leaves only 0 or 4, so the byte conversion cannot overflow;
                // the bit must be set for the later checks to run.
                var temp = Convert.ToByte(TransportStatus.ManufacturerSpecificStatus  & 0x04);
                
                if (temp != 0x04) // Validate that we are manufacturing test ongoing (test mode should not be on)
                {
                    AddLog($"Invalid manufacturer specific status (test-button not pressed?)");
                }
                else if (DeviceStatusSmokeAlarm != 295072)
                {
                    AddLog($"Invalid device status smoke alarm");
                }
                else if (LastMeasuredSensitivitySmokeLevel == 0) // Validate that the functional test has run by anchecking the sensitivity measurement
                {
                    AddLog($"Invalid last measured sensitivity smoke level");
                }
                else if (NbrOfFunctionTests == 0) // Validate that the functional test has run
                {
                    AddLog($"Invalid nbr of function tests");
                }
                else
                {
                    // Success outside test mode needs the 0x04 bit, the exact status value 295072,
                    // a nonzero sensitivity level and at least one function test.
                    status = true;
                }
            }
            
            return status;
        }
    }
    
    /// <summary>
    /// Flag values for DeviceStatusSmokeAlarm, stored as uint; HasStatus casts a member to uint and
    /// masks it against the status word.
    /// </summary>
    public enum MbusSmokeDetectorSMK2Status : uint
    {
        DeviceDismounted = 0x01,
        LowBattery = 0x02,
        HwSwError = 0x04,
        SmokeSensorFault = 0x08,
        SounderFaultDisabled = 0x10,
        ObsracleDetectionDisabled = 0x20,
        SmokeEntriesBlockedDetectionDisabled = 0x40,
        SounderFault = 0x100,
        ObstacleDetection = 0x200,
        SmokeEntriesBlocked = 0x400,
        SmokeAlarm = 0x800,     
        Active = 0x1000,
        /// <summary>
        /// These upper flags lie above bit 15, which is why both the enum and the status property
        /// use uint rather than ushort.
        /// </summary>
        BatteryLowSmoke = 0x010000,
        BatteryLowRadio = 0x020000,
        ManualTestPerformed = 0x040000,
        NoConnectionToSmoke = 0x080000,
        CleanMe = 0x100000,
        LowSensitivity = 0x200000,
        EndOfLife = 0x400000,
        SilenceMode = 0x800000
    }
}
