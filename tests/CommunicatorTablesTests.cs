using System;
using System.Linq;
using System.Threading.Tasks;
using Velsavo.DeviceStandIn;
using Velsavo.Enapi;
using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;
using Velsavo.Modbus.Models;
using Velsavo.Serial;
using Xunit;
using B = Velsavo.Enapi.Models.EnapiBaseCommand;

namespace Velsavo.Tests
{
    /// <summary>
    /// Tables, access, pulse and Modbus devices, restart, custom query, debug: the wired
    /// communicator against the device stand-in; one round trip per wire shape, and the access errors.
    /// </summary>
    public class CommunicatorTablesTests
    {
        private static Task<(EnapiWiredCommunicator, Device)> Connect(DeviceKind kind = DeviceKind.Repeater, ushort? hwModel = null) => StandInTransport.Connect(kind, hwModel);

        [Fact]
        public async Task DeviceTypeSuppressionTimersAreAddedReadAndDeleted()
        {
            var (c, _) = await Connect();
            var added = await c.AddDeviceTypeSuppressionTimer(new EnapiDeviceTypeSuppressionTimer(MbusDeviceType.ELECTRICITY, 2));
            // Slots are handed out in order, first 0 then 1, and the used-slot count follows.
            Assert.Equal(0, added.SlotIndex);
            Assert.Equal(1, (await c.AddDeviceTypeSuppressionTimer(new EnapiDeviceTypeSuppressionTimer(MbusDeviceType.SMOKE_DETECTOR, 3))).SlotIndex);
            Assert.Equal(2u, await c.GetDeviceTypeSuppressionTimerUsedSlots());
            var slot1 = await c.GetDeviceTypeSuppressionTimer(1);
            Assert.Equal((MbusDeviceType?)MbusDeviceType.SMOKE_DETECTOR, slot1.DeviceType);
            Assert.Equal((byte?)3, slot1.SuppressionTimerIndex);
            // Slot 5 was never filled, and its timer index reads 0xFF.
            Assert.Equal((byte?)0xFF, (await c.GetDeviceTypeSuppressionTimer(5)).SuppressionTimerIndex);

            // Deleting with the object the add returned frees slot 0; delete-all then empties the
            // table.
            Assert.Equal(0, (await c.DeleteDeviceTypeSuppressionTimer(added)).SlotIndex);
            Assert.Equal(1u, await c.GetDeviceTypeSuppressionTimerUsedSlots());
            await c.DeleteAllDeviceTypeSuppressionTimers();
            Assert.Equal(0u, await c.GetDeviceTypeSuppressionTimerUsedSlots());
        }

        [Theory]
        [InlineData(DeviceKind.Bridge, (ushort)2)]   // entries with version, device type and timer byte
        [InlineData(DeviceKind.Repeater, null)]      // SVN 600: identity only
        public async Task ManualMetersArePagedAddedDeletedAndGetCustomTimers(DeviceKind kind, ushort? hwModel)
        {
            var (c, device) = await Connect(kind, hwModel);
            // Ten meters with IDs 20000000 to 20000009, each with version and device type set.
            var meters = Enumerable.Range(0, 10).Select(i => new EnapiSensorRoutingMeter("KAM", $"{20000000 + i}") { Version = 1, DeviceType = MbusDeviceType.ELECTRICITY }).ToArray();
            // At most 8 meters go in one query; the caller sends the rest again.
            var added = await c.AddEnapiSensorRoutingMeters(meters);
            Assert.Equal(8, added.Length);
            Assert.Equal(2, (await c.AddEnapiSensorRoutingMeters(meters.Skip(8).ToArray())).Length);
            Assert.Equal((ushort)10, await c.GetEnapiSensorRoutingUsedSlots());

            // A page from index 0 holds 8 meters plus a ninth entry whose index is INDEX_MORE,
            // marking that more follow.
            var page = await c.GetEnapiSensorRoutingMeters(0);
            Assert.Equal(9, page.Length);
            Assert.Equal("20000003", page[3].IdentificationNumber);
            Assert.Equal(EnapiSensorRoutingMeter.INDEX_MORE, page[8].Index);
            page = await c.GetEnapiSensorRoutingMeters(8);
            // From index 8 the two remaining meters come back, then an INDEX_UNUSED entry ends the
            // list.
            Assert.Equal(new ushort[] { 8, 9, EnapiSensorRoutingMeter.INDEX_UNUSED }, page.Select(m => m.Index).ToArray());

            Assert.Equal(1u, await c.SetCustomMeterSuppressionTimer(new EnapiCustomMeterSuppressionTimer { IdentificationNumber = "20000009", SuppressionTimerIndex = 3 }));
            // Only the bridge entries carry the device type and timer byte, so the custom timer
            // set above shows up in the meter read only there.
            if (kind == DeviceKind.Bridge)
            {
                var meter = (await c.GetEnapiSensorRoutingMeters(9))[0];
                Assert.True(meter.HasCustomSuppressionTimerIndex);
                Assert.Equal((byte?)3, meter.SuppressionTimerIndex);
                Assert.Equal((MbusDeviceType?)MbusDeviceType.ELECTRICITY, meter.DeviceType);
            }

            // One meter is named by index 2 and the other only by manufacturer and ID; the answer
            // gives both their slot indexes, 2 and 5.
            var deleted = await c.DeleteEnapiSensorRoutingMeters(new[] { new EnapiSensorRoutingMeter(2, "KAM", "20000002"), new EnapiSensorRoutingMeter("KAM", "20000005") });
            Assert.Equal(new ushort[] { 2, 5 }, deleted.Select(m => m.Index).ToArray());
            Assert.Equal((ushort)8, await c.GetEnapiSensorRoutingUsedSlots());
            await c.DeleteAllEnapiSensorRoutingMeters();
            Assert.Equal((ushort)0, await c.GetEnapiSensorRoutingUsedSlots());
            Assert.Empty(device.ManualMeters.Used);
        }

        [Fact]
        public async Task PulseSettingsAreSetAndReadBack()
        {
            var (c, device) = await Connect(DeviceKind.Bridge);
            Assert.Equal(EnapiExtensionCardType.Pulse, await c.GetExtensionCardType());
            Assert.Equal(3600u, await c.SetExtensionCardReadInterval(3600));
            Assert.Equal(3600u, await c.GetExtensionCardReadInterval());
            // 0x123456789A needs five bytes, so the check shows the counter keeps values above 32
            // bits.
            Assert.Equal(0x123456789AUL, await c.SetPulse(1, 0x123456789AUL));
            Assert.Equal(0x123456789AUL, await c.GetPulse(1));
            // Input 0 was never set and reads 0.
            Assert.Equal(0UL, await c.GetPulse(0));
            var factor = await c.SetPulseFactor(1, new EnapiPulseFactor { Numerator = 10, Denominator = 3 });
            Assert.Equal((10, 3), ((int)factor.Numerator, (int)factor.Denominator));
            factor = await c.GetPulseFactor(1);
            Assert.Equal((10, 3), ((int)factor.Numerator, (int)factor.Denominator));
            Assert.Equal(50, await c.SetPulseLength(0, 50));
            Assert.Equal(50, await c.GetPulseLength(0));
            Assert.Equal(EnapiPulsePullup.Enabled, await c.SetPulsePullup(1, EnapiPulsePullup.Enabled));
            Assert.Equal(EnapiPulsePullup.Enabled, await c.GetPulsePullup(1));
            Assert.True((await c.SetPulseVoltage(new EnapiPulseVoltage { Enabled = true, VoltageInMillis = 3300 })).Enabled);
            var voltage = await c.GetPulseVoltage();
            Assert.Equal((true, 3300), (voltage.Enabled, (int)voltage.VoltageInMillis));
            Assert.Equal("12345678", await c.GetMeterId());
            Assert.Equal("87654321", await c.SetMeterId("87654321"));
            // The meter ID uses the reversed digit-pair order: 87654321 is stored as 21 43 65 87.
            Assert.Equal(new byte[] { 0x21, 0x43, 0x65, 0x87 }, device.Value(B.ENAPI_METER_ID));
            Assert.Equal(MbusDeviceType.ELECTRICITY, await c.SetNodeType(MbusDeviceType.ELECTRICITY));
            Assert.Equal(MbusDeviceType.ELECTRICITY, await c.GetNodeType());
        }

        [Fact]
        public async Task ModbusMasterSettingsAreSetReadAndRemoved()
        {
            var (c, _) = await Connect(DeviceKind.ModbusMaster);
            var request = new ModbusRequest { SlaveAddress = 7, FunctionCode = ModbusFunctionCode.ReadInputRegisters, StartAddress = 0x1234, Quantity = 4 };
            var setting = new EnapiModbusMasterSetting(request, 3, 15);
            // Compared through the setting's Equals, on the answer of both the set and the later
            // get.
            Assert.True(setting.Equals(await c.SetModbusMasterSetting(3, setting)));
            Assert.Equal(new byte[] { 3 }, await c.GetEnapiModbusMasterUsedSettingIndexes());
            Assert.True(setting.Equals(await c.GetModbusMasterSetting(3)));

            await c.RemoveModbusMasterSetting(3);
            Assert.Empty(await c.GetEnapiModbusMasterUsedSettingIndexes());
            // A removed slot reads back with RepeatMinutes set to the clear marker.
            Assert.Equal(EnapiModbusMasterSetting.REPEAT_MINUTES_CLEAR_INDEX, (await c.GetModbusMasterSetting(3)).RepeatMinutes);
        }

        [Fact]
        public async Task LockedGroupWantsPasswordWrongOneFailsAndFactoryResetRestores()
        {
            var (c, device) = await Connect(DeviceKind.Bridge);
            device.Passwords[0] = new byte[] { 0x11, 0x22, 0x33, 0x44 };
            device.AutoLock = true;
            Assert.NotEqual(EnapiAutoLock.Unlocked, (await c.GetAutoLockStatus()).AutoLock);
            // Pulse length needs access group 1, named in the error; adding a suppression timer is
            // refused the same way.
            var locked = await Assert.ThrowsAsync<EnapiPasswordRequiredForAccessGroupException>(() => c.SetPulseLength(0, 20));
            Assert.Equal((byte?)1, locked.RequiredAccessGroup);
            await Assert.ThrowsAsync<EnapiPasswordRequiredForAccessGroupException>(() => c.AddDeviceTypeSuppressionTimer(new EnapiDeviceTypeSuppressionTimer(MbusDeviceType.ELECTRICITY, 1)));

            // A wrong password leaves the lock on, and a password change that gives it as the old
            // one fails.
            Assert.NotEqual(EnapiAutoLock.Unlocked, (await c.RestartAutoLockWithAccessPassword("99999999")).AutoLock);
            await Assert.ThrowsAnyAsync<Exception>(() => c.ChangeAccessPassword("99999999", "55555555", 1));
            var status = await c.RestartAutoLockWithAccessPassword("11223344");
            Assert.Equal(EnapiAutoLock.Unlocked, status.AutoLock);
            // The right password unlocks and lists group 1 as granted, so the pulse length write
            // now goes through.
            Assert.Contains((byte)1, status.AccessGroups);
            Assert.Equal(20, await c.SetPulseLength(0, 20));

            // A restart gets no answer (the wait running out is no error) and locks again; a factory
            // reset is taken while locked and restores settings, tables and passwords.
            c.TimeoutMillis = 300;
            // The shorter timeout set above keeps the unanswered restart from stalling the test.
            await c.RestartCpu();
            Assert.NotEqual(EnapiAutoLock.Unlocked, (await c.GetAutoLockStatus()).AutoLock);
            await c.FactoryReset();
            Assert.Equal(new byte[] { 0, 0, 0, 0 }, device.Passwords[0]);
            Assert.Equal(EnapiAutoLock.Unlocked, (await c.RestartAutoLockWithAccessPassword("00000000")).AutoLock);
            // Pulse length 0 reads 10 again, not the 20 written before the reset.
            Assert.Equal(10, await c.GetPulseLength(0));
        }

        [Fact]
        public async Task CustomQuerySendsRawCommandAndReportsPackets()
        {
            var (c, _) = await Connect();
            // The communicator's own ID differs from the query target, showing that CustomQuery
            // addresses 12345678 without changing it, as checked below.
            c.IdentificationNumber = "11111111";
            byte[] sent = null, received = null;
            c.EnapiPacketizer.OnGeneratedPacketEvent += (s, e) => sent = e.PacketBytes;
            c.EnapiPacketizer.OnReceivedResponsePacketEvent += (s, e) => received = e.PacketBytes;
            var response = await c.CustomQuery("12345678", "", new byte[] { 0x47 });
            Assert.Equal(new byte[] { 0x47 }, response.ResponseCommand);
            Assert.Equal(new byte[] { 0x03, 0x84 }, response.ResponsePayload);
            // The captured packets start with the command byte, then a byte equal to the packet's
            // total length, 2 sent and 4 received, and the answer carries the payload 0x03 0x84
            // after it.
            Assert.Equal(new byte[] { 0x47, 0x02 }, sent);
            // The response event reaches later subscribers just after the query has returned.
            for (int i = 0; i < 50 && received == null; i++) await Task.Delay(10);
            Assert.Equal(new byte[] { 0x47, 0x04, 0x03, 0x84 }, received);
            Assert.Equal("11111111", c.IdentificationNumber);

            // An extension table command, with a payload.
            response = await c.CustomQuery("12345678", "", new byte[] { 0xFC, 0x01 }, new byte[] { 0x00 });
            Assert.Equal(new byte[] { 0xFC, 0x01 }, response.ResponseCommand);
            Assert.Equal(new byte[] { 0x00, 0xFF, 0xFF }, response.ResponsePayload);
        }

        [Fact]
        public async Task DebugOnSendsExtendedDebugPackets()
        {
            var (c, _) = await Connect();
            EnapiExtendedDebugData debug = null;
            c.EnapiPacketizer.OnReceivedExtendedDebugPacketEvent += (s, e) => debug = e.ExtendedDebugData;
            Assert.Equal(EnapiDebug.On, await c.SetDebug(EnapiDebug.On));
            await c.GetTxInterval();
            // The debug packet arrives through an event, not from the get call, so the test waits
            // for it.
            await Task.Delay(200);
            Assert.NotNull(debug);
            Assert.True(debug.SupportsFormat(EnapiExtendedDebugData.DebugDataFormatType.Ascii));
            Assert.Equal(EnapiDebug.Off, await c.SetDebug(EnapiDebug.Off));
        }
    }
}
