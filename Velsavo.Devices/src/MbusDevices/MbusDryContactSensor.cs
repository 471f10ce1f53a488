/*
 * Models a dry-contact sensor whose input-status bits are taken from the raw digital input word.
 * Setting DigitalInputValue masks bits 2, 6 and 7 into DryContactInputStatus, so it must be set
 * before Validate runs. Validate records the error flags and status, then passes only if all three
 * status bits are set and the low-battery flag is clear.
 */
using Velsavo.Mbus.Models;
using System;
using System.Linq;

namespace Velsavo.Devices.MbusDevices
{
    /// <summary>
    /// Measures open/closed on digital input 1 and 2
    /// Normally closed contacts
    /// </summary>
    public class MbusDryContactSensor : MbusDeviceBase
    {
        [Flags]
        public enum DryContactInputStatusType : ushort
        {
            OneOrBothInputsOpenOrClosed = 1 << 2,
            DryContactInput1OpenOrClosed = 1 << 6,
            DryContactInput2OpenOrClosed = 1 << 7,

            All = OneOrBothInputsOpenOrClosed | DryContactInput1OpenOrClosed | DryContactInput2OpenOrClosed
        }

        [Flags]
        public enum ErrorFlagType : ushort
        {
            Sabotage = 1 << 0,
            LowBattery = 1 << 1,
        }

        ushort _DigitalInputValue;

        public ushort DryContactInputStatus { get; private set; }
        public ushort DigitalInputValue
        {
            get => _DigitalInputValue;
            set
            {
                _DigitalInputValue = value;
                // Example: value 0x00C6 masked with 0x00C4 gives 0x00C4. Bit 1 is dropped here
                // even though it has the same position as the LowBattery error bit, because error
                // flags come from ErrorFlags instead.
                DryContactInputStatus = Convert.ToUInt16(_DigitalInputValue & (ushort)DryContactInputStatusType.All);
            }
        }
        public ushort ErrorFlags { get; set; }

        public MbusDryContactSensor(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public override bool Validate()
        {
            bool ok = false;

            AddHexTestResult("Error flags", ErrorFlags);
            AddHexTestResult("Dry contact input status", DryContactInputStatus);

            // The checks run in order and the first failure is the only message logged. Sabotage
            // is recorded in the hex result but does not fail the device.
            if (!HasStatus(DryContactInputStatusType.All))
            {
                AddLog("Dry contact input status flag missing");
            }
            else if (HasAnyErrorFlag(ErrorFlagType.LowBattery))
            {
                AddLog("Low battery error flag detected");
            }
            else
            {
                ok = true;
            }

            return ok;
        }

        public bool HasStatus(DryContactInputStatusType status)
        {
            // All bits of the mask must be present. With All, a status of 0x0084 fails because bit
            // 6 is clear.
            return (DryContactInputStatus & (ushort)status) == (ushort)status;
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
