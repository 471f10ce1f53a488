/*
 * Models a door/window monitor whose alarm bits are cut out of the raw digital input word. Setting
 * DigitalInputValue masks bits 2, 6 and 7 into AlarmStatus, so DigitalInputValue must be set
 * before Validate reads AlarmStatus. Validate records the flags and opening counters. It passes
 * only if all three alarm bits are set, low battery is clear and both counters are non-zero. Only
 * the first failing check is logged.
 */
using Velsavo.Mbus.Models;
using System;
using System.Linq;

namespace Velsavo.Devices.MbusDevices
{
    public class MbusDoorWindowMonitoringDevice : MbusDeviceBase
    {
        [Flags]
        public enum AlarmStatusType : ushort
        {
            OneOrBothAlarmsTriggered = 1 << 2,
            InternalMagnet = 1 << 6,
            ExternalCable = 1 << 7,

            All = OneOrBothAlarmsTriggered | InternalMagnet | ExternalCable
        }

        [Flags]
        public enum ErrorFlagType : ushort
        {
            Sabotage = 1 << 0,
            LowBattery = 1 << 1,
        }

        ushort _DigitalInputValue;

        public ushort AlarmStatus { get; private set; }
        public ushort DigitalInputValue
        {
            get => _DigitalInputValue;
            set
            {
                _DigitalInputValue = value;
                // Example: input 0x00C5 (bits 0, 2, 6, 7) masked with 0x00C4 gives AlarmStatus
                // 0x00C4. Bits outside the mask, such as bit 0, are dropped.
                AlarmStatus = Convert.ToUInt16(_DigitalInputValue & (ushort)AlarmStatusType.All);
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

            // Starts false, so only the final else branch can make the device pass.
            bool status = false;

            // HasStatus with All needs every alarm bit at once, so 0x0044 (bit 7 clear) fails
            // here. Of the error flags, only LowBattery affects the result. Sabotage appears in
            // the hex test result but is not judged.
            if (!HasStatus(AlarmStatusType.All))
            {
                AddLog("Alarm status flag missing");
            }
            else if (HasAnyErrorFlag(ErrorFlagType.LowBattery))
            {
                AddLog("Low battery error flag detected");
            }
            else if(TotalNbrOfOpeningsWithInternalMagnet == 0)
            {
                AddLog("No internal magnet openings detected");
            }
            else if (TotalNbrOfOpeningsWithExternalCable == 0)
            {
                AddLog("No extrnal cable openings detected");
            }
            else
            {
                status = true;
            }

            return status;
        }

        public bool HasStatus(AlarmStatusType status)
        {
            // True only when every bit of the given mask is set. Passing a single flag tests just
            // that one bit, and passing All tests all three.
            return (AlarmStatus & (ushort)status) == (ushort)status;
        }

        /// <summary>
        /// Returns true if the error flag contains the given flag
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public bool HasAnyErrorFlag(ErrorFlagType flag)
        {
            return ((ErrorFlags & (ushort)flag) != 0);
        }
    }
}
