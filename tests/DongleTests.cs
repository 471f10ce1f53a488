/*
 * Tests for EnapiDongleCommunicator, run against an in-memory fake serial port or against the
 * StandInTransport device model. The fake collects written bytes and pulls out whole ENAPI frames.
 * It strips each frame's CRC, records it in Sent and queues canned replies. Those replies come
 * back through Push, which adds a CRC and encodes the packet before feeding it in as received
 * data. Each test first connects, which itself sends the version and output-mode commands, and
 * then checks parsed events, the layout of outgoing packets, an ACK race, or the failure of
 * auto-detection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Velsavo.DeviceStandIn;
using Velsavo.Dongle;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Serial;
using Xunit;

namespace Velsavo.Tests
{
    /// <summary>
    /// In-memory serial port playing the USB dongle: answers version and UART output mode queries,
    /// ACKs raw wM-Bus packets and answers them as the remote repeater would, by radio.
    /// </summary>
    internal class FakeDongleTransport : AbstractSerialTransport
    {
        /// <summary>
        /// When set, frames are still recorded in Sent but nothing is answered, so no port ever
        /// responds.
        /// </summary>
        public bool Silent;
        /// <summary>
        /// Output-mode byte echoed by 0x97 replies; a 0x96 packet overwrites it with its third
        /// byte.
        /// </summary>
        public byte Mode;
        /// <summary>
        /// Every decoded outgoing packet in write order, CRC already removed, so it has the same
        /// layout as the bytes given to Push.
        /// </summary>
        public readonly List<byte[]> Sent = new List<byte[]>();
        /// <summary>
        /// Written bytes collect here and DecodePacket is called on it repeatedly until it returns
        /// null.
        /// </summary>
        private readonly MemoryStream Buffer = new MemoryStream();

        /// <summary>
        /// Exactly one port name, so auto-detection has a single candidate to probe.
        /// </summary>
        public override Task<string[]> GetAllPortNames() => Task.FromResult(new[] { "/dev/ttyFAKE0" });
        /// <summary>
        /// Setup never fails, so a failed connection can only come from missing answers.
        /// </summary>
        public override Task<bool> SetupTransport(SerialConfiguration configuration) => Task.FromResult(true);

        public override Task<bool> WriteTransportData(byte[] data)
        {
            Buffer.Write(data, 0, data.Length);
            byte[] frame;
            // A single write may hold several frames, so decoding loops until no complete frame is
            // left.
            while ((frame = EnapiHelper.DecodePacket(Buffer)) != null)
            {
                // Drops the last two bytes, the 16-bit CRC that Push appends on the way in.
                var packet = frame.Take(frame.Length - 2).ToArray();   // CRC off
                Sent.Add(packet);
                // Silent mode yields an empty reply list, so the background task below posts
                // nothing.
                var replies = Silent ? new byte[0][] : Answer(packet);
                // Answer a little later, as a device on a real port does.
                Task.Run(async () => { foreach (var r in replies) { await Task.Delay(20); Push(r); } });
            }
            // The write reports success even when no reply will follow.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Simulates bytes arriving from the device: appends a two-byte generic 16-bit CRC to the
        /// packet, ENAPI-encodes it and hands it to the base receive path.
        /// </summary>
        public void Push(byte[] packet)
        {
            var crc = CrcHelper.Calc(CrcHelper.Algorithm.Generic16BitCrc, packet).UnsignedShortToBytes(true);
            ReceivedTransportData(EnapiHelper.EncodePacket(packet.Concat(crc).ToArray()));
        }

        /// <summary>ENAPI_DATA packet: 06, length (header included), telegram from its C-field, trailer.</summary>
        public static byte[] DataPacket(byte[] telegram, byte[] trailer) =>
            new byte[] { 0x06, (byte)(telegram.Length + 2) }.Concat(telegram).Concat(trailer).ToArray();

        private byte[][] Answer(byte[] p)
        {
            // Dispatches on the command byte; anything unlisted gets no reply at all.
            switch (p[0])
            {
                // Version reply; the connect test expects it to read as version 12, SVN 1012.
                case 0x0D: return new[] { new byte[] { 0x0D, 0x06, 0x0C, 0x03, 0xF4, 0x31 } };
                case 0x97: return new[] { new byte[] { 0x97, 0x03, Mode } };
                // Stores the requested mode, then answers exactly like a 0x97 query so the new
                // mode is confirmed.
                case 0x96: Mode = p[2]; return new[] { new byte[] { 0x97, 0x03, Mode } };
                case 0xB1:
                    // p[1..] = SND_UD telegram (CI 7A, no key); its plaintext at 16: 2F 2F 0F 7F id seq len objects
                    var idSeq = p.Skip(20).Take(6);
                    // The reply telegram takes the four ID bytes from the request as its own
                    // address, so it seems to come from the queried repeater.
                    var telegram = new byte[] { 0x08, 0x33, 0x30 }.Concat(p.Skip(20).Take(4)).Concat(new byte[] { 0x01, 0x31, 0x7A, 0x01, 0x00, 0x00, 0x00, 0x2F, 0x2F, 0x0F, 0x7F })
                        .Concat(idSeq).Concat(new byte[] { 0x06, 0x0D, 0x06, 0x0B, 0x00, 0x64, 0x31 }).ToArray();
                    // An ACK followed by the data packet; the background task sends them 20 ms
                    // apart in this order.
                    return new[] { new byte[] { 0x11, 0x02 }, DataPacket(telegram, new byte[] { 0xC4, 0x01, 0x00, 0x00, 0x00, 0x00 }) };
            }
            return new byte[0][];
        }
    }

    public class DongleTests
    {
        /// <summary>
        /// Creates a fresh fake and communicator and asserts that Connect succeeds, with every
        /// exchange served by Answer.
        /// </summary>
        private static async Task<(EnapiDongleCommunicator, FakeDongleTransport)> Connected()
        {
            var transport = new FakeDongleTransport();
            var dongle = new EnapiDongleCommunicator(transport);
            Assert.True(await dongle.Connect(new SerialConfiguration("/dev/ttyFAKE0")));
            return (dongle, transport);
        }

        [Fact]
        public async Task Connect_SetsExtendedOutputAndReadsVersion()
        {
            var (dongle, transport) = await Connected();
            Assert.Equal(12, dongle.Version.Version);
            Assert.Equal(1012, dongle.Version.Svn);
            Assert.Equal(EnapiUartOutputMode.ExtendedOutput, dongle.UartOutputMode);
            // Connect must have requested mode 0x03, which the communicator reports as
            // ExtendedOutput.
            Assert.Contains(transport.Sent, p => p.SequenceEqual(new byte[] { 0x96, 0x03, 0x03 }));
        }

        [Fact]
        public async Task ReceivedTelegram_RaisesDataWithRadioTrailer()
        {
            var (dongle, transport) = await Connected();
            var received = new TaskCompletionSource<EnapiCommunicatorReceivedDataEventArgs>();
            // TrySetResult keeps a second event from throwing.
            dongle.OnReceivedData += (s, e) => received.TrySetResult(e);

            var telegram = new byte[] { 0x44, 0x33, 0x30, 0x78, 0x56, 0x34, 0x12, 0x01, 0x07, 0x7A, 0x05, 0x00, 0x00, 0x00, 0x01, 0x02, 0x03 };
            var routing = new byte[] { 0x07, 0x21, 0x43, 0x65, 0x87, 0x23, 0x00, 0x1E };
            // Everything after the telegram is the trailer: the eight-byte routing header, then
            // the radio bytes from which RSSI, mode, format and frequency error are read.
            transport.Push(FakeDongleTransport.DataPacket(telegram, routing.Concat(new byte[] { 0xB0, 0x01, 0x00, 0xFE, 0x00, 0x00 }).ToArray()));

            // The 2-second delay bounds the wait; if it wins, Assert.Same fails instead of the
            // test hanging.
            Assert.Same(received.Task, await Task.WhenAny(received.Task, Task.Delay(2000)));
            var e = received.Task.Result;
            Assert.Equal("12345678", e.LinkHeader.IdentificationNumber);
            Assert.Equal(new byte[] { 0x01, 0x02, 0x03 }, e.PayloadBytes);
            Assert.Equal(-80, e.RSSI);
            Assert.Equal(EnapiMbusModeOutputType.S_mode, e.MbusMode);
            Assert.Equal(EnapiMbusFrameOutputFormat.Long, e.FrameFormat);
            Assert.Equal(-3174, e.FrequencyError);
            Assert.Equal("87654321", e.RoutingHeader.FromAddress);
            Assert.Equal(3, e.RoutingHeader.HopCount);
        }

        [Fact]
        public async Task RemoteQuery_GoesOutWrappedAndReplyReturns()
        {
            var (dongle, transport) = await Connected();
            var dataEvents = 0;
            dongle.OnReceivedData += (s, e) => dataEvents++;
            // With a target ID set, GetVersion travels to the remote as a RAW_MBUS packet rather
            // than as a local command.
            dongle.IdentificationNumber = "87654321";

            var version = await dongle.GetVersion();

            Assert.Equal(11, version.Version);
            Assert.Equal(100, version.Svn);
            var sent = transport.Sent.Last();
            Assert.Equal(0xB1, sent[0]);                                       // RAW_MBUS
            Assert.Equal(0x43, sent[2]);                                       // SND_UD
            // The ID "87654321" goes out as bytes 21 43 65 87: digit pairs in reverse order.
            Assert.Equal(new byte[] { 0x21, 0x43, 0x65, 0x87 }, sent.Skip(20).Take(4));
            Assert.Equal(new byte[] { 0x02, 0x0D, 0x02 }, sent.Skip(26).Take(3)); // len, GetVersion
            // The remote's reply completes GetVersion and is not raised as received data.
            Assert.Equal(0, dataEvents);
        }

        [Fact]
        public async Task RemoteBridge_IsWrittenAndReadInItsOwnVersionsLayout()
        {
            var bridge = new Device(DeviceKind.Bridge, "20000002");
            var side = new SerialSide { Device = new Device(DeviceKind.Dongle), IsDongle = true, Remotes = { bridge } };
            var dongle = new EnapiDongleCommunicator(new StandInTransport(side));
            Assert.True(await dongle.Connect(new SerialConfiguration("/dev/ttyStandIn")));
            dongle.IdentificationNumber = bridge.Id;
            Assert.Equal(31, (await dongle.GetVersion()).Version);

            await dongle.SetStartTime(new EnapiStartTime { StartTime = 360, RepeatWeekly = 2 });
            // Eight bytes are stored because this bridge's layout also holds the weekly
            // repetition.
            Assert.Equal(8, bridge.Value(EnapiBaseCommand.ENAPI_START_TIME).Length);   // weekly repetition too
            Assert.Equal((byte?)2, (await dongle.GetStartTime()).RepeatWeekly);
            // Remote queries leave the dongle's own version untouched.
            Assert.Equal(12, dongle.Version.Version);                                  // the dongle's own
        }

        /// <summary>Holds what is posted to it until the test runs it.</summary>
        private class HeldContext : SynchronizationContext
        {
            public readonly List<Action> Held = new List<Action>();
            /// <summary>
            /// Posted callbacks are only stored, so continuations wait until the test runs them.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => Held.Add(() => d(state));
        }

        [Fact]
        public async Task AckArrivingOnceTheWaitHasBegunIsKept()
        {
            var (dongle, transport) = await Connected();
            // The ACK comes in while AwaitAck yields, before it blocks on the wait.
            var outer = SynchronizationContext.Current;
            var held = new HeldContext();
            // AwaitAck starts under the held context, so its continuation after the first yield is
            // queued instead of run.
            SynchronizationContext.SetSynchronizationContext(held);
            Task<bool> ack;
            try { ack = dongle.AwaitAck(1_000); }
            finally { SynchronizationContext.SetSynchronizationContext(outer); }
            // The ACK arrives while the AwaitAck continuation is still parked.
            transport.Push(new byte[] { 0x11, 0x02 });
            // Exactly one continuation must have been posted; it is run now, after the ACK.
            var rest = Task.Run(Assert.Single(held.Held));
            Assert.True(await ack);
            await rest;
        }

        [Fact]
        public async Task ConnectAuto_NoAnsweringPort_Fails()
        {
            // Silent makes the single fake port never answer.
            var dongle = new EnapiDongleCommunicator(new FakeDongleTransport { Silent = true });
            var ex = await Assert.ThrowsAsync<Exception>(() => dongle.Connect(new SerialConfiguration(SerialConfiguration.AUTO_DETECT)));
            Assert.Equal("Failed finding the dongle on any of the available serial ports!", ex.Message);
        }
    }
}
