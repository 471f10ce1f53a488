/*
 * Models a door/window monitor whose alarm bits come from a raw digital input word. Setting
 * DigitalInputValue is the only way AlarmStatus changes, so the input must be assigned before
 * Validate or HasStatus is called. Validate records the error flags, alarm status and both opening
 * counters. It then requires every alarm bit to be set, the low-battery flag to be clear and both
 * opening counts to be non-zero, and it logs only the first check that fails.
 */
using System;

namespace Velsavo.Mbus.Models.Objects
{
    public class MbusDoorWindowMonitoringDevice : MbusBaseObject
    {
        public ushort AlarmStatus { get; private set; }

        private ushort _DigitalInputValue;
        public ushort DigitalInputValue
        {
            get => _DigitalInputValue;
            set
            {
                _DigitalInputValue = value;
                // Masks the input to bits 2, 6 and 7 (0xC4), the same bits as AlarmStatusType.All;
                // for example, input 0x1C5 gives 0xC4 and input 0x0F gives 0x04.
                AlarmStatus = Convert.ToUInt16(_DigitalInputValue & 0b_1100_0100);
            }
        }

        public ushort ErrorFlags { get; set; }
        public ulong TotalNbrOfOpeningsWithInternalMagnet { get; set; }
        public ulong TotalNbrOfOpeningsWithExternalCable { get; set; }

        public MbusDoorWindowMonitoringDevice(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public override bool Validate()
        {
            AddHexTestResult("Error flags", ErrorFlags);
            AddHexTestResult("Alarm status", AlarmStatus);
            AddQuantityTestResult("Openings with internal magnet", TotalNbrOfOpeningsWithInternalMagnet);
            AddQuantityTestResult("Openings with external cable", TotalNbrOfOpeningsWithExternalCable);

            var success = false;

            // The All check needs all three bits, so a status of 0x44 makes HasStatus(All) false
            // and fails here before the opening counters are looked at.
            if (!HasStatus(AlarmStatusType.All)) AddLog($"Alarm status flag missing");
            else if (HasAnyErrorFlag(ErrorFlagType.LowBattery)) AddLog($"Low battery error flag detected");
            else if (TotalNbrOfOpeningsWithInternalMagnet == 0) AddLog($"No internal magnet openings detected");
            else if (TotalNbrOfOpeningsWithExternalCable == 0) AddLog($"No extrnal cable openings detected");
            else success = true;

            return success;
        }

        public bool HasStatus(AlarmStatusType status)
        {
            // True only when every bit of the given value is set, so a combined value such as All
            // requires all of its bits.
            return (AlarmStatus & (ushort)status) == (ushort)status;
        }

        public bool HasAnyErrorFlag(ErrorFlagType flag)
        {
            // True when any bit of the flag is set; Validate tests only LowBattery, so a Sabotage
            // bit alone does not make it fail.
            return (ErrorFlags & (ushort)flag) != 0;
        }

        public enum AlarmStatusType : ushort
        {
            OneOrBothAlarmsTriggered = 0b_0000_0100,
            InternalMagnet = 0b_0100_0000,
            ExternalCable = 0b_1000_0000,
            All = 0b_1100_0100
        }

        public enum ErrorFlagType : ushort
        {
            Sabotage = 0b_0001,
            LowBattery = 0b_0010
        }
    }
}
