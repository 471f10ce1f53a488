/*
 * Drives EnapiWiredCommunicator against MemoryTransport, where each test supplies a device
 * function that receives the request objects with framing and CRC removed, and returns a framed
 * answer or null. Connect wraps that function so version requests get VersionAnswer, which lets
 * the communicator's own Connect succeed before the test's request is sent. Crc and Frame build
 * answers byte for byte, so the tests check the exact bytes written and how valid answers, bad
 * CRCs, NACKs, not-supported replies and silence are handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velsavo.Enapi;
using Velsavo.Enapi.Exceptions;
using Velsavo.Serial;
using Xunit;

namespace Velsavo.Tests
{
    /// <summary>
    /// Velsavo.Enapi: EnapiWiredCommunicator over an in-memory serial line; the test plays the
    /// device. Frames are 7E stuffed(objects CRC16-BE) 7E; CRC = poly 3D65, init 0, inverted.
    /// </summary>
    public class EnapiTests
    {
        /// <summary>
        /// In-memory transport: records each written frame and hands it to Device, whose answer
        /// (raw bytes on the line, or null for silence) is delivered on another thread.
        /// </summary>
        private class MemoryTransport : AbstractSerialTransport
        {
            /// <summary>
            /// Frames are kept as written, still framed and stuffed, so tests compare them with
            /// whole expected frames.
            /// </summary>
            public readonly List<byte[]> Written = new List<byte[]>();
            public Func<byte[], byte[]> Device;
            public override Task<string[]> GetAllPortNames() => Task.FromResult(new[] { "mem" });
            public override Task<bool> SetupTransport(SerialConfiguration configuration) => Task.FromResult(true);
            public override Task<bool> WriteTransportData(byte[] data)
            {
                Written.Add(data);
                var answer = Device(Unframe(data));
                // Delivering on a pool thread lets WriteTransportData return before the answer
                // arrives; a null answer leaves the communicator waiting until its timeout.
                if (answer != null) Task.Run(() => ReceivedTransportData(answer));
                return Task.FromResult(true);
            }
        }

        private static readonly byte[] VersionAnswer = { 0x0D, 0x06, 0x03, 0x03, 0xF4, 0x31 };

        /// <summary>
        /// MSB-first CRC-16: each byte is XORed into the high byte, then eight shifts apply the
        /// polynomial whenever the top bit falls out, and the result is complemented.
        /// </summary>
        private static ushort Crc(byte[] data)
        {
            ushort crc = 0;
            foreach (var b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++) crc = (ushort)((crc & 0x8000) != 0 ? (crc << 1) ^ 0x3D65 : crc << 1);
            }
            return (ushort)~crc;
        }

        private static byte[] Frame(byte[] objects, bool badCrc = false)
        {
            // badCrc XORs 0x0101 into the checksum, flipping the lowest bit of both CRC bytes so
            // the frame stays well formed but fails the check.
            var crc = (ushort)(Crc(objects) ^ (badCrc ? 0x0101 : 0));
            // The CRC is appended high byte first, then EncodePacket adds stuffing and the 7E
            // delimiters.
            return EnapiHelper.EncodePacket(objects.Concat(new[] { (byte)(crc >> 8), (byte)crc }).ToArray());
        }

        /// <summary>Strips 7E framing, stuffing and the CRC (checked) of a written frame.</summary>
        private static byte[] Unframe(byte[] frame)
        {
            var body = EnapiHelper.DecodePacket(new System.IO.MemoryStream(frame));
            var objects = body.Take(body.Length - 2).ToArray();
            // The last two body bytes must be the big-endian CRC of the objects before them; a
            // mismatch throws inside WriteTransportData.
            Assert.Equal(Crc(objects), (ushort)(body[body.Length - 2] << 8 | body[body.Length - 1]));
            return objects;
        }

        /// <summary>A device that answers version queries and hands everything else to other.</summary>
        private static async Task<(EnapiWiredCommunicator, MemoryTransport)> Connect(Func<byte[], byte[]> other)
        {
            var transport = new MemoryTransport();
            transport.Device = req => req[0] == 0x0D ? Frame(VersionAnswer) : other(req);
            // A 500 ms timeout keeps the tests that wait for silence short.
            var communicator = new EnapiWiredCommunicator(transport) { TimeoutMillis = 500 };
            Assert.True(await communicator.Connect(new SerialConfiguration("mem")));
            return (communicator, transport);
        }

        [Fact]
        public async Task GetVersionRequestIsFramedWithCrcAndTheAnswerIsParsed()
        {
            var (communicator, transport) = await Connect(req => null);
            var version = await communicator.GetVersion();
            // Expected frame: delimiter, request objects 0D 02, CRC F1 D9, delimiter; no byte here
            // needs stuffing.
            Assert.Equal(new byte[] { 0x7E, 0x0D, 0x02, 0xF1, 0xD9, 0x7E }, transport.Written.Last());
            Assert.Equal("3.1012", version.FwVersion);
            Assert.Equal("3.1012", communicator.Version.FwVersion);
        }

        [Fact]
        public async Task SetTxIntervalSendsTheValueAndReturnsTheDevicesAnswer()
        {
            var (communicator, transport) = await Connect(req =>
                req.SequenceEqual(new byte[] { 0x46, 0x04, 0x03, 0x84 }) ? Frame(new byte[] { 0x47, 0x04, 0x03, 0x85 }) : null);
            // 900 is 0x0384, sent as 03 84 after 46 04; the device answers 0x0385, so a result of
            // 901 shows the value comes from the answer, not the argument.
            Assert.Equal(901, await communicator.SetTxInterval(900));
            Assert.Equal(new byte[] { 0x7E, 0x46, 0x04, 0x03, 0x84, 0x8E, 0xBE, 0x7E }, transport.Written.Last());
        }

        [Fact]
        public async Task AFrameWithBadCrcIsDroppedOnceCrcIsEnforced()
        {
            // Connect plus one query give three frames with CRC, which makes the CRC mandatory.
            var (communicator, _) = await Connect(req => Frame(new byte[] { 0x47, 0x04, 0x03, 0x84 }, badCrc: true));
            await communicator.GetVersion();
            // The bad-CRC answer is discarded, so the query sees no answer at all and ends in a
            // timeout rather than a parse error.
            await Assert.ThrowsAsync<EnapiCommandTimeoutException>(() => communicator.GetTxInterval());
        }

        [Fact]
        public async Task NackFailsTheQuery()
        {
            var (communicator, _) = await Connect(req => Frame(new byte[] { 0x10, 0x02 }));
            // Every non-version request gets 10 02, which must surface as a validation failure.
            await Assert.ThrowsAsync<EnapiCommandValidationFailedException>(() => communicator.GetTxInterval());
        }

        [Fact]
        public async Task NotSupportedIsRetriedOnce()
        {
            // asked counts only requests reaching the test's device, since Connect answers version
            // queries itself.
            int asked = 0;
            var (communicator, _) = await Connect(req =>
                ++asked == 1 ? Frame(new byte[] { 0x43, 0x02 }) : Frame(new byte[] { 0x47, 0x04, 0x00, 0x0A }));
            // The first answer 43 02 triggers one retry; the second carries 0x000A, which is 10.
            Assert.Equal(10, await communicator.GetTxInterval());
            Assert.Equal(2, asked);

            asked = 0;
            var (always, _) = await Connect(req => { asked++; return Frame(new byte[] { 0x43, 0x02 }); });
            await Assert.ThrowsAsync<EnapiCommandNotSupportedException>(() => always.GetTxInterval());
            // With not-supported on both tries the exception comes after exactly two requests, so
            // there is no further retry.
            Assert.Equal(2, asked);
        }

        [Fact]
        public async Task NoAnswerTimesOut()
        {
            var (communicator, _) = await Connect(req => null);
            // Silence for 500 ms must surface as the timeout exception.
            await Assert.ThrowsAsync<EnapiCommandTimeoutException>(() => communicator.GetTxInterval());
        }
    }
}
