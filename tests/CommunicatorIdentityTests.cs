using System.Threading.Tasks;
using Velsavo.DeviceStandIn;
using Velsavo.Enapi;
using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;
using Velsavo.Serial;
using Xunit;
using B = Velsavo.Enapi.Models.EnapiBaseCommand;

namespace Velsavo.Tests
{
    /// <summary>
    /// Identity, radio and routing settings: the wired communicator against the device
    /// stand-in; one round trip per wire shape, and the error answers the Apply job rests on.
    /// </summary>
    public class CommunicatorIdentityTests
    {
        private static Task<(EnapiWiredCommunicator, Device)> Connect(DeviceKind kind = DeviceKind.Repeater) => StandInTransport.Connect(kind);

        [Fact]
        public async Task OneByteSettingsAreSetAndReadBack()
        {
            var (c, device) = await Connect();
            // Set returns the value the device answers with, so each check covers reply decoding
            // too, and the device-side check below confirms the single stored byte is 200.
            Assert.Equal(200, await c.SetMinRssi(200));
            Assert.Equal(200, await c.GetMinRssi());
            Assert.Equal(new byte[] { 200 }, device.Value(B.ENAPI_MIN_RSSI));
            Assert.True(await c.SetIgnoreDutyCycle(true));
            Assert.True(await c.GetIgnoreDutyCycle());
            Assert.Equal(EnapiRouteMessagesMode.RouteInstalledMetersOnly, await c.SetRouteMessages(EnapiRouteMessagesMode.RouteInstalledMetersOnly));
            Assert.Equal(EnapiRouteMessagesMode.RouteInstalledMetersOnly, await c.GetRouteMessages());
            // The encryption-mode reply shares its command byte with "key required".
            Assert.Equal(EnapiEncryptionMode.Enabled, await c.SetEncryptionMode(EnapiEncryptionMode.Enabled));
            Assert.Equal(EnapiEncryptionMode.Enabled, await c.GetEncryptionMode());
        }

        [Fact]
        public async Task MultiByteSettingsAreSetAndReadBack()
        {
            var (c, device) = await Connect();
            var mode = await c.SetMbusMode(EnapiMbusModeInputType.T_mode, EnapiMbusModeOutputType.Constant_C1, EnapiMbusFrameOutputFormat.Format_B);
            Assert.Equal(EnapiMbusModeOutputType.Constant_C1, mode.OutputMode);
            mode = await c.GetMbusMode();
            Assert.Equal((EnapiMbusModeInputType.T_mode, EnapiMbusModeOutputType.Constant_C1, EnapiMbusFrameOutputFormat.Format_B), (mode.InputMode, mode.OutputMode, mode.OutputModeFormat));

            Assert.Equal(300, await c.SetMaxDevices(300));
            // 300 is 0x012C, stored high byte first.
            Assert.Equal(new byte[] { 0x01, 0x2C }, device.Value(B.ENAPI_MAX_DEVICES));
            Assert.Equal(300, await c.GetMaxDevices());

            // A next hop never set reads as all F digits.
            Assert.Equal("FFFFFFFF", await c.GetNextHopRepeaterId());
            Assert.Equal("87654321", await c.SetNextHopRepeaterId("87654321"));
            // The eight digits go out as four bytes in reverse pair order: 87654321 is stored as
            // 21 43 65 87.
            Assert.Equal(new byte[] { 0x21, 0x43, 0x65, 0x87 }, device.Value(B.ENAPI_NEXT_HOP_REPEATER));
            Assert.Equal("87654321", await c.GetNextHopRepeaterId());
        }

        [Fact]
        public async Task ManufacturersToRouteAreWrittenBySlotAndReadInOneQuery()
        {
            var (c, _) = await Connect();
            // Slot 0 gets a plain entry with only a manufacturer code; slot 11 gets the extended
            // shape with device type, version and suppression, and its answer echoes the version
            // 0x1B.
            await c.SetManufacturerToRoute(new EnapiManufacturerToRoute(0, "ABC"));
            var extended = await c.SetManufacturerToRoute(new EnapiManufacturerToRoute(11, "KAM", MbusDeviceType.ELECTRICITY, 0x1B, EnapiManufacturerToRouteFilterSuppression.AnySuppression));
            Assert.Equal((byte)0x1B, extended.Version);

            // One query asks for slots 0, 5 and 11 and the answer keeps that order; slot 5 was
            // never written, so its code is empty, and slot 0, set without a device type, reads it
            // as null.
            var slots = await c.GetManufacturersToRoute(new byte[] { 0, 5, 11 });
            Assert.Equal(new[] { "ABC", "", "KAM" }, new[] { slots[0].ManufacturerCode, slots[1].ManufacturerCode, slots[2].ManufacturerCode });
            Assert.Null(slots[0].DeviceType);
            Assert.Equal(11, slots[2].Index);
            Assert.Equal(MbusDeviceType.ELECTRICITY, slots[2].DeviceType);
            Assert.Equal(EnapiManufacturerToRouteFilterSuppression.AnySuppression, slots[2].FilterSuppression);
        }

        [Fact]
        public async Task DeviceIdAndMiotyTestPacket()
        {
            var (c, device) = await Connect(DeviceKind.Bridge);
            var id = await c.GetDeviceId();
            Assert.Equal("12345678", id.IdentificationNumber);
            Assert.Equal("VLS", id.ManufacturerCode);
            Assert.Equal(device.VersionNumber, id.Version);
            Assert.Equal(MbusDeviceType.VelsavoBridge, id.DeviceType);

            await c.SendMiotyTestPacket();
            Assert.Equal(1, device.MiotyTestPackets);
        }

        [Fact]
        public async Task LockedDeviceRefusesASetAndKeepsTheValue()
        {
            var (c, device) = await Connect();
            device.AutoLock = true;
            // With auto-lock on, the set is refused with an error naming access group 1, and the
            // read below still gives 1, not the 5 that was sent.
            var ex = await Assert.ThrowsAsync<EnapiPasswordRequiredForAccessGroupException>(() => c.SetMaxHops(5));
            Assert.Equal((byte)1, ex.RequiredAccessGroup);
            Assert.Equal(1, await c.GetMaxHops());
        }

        [Fact]
        public async Task KeyRequiredAnswerIsNotReadAsAnEncryptionMode()
        {
            var (c, device) = await Connect();
            // "Key required" is ENAPI_ENCRYPTION without payload: the mode read must fail, not give Disabled.
            device.Handle(B.ENAPI_ENCRYPTION, p => Device.Reply(B.ENAPI_ENCRYPTION));
            await Assert.ThrowsAsync<EnapiCommandValidationFailedException>(() => c.GetEncryptionMode());
            // Any other setting takes the same answer as the key-required error.
            device.Handle(B.ENAPI_SOUND_INDICATIONS, p => Device.Reply(B.ENAPI_ENCRYPTION));
            await Assert.ThrowsAsync<EnapiCommandEncryptionKeyRequiredException>(() => c.GetSoundIndications());
        }
    }
}
