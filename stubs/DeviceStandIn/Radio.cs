// Device stand-in (README, Stand-ins): the radio side of the stand-in. Builds wM-Bus frames (long
// transport header, AES-128 mode 5 when a key is given), the meters whose telegrams it sends, and the
// answer of a device to a query that reaches it by radio or MQTT (an SND_UD carrying ENAPI).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;

namespace Velsavo.DeviceStandIn
{
    public class Meter
    {
        public string Id;
        public byte Version;
        public MbusDeviceType DeviceType;
        /// <summary>Null: the telegrams go unencrypted.</summary>
        public byte[] Key;
        /// <summary>The data records of the n-th telegram.</summary>
        public Func<int, byte[]> Records;
    }

    public static class Radio
    {
        public const string Manufacturer = "LAS";
        /// <summary>Key of the encrypted meter 33445566 (the README gives it).</summary>
        public static readonly byte[] MeterKey = ByteHelper.HexStringToBytes("0102030405060708090A0B0C0D0E0F10");
        private static readonly byte[] EnapiRecordStart = { 0x2F, 0x2F, 0x0F, 0x7F };
        private static int accessNumber = new Random().Next(256);

        /// <summary>A pulse counter, a room sensor and a room sensor whose telegrams are encrypted.</summary>
        public static Meter[] Meters { get; } =
        {
            new Meter { Id = "11223344", Version = 0x14, DeviceType = MbusDeviceType.OTHER,
                Records = n => Record(0x0E, new byte[] { 0xFD, 0x3A }, Bcd(1000 + n, 6)).Concat(Record(0x0E, new byte[] { 0xFD, 0x3A }, Bcd(500 + 2 * n, 6))).ToArray() },
            new Meter { Id = "22334455", Version = 0x01, DeviceType = MbusDeviceType.ROOM_SENSOR,
                Records = n => Record(0x02, new byte[] { 0x65 }, ((ushort)(2150 + n % 50)).UnsignedShortToBytes()).Concat(Record(0x02, new byte[] { 0xFB, 0x1A }, ((ushort)450).UnsignedShortToBytes())).ToArray() },
            new Meter { Id = "33445566", Version = 0x01, DeviceType = MbusDeviceType.ROOM_SENSOR, Key = MeterKey,
                Records = n => Record(0x02, new byte[] { 0x65 }, ((ushort)(1980 + n % 30)).UnsignedShortToBytes()).Concat(Record(0x02, new byte[] { 0xFB, 0x1A }, ((ushort)520).UnsignedShortToBytes())).ToArray() },
        };

        public static byte[] Record(byte dif, byte[] vif, byte[] value) => new[] { dif }.Concat(vif).Concat(value).ToArray();

        /// <summary>Value as BCD, least significant byte first.</summary>
        public static byte[] Bcd(long value, int nbrOfBytes)
        {
            var bytes = new byte[nbrOfBytes];
            for (int i = 0; i < nbrOfBytes; i++, value /= 100) bytes[i] = (byte)((value % 10) | ((value / 10 % 10) << 4));
            return bytes;
        }

        public static byte[] Telegram(Meter meter, int n) => Frame(0x44, meter.Id, meter.Version, (byte)meter.DeviceType, meter.Records(n), meter.Key);

        /// <summary>Address block as in a long transport header: id (4), manufacturer (2), version, type.</summary>
        private static byte[] Address(string id, byte version, byte deviceType) =>
            MbusHelper.IdentificationNumberToBytes(id).Concat(MbusHelper.ManufacturerCodeToBytes(Manufacturer)).Concat(new[] { version, deviceType }).ToArray();

        /// <summary>
        /// A wM-Bus frame from its L-field on: link header, long transport header (0x72) and the data,
        /// AES-128-CBC encrypted (mode 5, filled up with 0x2F) when a key is given.
        /// </summary>
        public static byte[] Frame(byte cField, string id, byte version, byte deviceType, byte[] data, byte[] key = null)
        {
            var acc = (byte)System.Threading.Interlocked.Increment(ref accessNumber);
            var address = Address(id, version, deviceType);
            ushort configuration = 0;
            if (key != null)
            {
                // Decrypted data starts with 2F 2F: that is how a reader knows the key was right.
                data = new byte[] { 0x2F, 0x2F }.Concat(data).ToArray();
                var blocks = (data.Length + 15) / 16;
                data = data.Concat(Enumerable.Repeat((byte)0x2F, blocks * 16 - data.Length)).ToArray();
                data = Aes(data, key, Iv(address, acc), true);
                configuration = (ushort)(0x0500 | (blocks << 4));
            }
            var link = new[] { cField }.Concat(address.Skip(4).Take(2)).Concat(address.Take(4)).Concat(address.Skip(6));
            var transport = new byte[] { 0x72 }.Concat(address).Concat(new byte[] { acc, 0x00 }).Concat(configuration.UnsignedShortToBytes());
            var body = link.Concat(transport).Concat(data).ToArray();
            return new[] { (byte)body.Length }.Concat(body).ToArray();
        }

        /// <summary>IV of mode 5: manufacturer, id, version, type, then the access number 8 times.</summary>
        private static byte[] Iv(byte[] address, byte acc) =>
            address.Skip(4).Take(2).Concat(address.Take(4)).Concat(address.Skip(6)).Concat(Enumerable.Repeat(acc, 8)).ToArray();

        private static byte[] Aes(byte[] data, byte[] key, byte[] iv, bool encrypt)
        {
            using (var aes = new RijndaelManaged { Key = key, IV = iv, Mode = CipherMode.CBC, Padding = PaddingMode.None })
            using (var transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        /// <summary>
        /// The answer of one of the devices to an SND_UD query frame (the program's WmbusPacketizer
        /// builds it: link header, short 0x7A or long 0x72/0x5B transport header, then 2F 2F 0F 7F, the
        /// device id, a 2-byte sequence number, the length and the ENAPI query objects, encrypted when
        /// the program has a key). The answer frame carries the same layout with the device's replies,
        /// unencrypted. Null when the query is for none of the devices or can't be read.
        /// </summary>
        public static byte[] AnswerQuery(byte[] frame, IEnumerable<Device> devices)
        {
            if (frame == null || frame.Length < 16 || frame[0] + 1 > frame.Length) return null;
            var ci = frame[10];
            int headerSize = ci == 0x7A ? 5 : (ci == 0x72 || ci == 0x5B) ? 13 : 0;
            if (headerSize == 0) return null;
            var acc = frame[11 + (headerSize == 13 ? 8 : 0)];
            var cfg = frame.Skip(10 + headerSize - 2).Take(2).ToArray();
            var encrypted = (cfg[0] & 0x0F) == 5 || (cfg[1] & 0x0F) == 5;
            var data = frame.Skip(10 + headerSize).Take(frame[0] + 1 - (10 + headerSize)).ToArray();
            // The IV takes the address of the long transport header when there is one, else the link header's.
            var address = headerSize == 13 ? frame.Skip(11).Take(8).ToArray()
                : frame.Skip(4).Take(4).Concat(frame.Skip(2).Take(2)).Concat(frame.Skip(8).Take(2)).ToArray();

            foreach (var device in devices)
            {
                var payload = data;
                if (encrypted)
                {
                    if (device.AesKey == null || data.Length % 16 != 0) continue;
                    payload = Aes(data, device.AesKey, Iv(address, acc), false);
                }
                var idBytes = MbusHelper.IdentificationNumberToBytes(device.Id);
                if (payload.Length < 11 || !payload.Take(4).SequenceEqual(EnapiRecordStart) || !payload.Skip(4).Take(4).SequenceEqual(idBytes))
                    continue;
                var objects = payload.Skip(11).Take(payload[10]).ToArray();
                // A device with a key takes no unencrypted query.
                var replies = encrypted || device.AesKey == null ? device.Process(objects) : Device.Reply(EnapiBaseCommand.ENAPI_ENCRYPTION);
                if (replies == null) return null;
                // One 0x2F filler closes the data, as the records of a telegram may end with fill bytes.
                var answer = EnapiRecordStart.Concat(idBytes).Concat(payload.Skip(8).Take(2)).Concat(new[] { (byte)replies.Length }).Concat(replies).Concat(new byte[] { 0x2F }).ToArray();
                return Frame(0x08, device.Id, device.VersionNumber, (byte)device.DeviceType, answer);
            }
            return null;
        }

        /// <summary>
        /// A wired M-Bus long frame (68 L L 68 C A CI ... CS 16) that carries a wM-Bus frame's content
        /// (C-field, then the transport header and data); this is what a bridge publishes over MQTT.
        /// </summary>
        public static byte[] WiredFrame(byte cField, byte[] wmbusFrame)
        {
            var body = new[] { cField, (byte)0xFD }.Concat(wmbusFrame.Skip(10)).ToArray();
            return new byte[] { 0x68, (byte)body.Length, (byte)body.Length, 0x68 }.Concat(body)
                .Concat(new[] { MbusHelper.CalculateChecksum(body), (byte)0x16 }).ToArray();
        }
    }
}
