/*
 * Tests for the M-Bus library. Telegrams are built with MbusHelper's header encoders, a local
 * AES-CBC helper and hand-written wired frames. They are then fed through WmbusPacketizer or
 * MbusPacketizer, and the tests check the raised events, decoded objects and extracted data
 * records. Parse captures the event that ProcessPacket raises before it returns. WiredFrame
 * supplies whole or corrupted long frames for the chunking and checksum tests. A fake transport
 * records which ports MbusCommunicator opens during auto-detect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;
using Velsavo.Mbus.Models.Datarecords;
using Velsavo.Mbus.Models.Objects;
using Velsavo.Serial;
using Xunit;

namespace Velsavo.Tests
{
    /// <summary>
    /// Velsavo.Mbus: decoding telegrams into device objects, wired frame reassembly, and
    /// wM-Bus packet building and parsing. The AES here is written from EN 13757-3 (mode 5, CBC,
    /// IV = M, A, version, type, then the access number eight times), independent of MbusHelper.
    /// </summary>
    public class MbusTests
    {
        /// <summary>
        /// Sixteen bytes, so every Aes call here runs AES-128.
        /// </summary>
        private static readonly byte[] Key = Enumerable.Range(0x10, 16).Select(i => (byte)i).ToArray();

        // 21.50 °C (VIF 65h), 45.5 %RH (FB 1Ah), 3300 mV (FD 46h), after the 2F 2F check bytes.
        private static readonly byte[] RoomSensorPlain =
            { 0x2F, 0x2F, 0x02, 0x65, 0x66, 0x08, 0x02, 0xFB, 0x1A, 0xC7, 0x01, 0x02, 0xFD, 0x46, 0xE4, 0x0C };

        /// <summary>
        /// The IV parts must add up to 16 bytes, the AES block size, or setting aes.IV fails: 2
        /// manufacturer bytes, 4 identification bytes, version, type and eight copies of the access
        /// number.
        /// </summary>
        private static byte[] Aes(byte[] key, string man, string id, byte version, byte type, byte acc, byte[] data, bool encrypt)
        {
            var iv = MbusHelper.ManufacturerCodeToBytes(man).Concat(MbusHelper.IdentificationNumberToBytes(id))
                .Concat(new[] { version, type }).Concat(Enumerable.Repeat(acc, 8)).ToArray();
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                // With PaddingMode.None the data length must be a multiple of 16; RoomSensorPlain
                // is exactly 16 bytes, one block, matching NbrOfEncryptedBlocks = 1.
                aes.Key = key; aes.IV = iv; aes.Mode = CipherMode.CBC; aes.Padding = PaddingMode.None;
                var t = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
                return t.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>An encrypted room sensor telegram (short header 7Ah) as a dongle hears it.</summary>
        private static byte[] RoomSensorTelegram()
        {
            // The length counts the bytes after the L byte: 10 link-header bytes, 5 short
            // transport-header bytes and one 16-byte block, minus the L byte itself, giving 30.
            var link = new MbusLinkHeader { PacketLength = 10 + 5 + 16 - 1, ControlField = 0x44, ManufacturerCode = "VLS", IdentificationNumber = "12345678", Version = 1, DeviceType = MbusDeviceType.ROOM_SENSOR };
            var transport = new MbusTransportHeader { NWK = 0x7A, AccessNumber = 0x42, Mode = MbusTransportHeader.CryptoMode.AES, NbrOfEncryptedBlocks = 1 };
            // 0x1B is the same room-sensor type byte that goes into the link header, and 0x42 is
            // the AccessNumber above, so this IV equals the one the decoder builds from the
            // headers.
            return MbusHelper.EncodeLinkHeader(link).Concat(MbusHelper.EncodeTransportHeader(transport))
                .Concat(Aes(Key, "VLS", "12345678", 1, 0x1B, 0x42, RoomSensorPlain, true)).ToArray();
        }

        /// <summary>
        /// Relies on ProcessPacket raising its event synchronously; if several events fire, only
        /// the last is returned.
        /// </summary>
        private static WmbusPacketizerReceivedPacketEventArgs Parse(byte[] packet)
        {
            WmbusPacketizerReceivedPacketEventArgs received = null;
            var packetizer = new WmbusPacketizer();
            packetizer.OnReceivedPacketEvent += (s, e) => received = e;
            packetizer.ProcessPacket(packet);
            Assert.NotNull(received);
            return received;
        }

        [Fact]
        public void EncryptedTelegramDecodesIntoValidatedRoomSensor()
        {
            var e = Parse(RoomSensorTelegram());
            Assert.Equal(MbusTransportHeader.CryptoMode.AES, e.TransportHeader.Mode);

            var sensor = Assert.IsType<MbusRoomSensor>(MbusHelper.DecodeObject(e.LinkHeader, e.TransportHeader, e.PayloadBytes, Key));
            Assert.Equal("12345678", sensor.IdentificationNumber);
            // Record values as little-endian 16-bit integers: 0x0866 = 2150 × 0.01 = 21.5 °C,
            // 0x01C7 = 455 × 0.1 = 45.5 %RH, 0x0CE4 = 3300 mV.
            Assert.Equal(21.5, sensor.Temperature.Value, 3);
            Assert.Equal(45.5, sensor.Humidity.Value, 3);
            Assert.Equal((ushort)3300, sensor.Voltage);
            Assert.True(sensor.Validate());
        }

        [Fact]
        public void TelegramWithoutTransportHeaderIsPassedOnEachTime()
        {
            // CI 78h: no transport header, then one temperature record.
            var link = new MbusLinkHeader { PacketLength = 14, ControlField = 0x44, ManufacturerCode = "VLS", IdentificationNumber = "12345678", Version = 1, DeviceType = MbusDeviceType.ROOM_SENSOR };
            // PacketLength 14 is the 9 link-header bytes after L plus these 5 bytes; feeding the
            // identical packet twice must raise two events, so repeats are not suppressed.
            var packet = MbusHelper.EncodeLinkHeader(link).Concat(new byte[] { 0x78, 0x02, 0x65, 0x66, 0x08 }).ToArray();
            var received = 0;
            var packetizer = new WmbusPacketizer();
            packetizer.OnReceivedPacketEvent += (s, e) => received++;
            packetizer.ProcessPacket(packet);
            packetizer.ProcessPacket(packet);
            Assert.Equal(2, received);
        }

        [Fact]
        public void WrongOrMissingKeyGivesNoObject()
        {
            var e = Parse(RoomSensorTelegram());
            // A reversed key and a null key must both yield null rather than an exception or a
            // garbage object.
            var wrongKey = Enumerable.Reverse(Key).ToArray();
            Assert.Null(MbusHelper.DecodeObject(e.LinkHeader, e.TransportHeader, e.PayloadBytes, wrongKey));
            Assert.Null(MbusHelper.DecodeObject(e.LinkHeader, e.TransportHeader, e.PayloadBytes, null));
        }

        [Fact]
        public void WmbusPacketizerBuildsEncryptedPacketWithLongHeader()
        {
            // The two payload bytes are wrapped and padded to one 16-byte encrypted block under a
            // long transport header.
            var packet = new WmbusPacketizer().GenerateSendUserDataPacket("87654321", new byte[] { 0x01, 0x02 }, Key);
            var e = Parse(packet);

            var header = Assert.IsType<MbusLongTransportHeader>(e.TransportHeader);
            Assert.Equal("87654321", header.IdentificationNumber);
            Assert.Equal(MbusTransportHeader.CryptoMode.AES, header.Mode);
            Assert.Equal(1, header.NbrOfEncryptedBlocks);
            Assert.Equal(16, e.PayloadBytes.Length);

            // Decrypts with the manufacturer, version and type values this test expects in the
            // long header, using the header's own access number.
            var plain = Aes(Key, "LAS", "87654321", 0xFF, 0xFF, header.AccessNumber, e.PayloadBytes, false);
            // Only the first seven bytes are compared: 2F 2F check bytes, 0F 7F, the two payload
            // bytes, then 2F filler; the rest of the block is not checked.
            Assert.Equal(new byte[] { 0x2F, 0x2F, 0x0F, 0x7F, 0x01, 0x02, 0x2F }, plain.Take(7).ToArray());
        }

        /// <summary>
        /// Long frame layout: 68, L, L, 68, body, checksum, 16. With a 2-byte manufacturer code the
        /// body is 7 + 2 + 10 = 19 bytes.
        /// </summary>
        private static byte[] WiredFrame(bool goodChecksum = true)
        {
            // C, A, long header 72h (id 12345678, LAS, version 1, room sensor, ACC 10h), one record.
            var body = new byte[] { 0x08, 0x01, 0x72, 0x78, 0x56, 0x34, 0x12 }.Concat(MbusHelper.ManufacturerCodeToBytes("LAS"))
                .Concat(new byte[] { 0x01, 0x1B, 0x10, 0x00, 0x00, 0x00, 0x02, 0x65, 0x66, 0x08 }).ToArray();
            // Adding 1 wraps through the byte cast, so the bad checksum always differs from the
            // good one.
            var checksum = (byte)(MbusHelper.CalculateChecksum(body) + (goodChecksum ? 0 : 1));
            return new byte[] { 0x68, (byte)body.Length, (byte)body.Length, 0x68 }.Concat(body).Concat(new byte[] { checksum, 0x16 }).ToArray();
        }

        [Fact]
        public void WiredFrameInTwoChunksComesOutWhole()
        {
            var received = new List<MbusPacketizerReceivedPacketEventArgs>();
            var packetizer = new MbusPacketizer();
            packetizer.OnReceivedPacketEvent += (s, e) => received.Add(e);

            var frame = WiredFrame();
            // Nine bytes are the four start bytes and five body bytes; the frame is incomplete, so
            // the packetizer must buffer across calls and raise nothing yet.
            packetizer.ProcessReceivedData(frame.Take(9).ToArray());
            Assert.Empty(received);
            packetizer.ProcessReceivedData(frame.Skip(9).ToArray());

            var packet = Assert.Single(received);
            Assert.Equal(0x08, packet.CField);
            Assert.Equal(0x01, packet.AField);
            Assert.Equal("12345678", Assert.IsType<MbusLongTransportHeader>(packet.TransportHeader).IdentificationNumber);
            // After CI 72h the 12 long-header bytes are consumed, leaving only the single
            // temperature record as payload.
            Assert.Equal(new byte[] { 0x02, 0x65, 0x66, 0x08 }, packet.PayloadBytes);
        }

        [Fact]
        public void WiredFrameWithBadChecksumIsDroppedAndTheNextOneDecoded()
        {
            var received = new List<MbusPacketizerReceivedPacketEventArgs>();
            var packetizer = new MbusPacketizer();
            packetizer.OnReceivedPacketEvent += (s, e) => received.Add(e);

            // The corrupted frame must be discarded without leaving stale bytes behind, or the
            // following good frame would not come out as exactly one event.
            packetizer.ProcessReceivedData(WiredFrame(goodChecksum: false));
            Assert.Empty(received);
            packetizer.ProcessReceivedData(WiredFrame());
            Assert.Single(received);
        }

        /// <summary>
        /// Every SetupTransport call succeeds and records its port name, so the test can see which
        /// ports the communicator tried.
        /// </summary>
        private class TwoPortTransport : AbstractSerialTransport
        {
            public readonly List<string> Opened = new List<string>();
            public override Task<string[]> GetAllPortNames() => Task.FromResult(new[] { "/dev/ttyA", "/dev/ttyB" });
            public override Task<bool> SetupTransport(SerialConfiguration configuration) { Opened.Add(configuration.PortName); return Task.FromResult(true); }
            public override Task<bool> WriteTransportData(byte[] data) => Task.FromResult(true);
        }

        [Fact]
        public async Task AutoDetectKeepsTheFirstPortThatOpens()
        {
            var transport = new TwoPortTransport();
            var config = new SerialConfiguration(SerialConfiguration.AUTO_DETECT);
            Assert.True(await new MbusCommunicator(transport).Connect(config));
            // Only the first listed port was opened: detection stops at the first successful setup
            // and writes that name back into config.PortName.
            Assert.Equal(new[] { "/dev/ttyA" }, transport.Opened);
            Assert.Equal("/dev/ttyA", config.PortName);
        }

        [Fact]
        public void FindRecordPicksByStorageAndIndexAndThrowsWhenMissing()
        {
            // Two temperatures with storage number 0, a third with storage number 1 (DIF 42h).
            var records = MbusHelper.ExtractAllDataRecords(new byte[] { 0x02, 0x65, 0x66, 0x08, 0x02, 0x65, 0xD0, 0x07, 0x42, 0x65, 0x64, 0x00 });

            // 0x0866 = 21.5 and 0x07D0 = 2000 → 20.0, both storage 0; DIF 42h sets storage 1 with
            // 0x0064 = 100 → 1.0. FindRecord(0, 1) takes the second storage-0 match.
            Assert.Equal(21.5, records.FindRecord<MbusExternalTemperatureDatarecord>().Temperature, 3);
            Assert.Equal(20.0, records.FindRecord<MbusExternalTemperatureDatarecord>(0, 1).Temperature, 3);
            Assert.Equal(1.0, records.FindRecord<MbusExternalTemperatureDatarecord>(1).Temperature, 3);
            Assert.Null(records.TryFindRecord<MbusPressureDatarecord>());
            // TryFindRecord returns null when nothing matches, whereas FindRecord throws a plain
            // Exception with a message.
            var ex = Assert.Throws<Exception>(() => records.FindRecord<MbusPressureDatarecord>());
            Assert.False(string.IsNullOrEmpty(ex.Message));
        }

        [Fact]
        public void VariableLengthBcdRecordTakesOneByteForTwoDigits()
        {
            // DIF 0Dh, VIF 78h, LVAR C2h: a 4-digit BCD number in 2 bytes, then a temperature.
            var records = MbusHelper.ExtractAllDataRecords(new byte[] { 0x0D, 0x78, 0xC2, 0x12, 0x34, 0x02, 0x65, 0x66, 0x08 });
            // The temperature can only be found if the BCD record consumed exactly the two bytes
            // given by LVAR C2h (C0h plus 2).
            Assert.Equal(21.5, records.FindRecord<MbusExternalTemperatureDatarecord>().Temperature, 3);
        }
    }
}
