// Device stand-in (README, Stand-ins): the answers for the identity, radio and routing settings
// (AbstractEnapiCommunicator.Identity.cs). A Set keeps its value and the Get answers with it;
// defaults are plain values.
using System.Linq;
using Velsavo.Enapi.Models;
using Velsavo.Mbus;
using B = Velsavo.Enapi.Models.EnapiBaseCommand;

namespace Velsavo.DeviceStandIn
{
    public partial class Device
    {
        /// <summary>Manufacturer code of the device's own wM-Bus identity.</summary>
        public string ManufacturerCode { get; set; } = "VLS";

        /// <summary>Number of Mioty test packets the device was asked to send.</summary>
        public int MiotyTestPackets { get; private set; }

        partial void RegisterIdentity()
        {
            // Manufacturer (2), identification number (4), version, device type: the wM-Bus link header.
            Handle(B.ENAPI_DEVICE_ID, p => Reply(B.ENAPI_DEVICE_ID, MbusHelper.ManufacturerCodeToBytes(ManufacturerCode)
                .Concat(MbusHelper.IdentificationNumberToBytes(Id)).Concat(new[] { VersionNumber, (byte)DeviceType }).ToArray()));

            // Input mode, output mode, output frame format.
            Setting(B.ENAPI_MBUS_MODE, B.ENAPI_SET_MBUS_MODE, new byte[] { 0, 0, 0 });
            Setting(B.ENAPI_ENCRYPTION, B.ENAPI_SET_ENCRYPTION, new byte[] { (byte)EnapiEncryptionMode.Disabled });
            Setting(B.ENAPI_SOUND_INDICATIONS, B.ENAPI_SET_SOUND_INDICATIONS, new byte[] { (byte)EnapiSoundIndications.On });
            Setting(B.ENAPI_MIN_RSSI, B.ENAPI_SET_MIN_RSSI, new byte[] { 0 });
            Setting(B.ENAPI_ONLY_ROUTE_LONGEST_PACKETS, B.ENAPI_SET_ONLY_ROUTE_LONGEST_PACKETS, new byte[] { 0 });
            Setting(B.ENAPI_ROUTE_ALL_MESSAGES, B.ENAPI_SET_ROUTE_ALL_MESSAGES, new byte[] { (byte)EnapiRouteMessagesMode.RouteAllMessages });
            // No next hop: FFFFFFFF.
            Setting(B.ENAPI_NEXT_HOP_REPEATER, B.ENAPI_SET_NEXT_HOP_REPEATER, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF });
            Setting(B.ENAPI_MAX_HOPS, B.ENAPI_SET_MAX_HOPS, new byte[] { 1 });
            Setting(B.ENAPI_AUTOMATIC_METER_INSTALLATION, B.ENAPI_SET_AUTOMATIC_METER_INSTALLATION, new byte[] { 0 });

            // Mioty bridge settings; max devices is 2 bytes, big-endian.
            Setting(B.ENAPI_MAX_DEVICES, B.ENAPI_SET_MAX_DEVICES, new byte[] { 0x00, 0x64 });
            Setting(B.ENAPI_IGNORE_DUTY_CYCLE, B.ENAPI_SET_IGNORE_DUTY_CYCLE, new byte[] { 0 });
            Setting(B.ENAPI_AUTOMATIC_METER_LIST_CLEAR, B.ENAPI_SET_AUTOMATIC_METER_LIST_CLEAR, new byte[] { 0 });
            Setting(B.ENAPI_MIOTY_FORMAT, B.ENAPI_SET_MIOTY_FORMAT, new byte[] { (byte)EnapiMiotyFormat.Raw });
            Setting(B.ENAPI_LBT_MIOTY_BRIDGE, B.ENAPI_SET_LBT_MIOTY_BRIDGE, new byte[] { (byte)EnapiLbtMiotyBridge.Disabled });
            Handle(B.ENAPI_SEND_MIOTY_TEST_PACKET, p =>
            {
                MiotyTestPackets++;
                return Reply(B.ENAPI_MIOTY_TEST_PACKET_SENT);
            }, 1);
        }
    }
}
