/*
 * Models an M-Bus master and validates it against fixed limits and a caller-supplied reference.
 * Validate records the current, power and version values that are present. It then runs a chain of
 * checks in order (bus current, overload flag, overload count, reference present, reference match,
 * version info) and logs only the first failure. Most nullable properties start at 0 rather than
 * null, so a check meant for missing data fires only when the caller sets the property to null.
 */
using Velsavo.Mbus.Models;
using System;

namespace Velsavo.Devices.MbusDevices
{
    public class MbusMaster : MbusDeviceBase
    {
        [Flags]
        public enum ErrorFlagType : byte
        {
            BusOverloadDetected = 1 << 3,

            All = BusOverloadDetected
        }

        public double? UsedBusCurrent { get; set; }
        /// <summary>
        /// Reference value that MaxSupportedMeters must equal. The caller is expected to set it.
        /// With both left at their default of 0, the comparison 0 == 0 passes.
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

        public string ReleaseVersion { get; set; }

        public MbusMaster(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public bool IsUsedBusCurrentInRange(double lowerBound, double upperBound)
        {
            bool isInRange = false;

            // The lower bound is exclusive and the upper bound inclusive. With (0.0, 4.5), 0.0 mA
            // fails, 4.5 passes and 4.6 fails. A null current always fails.
            if (UsedBusCurrent != null &&
                UsedBusCurrent > lowerBound && UsedBusCurrent <= upperBound)
            {
                isInRange = true;
            }

            return isInRange;
        }

        public bool IsNbrOfOverloadsLast24hValid()
        {
            bool isValid = false;

            // Passes for exactly zero overloads or for a missing value. Any count of 1 or more
            // fails.
            if (NbrOfOverloadsLast24h != null && NbrOfOverloadsLast24h == 0)
            {
                isValid = true;
            }
            else if (NbrOfOverloadsLast24h == null) // Firmware might not support this datarecord
            {
                isValid = true;
            }

            return isValid;
        }

        public bool IsMaxSupportedMetersValid()
        {
            bool isValid = false;

            // Both values must be present and equal. Example: 32 and 32 pass, while 32 against 16
            // fails.
            if (MaxSupportedMeters != null &&
                ValidationReferenceSupportedMeters != null &&
                ValidationReferenceSupportedMeters == MaxSupportedMeters)
            {
                isValid = true;
            }

            return isValid;
        }

        public bool IsNbrOfMetersFoundOnBusValid()
        {
            bool isValid = false;

            // Only a count of exactly one passes. Null, 0 and 2 or more fail.
            if(NbrOfMetersFoundOnBus != null &&
                NbrOfMetersFoundOnBus == 1) // Should always be just one master
            {
                isValid = true;
            }

            return isValid;
        }

        public override bool Validate()
        {
            if (UsedBusCurrent != null)
            {
                AddCurrentTestResult("Used bus current", UsedBusCurrent.Value);
            }

            if (PowerToDevice != null)
            {
                AddVoltageTestResult("Power to device", PowerToDevice.Value);
            }

            if (SvnVersion != null)
            {
                AddSvnVersionTestResult(SvnVersion.Value);
            }

            if (!string.IsNullOrEmpty(ReleaseVersion))
            {
                AddReleaseVersionTestResult(ReleaseVersion);
            }

            // The chain stops at the first failing test, so later tests are not reached or logged.
            // The messages are short, except the current message, which prints the measured value.
            // For a null current it prints an empty value.
            if (!IsUsedBusCurrentInRange(0.0, 4.5))
            {
                AddLog($"Used bus current is OOB. Measured: {UsedBusCurrent} mA, expected: 0 - 4.5 mA");
            }
            else if (HasAnyErrorFlag(ErrorFlagType.BusOverloadDetected))
            {
                AddLog($"Error flag(s) detected");
            }
            else if (!IsNbrOfOverloadsLast24hValid())
            {
                AddLog($"NbrOfOverloads last 24h invalid!");
            }
            else if (ValidationReferenceSupportedMeters == null)
            {
                AddLog($"Missing validation reference for Max supported meters");
            }
            else if (!IsMaxSupportedMetersValid())
            {
                AddLog($"Max supported meters mismatch");
            }
            else if (SvnVersion == null && string.IsNullOrEmpty(ReleaseVersion))
            {
                AddLog($"Missing version info!");
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true if the error flag contains the given flag
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public bool HasAnyErrorFlag(ErrorFlagType flag)
        {
            // A null ErrorFlags returns false. Example: flags 0x08 tested against
            // BusOverloadDetected (0x08) gives a non-zero result, so true.
            return (ErrorFlags != null && (ErrorFlags & (byte)flag) != 0);
        }
    }
}
