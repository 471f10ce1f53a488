/*
 * Holds optional diagnostic readings for a master device and checks them. Validate first records
 * the bus current, power and SVN version as test results when they are present. It then runs a
 * fixed chain of checks and stops at the first one that fails, logging the reason and returning
 * false. Most nullable counters default to 0, while UsedBusCurrent defaults to null.
 */
namespace Velsavo.Mbus.Models.Objects
{
    public class MbusMaster : MbusBaseObject
    {
        /// <summary>
        /// Both members have the value 0x08, so passing either one tests the same bit.
        /// </summary>
        public enum ErrorFlagType : byte
        {
            BusOverloadDetected = 0x08,
            All = 0x08
        }

        public double? UsedBusCurrent { get; set; }
        /// <summary>
        /// This is compared with MaxSupportedMeters. Since both default to 0, that check passes
        /// until one of them is set to a different value.
        /// </summary>
        public ushort? ValidationReferenceSupportedMeters { get; set; } = 0;
        public byte? ErrorFlags { get; set; } = 0;
        public ushort? NbrOfOverloadsLast24h { get; set; } = 0;
        public ushort? MaxSupportedMeters { get; set; } = 0;
        public ushort? NbrOfMetersFoundOnBus { get; set; } = 0;
        public ushort? NbrOfMetersWithoutResponseOnLastRequest { get; set; } = 0;
        public ushort? PowerToDevice { get; set; } = 0;
        public ushort? MinutesUntilNewBusScan { get; set; } = 0;
        public ushort? SvnVersion { get; set; } = 0;

        public MbusMaster(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader)
        {
        }

        /// <summary>
        /// The lower bound is exclusive and the upper bound inclusive: with (0, 4.5), the value 4.5
        /// passes, while 0 or null fails.
        /// </summary>
        public bool IsUsedBusCurrentInRange(double lowerBound, double upperBound)
        {
            if (UsedBusCurrent != null &&
                UsedBusCurrent > lowerBound &&
                UsedBusCurrent <= upperBound)
                return true;
            return false;
        }

        /// <summary>
        /// Valid only when exactly zero overloads were reported; null fails.
        /// </summary>
        public bool IsNbrOfOverloadsLast24hValid()
        {
            if (NbrOfOverloadsLast24h != null &&
                (int?)NbrOfOverloadsLast24h == 0)
                return true;
            return false;
        }

        public bool IsMaxSupportedMetersValid()
        {
            if (MaxSupportedMeters != null &&
                ValidationReferenceSupportedMeters != null &&
                (int?)MaxSupportedMeters == (int?)ValidationReferenceSupportedMeters)
                return true;
            return false;
        }

        /// <summary>
        /// Valid only when exactly one meter was found; for example, 0 or 2 fails.
        /// </summary>
        public bool IsNbrOfMetersFoundOnBusValid()
        {
            if (NbrOfMetersFoundOnBus != null &&
                (int?)NbrOfMetersFoundOnBus == 1)
                return true;
            return false;
        }

        public override bool Validate()
        {
            if (UsedBusCurrent != null)
                AddCurrentTestResult("Used bus current", (double)UsedBusCurrent);

            if (PowerToDevice != null)
                AddVoltageTestResult("Power to device", (int)PowerToDevice);

            if (SvnVersion != null)
                AddTestResult("SVN version", (int)SvnVersion);

            //Her skal vi begynde at validere.
            if (!IsUsedBusCurrentInRange(0, 4.5))
                AddLog($"Used bus current is OOB");
            else if (HasAnyErrorFlag(ErrorFlagType.BusOverloadDetected))
                AddLog($"Error flag(s) detected");
            else if (!IsNbrOfOverloadsLast24hValid())
                AddLog($"NbrOfOverloads last 24h invalid!");
            else if (ValidationReferenceSupportedMeters == null)
                AddLog($"Missing validation reference for Max supported meters");
            else if (!IsMaxSupportedMetersValid())
                AddLog($"Max supported meters mismatch");
            else if (SvnVersion == null)
                AddLog($"Missing SVN version!");
            else
                return true;

            return false;
        }

        public bool HasAnyErrorFlag(ErrorFlagType flag)
        {
            // This is a bitwise AND with the flag byte: ErrorFlags 0x0C & 0x08 is nonzero and
            // returns true, 0x04 returns false, and null returns false.
            if (ErrorFlags == null || ((int?)((byte)flag) & (int?)ErrorFlags) == 0)
                return false;
            return true;
        }
    }
}
