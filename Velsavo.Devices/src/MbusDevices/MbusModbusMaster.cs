/*
 * Models a Modbus master behind an M-Bus link. Validate records the battery level and SVN version
 * when present. It passes only if both are non-null. Neither of these defaults to null, so the
 * check fails only when the caller clears one of them.
 */
using Velsavo.Mbus.Models;
using System;

using Velsavo.Mbus.Models.Datarecords;

namespace Velsavo.Devices.MbusDevices
{
    public class MbusModbusMaster : MbusDeviceBase
    {
        [Flags]
        public enum ErrorFlagType : ushort
        {
            Timeout = 1 << 0,
        }

        public byte? SlaveAddress { get; set; } = 0;
        public byte? Index { get; set; } = 0;
        public ushort? StartRegister { get; set; } = 0;
        public byte[] ReceivedPacketFromSlave { get; set; }
        public ushort? ErrorFlags { get; set; } = 0;
        public uint? TotalNbrOfMessagesTransmitted { get; set; } = 0;
        public uint? TotalNbrOfMessagesReceived { get; set; } = 0;
        public ushort? NbrOfDevicesWithoutResponse { get; set; } = 0;
        public ulong? PacketIndexesWithoutResponseLastMask { get; set; } = 0;
        public ulong? PacketIndexesWithoutResponseEverMask { get; set; } = 0;
        public ushort? NbrOfUsedMessageSlots { get; set; } = 0;
        public ulong? UsedMessageSlotIndexesMask { get; set; } = 0;
        public ushort? BatteryLevel { get; set; } = 0;
        public ushort? SvnVersion { get; set; } = 0;

        public MbusModbusMaster(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public override bool Validate()
        {
            if (BatteryLevel != null)
            {
                // The battery level is recorded through the voltage overload that takes no label.
                AddVoltageTestResult(BatteryLevel.Value);
            }

            if (SvnVersion != null)
            {
                AddSvnVersionTestResult(SvnVersion.Value);
            }

            bool status = false;

            // Only the presence of both values matters. Their magnitudes are not compared against
            // any range, so a battery level of 0 still passes.
            if(BatteryLevel != null)
            {
                if(SvnVersion != null)
                {
                    status = true;
                }
            }

            return status;
        }

        /// <summary>
        /// Returns true if the error flag contains the given flag
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public bool HasAnyErrorFlag(ErrorFlagType flag)
        {
            // Example: ErrorFlags 0x0001 tested against Timeout gives 1, which is non-zero, so
            // true.
            return ((ErrorFlags & (ushort)flag) != 0);
        }
    }
}
