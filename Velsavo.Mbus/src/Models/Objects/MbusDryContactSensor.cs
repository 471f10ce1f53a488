/*
 * Models a dry contact sensor using the same masking scheme as the door/window monitor. Assigning
 * DigitalInputValue recomputes DryContactInputStatus, and Validate reads that derived value.
 * Validate records the error flags and input status, then passes only when all three status bits
 * are present and the low-battery flag is clear. It logs only the first failure.
 */
using System;

namespace Velsavo.Mbus.Models.Objects
{
    public class MbusDryContactSensor : MbusBaseObject
    {
        public ushort DryContactInputStatus { get; private set; }

        private ushort _DigitalInputValue;
        public ushort DigitalInputValue
        {
            get => _DigitalInputValue;
            set
            {
                _DigitalInputValue = value;
                // Keeps only bits 2, 6 and 7 of the input; for example, 0xFF becomes 0xC4, while
                // 0x40 stays 0x40 and later fails the All check.
                DryContactInputStatus = Convert.ToUInt16(_DigitalInputValue & 0b_1100_0100);
            }
        }

        public ushort ErrorFlags { get; set; }

        public MbusDryContactSensor(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public override bool Validate()
        {
            AddHexTestResult("Error flags", ErrorFlags);
            AddHexTestResult("Dry contact input status", DryContactInputStatus);

            var success = false;

            if (!HasStatus(DryContactInputStatusType.All)) AddLog($"Dry contact input status flag missing");
            else if (HasAnyErrorFlag(ErrorFlagType.LowBattery)) AddLog($"Low battery error flag detected");
            else success = true;

            return success;
        }

        public bool HasStatus(DryContactInputStatusType status)
        {
            // Every bit of the requested value must be set, not just one of them.
            return (DryContactInputStatus & (ushort)status) == (ushort)status;
        }

        public bool HasAnyErrorFlag(ErrorFlagType flag)
        {
            // Any overlapping bit counts; Validate does not look at Sabotage.
            return (ErrorFlags & (ushort)flag) != 0;
        }

        public enum DryContactInputStatusType : ushort
        {
            OneOrBothInputsOpenOrClosed = 0b_0000_0100,
            DryContactInput1OpenOrClosed = 0b_0100_0000,
            DryContactInput2OpenOrClosed = 0b_1000_0000,
            All = 0b_1100_0100
        }

        public enum ErrorFlagType : ushort
        {
            Sabotage = 0b_0001,
            LowBattery = 0b_0010
        }
    }
}
