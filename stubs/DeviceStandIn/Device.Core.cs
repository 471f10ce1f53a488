// Device stand-in (README, Stand-ins): the answers for the commands whose query objects the
// program's ENAPI part holds (version, radio, access, network basics). Defaults are plain values.
using System;
using System.Linq;
using System.Text;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;
using B = Velsavo.Enapi.Models.EnapiBaseCommand;

namespace Velsavo.DeviceStandIn
{
    public partial class Device
    {
        /// <summary>Alarm flags raised by the device; ClearAlarm clears the given bits.</summary>
        public ushort AlarmFlags { get; set; }

        /// <summary>Short version reply: version, SVN, device type, HW model, HW version, CPU index.</summary>
        public byte[] VersionPayload(byte cpuIndex = 0) =>
            new[] { VersionNumber }.Concat(Svn.UnsignedShortToBytes(true)).Concat(new[] { (byte)DeviceType })
                .Concat(HwModel.UnsignedShortToBytes(true)).Concat(HwVersion.UnsignedShortToBytes(true)).Concat(new[] { cpuIndex }).ToArray();

        /// <summary>
        /// Whether this device's manufacturer-to-route slots carry device type, version and filter suppression
        /// after the manufacturer (as RepeaterModel.SupportExtendedManufacturersToRoute): the repeater device type,
        /// version 11 from SVN 524 and versions 12-19, and LTE bridges (HW model 1) from SVN 1019.
        /// </summary>
        private bool ExtendedManufacturersToRoute =>
            DeviceType == MbusDeviceType.RepeaterOrLangenMeter || (VersionNumber == 11 && Svn >= 524) || (VersionNumber > 11 && VersionNumber <= 19)
            || (DeviceType == MbusDeviceType.VelsavoBridge && HwModel == 1 && Svn >= 1019);

        private void RegisterCore()
        {
            // A version request with a payload names a CPU in its last byte.
            Handle(B.ENAPI_VERSION_GET, p => Reply(B.ENAPI_VERSION, VersionPayload(p.Length > 0 ? p[p.Length - 1] : (byte)0)));

            Setting(B.ENAPI_TXINTERVAL_GET, B.ENAPI_TXINTERVAL_SET, ((ushort)900).UnsignedShortToBytes(true));
            Setting(B.ENAPI_ANTENNA_GAIN, B.ENAPI_SET_ANTENNA_GAIN, new byte[] { 0 });
            Setting(B.ENAPI_APPEND_RSSI, B.ENAPI_SET_APPEND_RSSI, new byte[] { 0 });
            Setting(EnapiExtentionTable1Command.ENAPI_CMD_ASYNC_SYNC_SUPRESSION, EnapiExtentionTable1Command.ENAPI_CMD_ASYNC_SYNC_SUPRESSION_SET, new byte[] { 0 });
            // VIF 0x13 (volume, litres), no extension table.
            Setting(B.ENAPI_VIF_GET, B.ENAPI_VIF_SET, new byte[] { 0x13, 0x00 });
            Setting(B.ENAPI_WMBUS_ANTENNA_GET, B.ENAPI_WMBUS_ANTENNA_SET, new byte[] { 0 });
            Setting(B.ENAPI_UARTMODE_GET, B.ENAPI_UARTMODE_SET, new byte[] { 0 });
            Setting(B.ENAPI_GET_TLS, B.ENAPI_SET_TLS, new byte[] { 0 });
            Setting(B.ENAPI_GET_MIN_MODEM_UPLOAD_INTERVAL, B.ENAPI_SET_MIN_MODEM_UPLOAD_INTERVAL, new byte[] { 1 });
            Setting(B.ENAPI_MQTT_ALWAYS_ONLINE, B.ENAPI_SET_MQTT_ALWAYS_ONLINE, new byte[] { 0 });
            Setting(B.ENAPI_GET_MQTT_TOPIC_PREFIX, B.ENAPI_SET_MQTT_TOPIC_PREFIX, Encoding.UTF8.GetBytes("LAS/W\0"), B.ENAPI_MQTT_TOPIC_PREFIX);
            // Host, port, user, password, each ended by a zero byte.
            Setting(B.ENAPI_MQTT_SETTINGS, B.ENAPI_SET_MQTT_SETTINGS, Encoding.UTF8.GetBytes("127.0.0.1\01883\0\0\0"));

            // Accepted repeaters: 4 slots of an identification number, FFFFFFFF when empty.
            Table(B.ENAPI_REPEATERS, B.ENAPI_SET_REPEATERS, 4, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF });
            // Manufacturers to route: 12 slots (EnapiManufacturerToRoute.MAX_NBR_OF_INDEXES) of a manufacturer code (2 bytes,
            // then optional device type, version, filter), 0000 when empty; where the version reads the extended
            // slot, an empty one is any device type (FF), any version (FF) and any suppression (00).
            Table(B.ENAPI_MANUFACTURES_TO_ROUTE, B.ENAPI_SET_MANUFACTURES_TO_ROUTE, 12,
                ExtendedManufacturersToRoute ? new byte[] { 0x00, 0x00, (byte)MbusDeviceType.AnyDevice, 0xFF, (byte)EnapiManufacturerToRouteFilterSuppression.AnySuppression } : new byte[2]);
            Setting(B.ENAPI_MESSAGE_SUPRESSION_TIMER, B.ENAPI_SET_MESSAGE_SUPRESS_TIMER, new byte[] { 0 });

            // Suppression timer indexes: 8 timers in minutes (4 bytes, big-endian); index 0xFF asks for all.
            var suppressionTimers = new SlotTable(8, new byte[4]);
            Handle(EnapiExtentionTable3Command.ENAPI_SUPPRESSION_TIMER, p => Reply(EnapiExtentionTable3Command.ENAPI_SUPPRESSION_TIMER,
                new[] { p[0] }.Concat(p[0] == 0xFF ? suppressionTimers.Slots.SelectMany(s => s) : suppressionTimers.Slots[p[0]]).ToArray()));
            Handle(EnapiExtentionTable3Command.ENAPI_SUPPRESSION_TIMER_SET, p =>
            {
                suppressionTimers.Slots[p[0]] = p.Skip(1).Take(4).ToArray();
                return Reply(EnapiExtentionTable3Command.ENAPI_SUPPRESSION_TIMER, new[] { p[0] }.Concat(suppressionTimers.Slots[p[0]]).ToArray());
            }, 1);

            // AES key: a key in the payload replaces the device's key; the reply carries the key.
            Handle(B.ENAPI_AES_KEY, p =>
            {
                if (p.Length >= 16) AesKey = p.Take(16).ToArray();
                return Reply(B.ENAPI_AES_KEY, AesKey ?? new byte[16]);
            }, 1);

            // Access: lock status, unlocking with a group password (4 BCD bytes) or the AES key, and
            // changing a group's password (level, old, new).
            // Locked (1) until a password or the key has unlocked a group.
            Func<byte[]> lockStatus = () => Reply(B.ENAPI_CHECK_AUTOLOCK, (byte)(AutoLock && UnlockedGroups == 0 ? 1 : 0), UnlockedGroups);
            Handle(B.ENAPI_CHECK_AUTOLOCK, p => lockStatus());
            Handle(B.ENAPI_RESTART_AUTOLOCK, p =>
            {
                if (AesKey != null && p.Length >= 16 && p.Skip(p.Length - 16).SequenceEqual(AesKey))
                    UnlockedGroups = 0x07;
                else if (p.Length >= 4)
                    for (int g = 0; g < 3; g++)
                        if (p.Skip(p.Length - 4).SequenceEqual(Passwords[g])) UnlockedGroups |= (byte)(1 << g);
                return lockStatus();
            });
            Handle(B.ChangePassword, p =>
            {
                var level = p[0];
                var ok = level >= 1 && level <= 3 && p.Skip(1).Take(4).SequenceEqual(Passwords[level - 1]);
                if (ok) Passwords[level - 1] = p.Skip(5).Take(4).ToArray();
                // The answer echoes the level and the new password, with 1 when it was taken.
                return Reply(B.ChangePasswordResponse, new[] { (byte)(ok ? 1 : 0), level }.Concat(p.Skip(5).Take(4)).ToArray());
            });

            // Alarm flags: a request (2 bytes) reads them, a clear (2 bytes) clears the given bits.
            Handle(B.ENAPI_ALARM, p => Reply(B.ENAPI_ALARM, AlarmFlags.UnsignedShortToBytes()));
            Handle(B.ENAPI_ALARM_CLEAR, p =>
            {
                AlarmFlags &= (ushort)~ByteHelper.BytesToUnsignedShort(p, 0);
                return Reply(B.ENAPI_ALARM_CLEAR);
            }, 1);

            // Applying settings only confirms them: the stand-in has no network to restart.
            Handle(EnapiExtentionTable2Command.ENAPI_CMD_APPLY_ETHERNET_SETTINGS, p => Reply(EnapiExtentionTable2Command.ENAPI_CMD_APPLY_ETHERNET_SETTINGS_OK), 1);
            Handle(B.ENAPI_CMD_APPLY_MODEM_COMM_SETTINGS, p => Reply(B.ENAPI_CMD_APPLY_MODEM_COMM_SETTINGS_OK), 1);
            Handle(B.ENAPI_APPLY_MQTT_SETTINGS, p => Reply(B.ENAPI_MQTT_SETTINGS_APPLIED), 1);

            // Firmware upgrades: [HW model][HW version][firmware version, 2 bytes][URL]. The same
            // firmware as installed answers with the version instead of starting.
            Handle(B.ENAPI_UPGRADE_BRIDGE, p =>
                p[0] == HwModel && p[1] == HwVersion && ByteHelper.BytesToUnsignedShort(p, 2, true) == Svn
                    ? Reply(B.ENAPI_VERSION, VersionPayload()) : Reply(B.ENAPI_UPGRADE_BRIDGE_STARTED), 1);
            Handle(B.ENAPI_UPGRADE_BRIDGE_MODEM, p => Reply(B.ENAPI_UPGRADE_BRIDGE_MODEM_STARTED), 1);
        }
    }
}
