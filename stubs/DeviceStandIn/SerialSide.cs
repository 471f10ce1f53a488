// Device stand-in (README, Stand-ins): the serial side. It opens the far end of a socat pty pair
// whose near end is linked as /dev/ttyUSB0 and speaks the program's serial framing (7E ... 7E with
// byte stuffing and a CRC16). It plays a wired device, or the USB dongle: the dongle answers its own
// queries, relays RAW_MBUS query frames by "radio" to the remote devices it holds, and outputs the
// wM-Bus telegrams it hears as DATA packets with its radio trailer.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.DeviceStandIn
{
    public class SerialSide
    {
        /// <summary>The wired device, or the dongle itself.</summary>
        public Device Device;
        /// <summary>Devices the dongle reaches by radio (empty for a wired device).</summary>
        public List<Device> Remotes = new List<Device>();
        public bool IsDongle;
        public int TelegramSeconds = 5;

        private readonly BlockingCollection<byte[]> outgoing = new BlockingCollection<byte[]>();
        private volatile bool programSeen;

        /// <summary>
        /// Frame content as it goes on the wire: the content, its CRC16 (big-endian), stuffed and
        /// delimited.
        /// </summary>
        public static byte[] Encode(byte[] content)
        {
            var crc = CrcHelper.Calc(CrcHelper.Algorithm.Generic16BitCrc, content, 0, (uint)content.Length);
            return EnapiHelper.EncodePacket(content.Concat(crc.UnsignedShortToBytes(true)).ToArray());
        }

        /// <summary>A decoded frame without its CRC when it carries a valid one (either byte order).</summary>
        public static byte[] StripCrc(byte[] frame)
        {
            if (frame.Length <= 2) return frame;
            var crc = CrcHelper.Calc(CrcHelper.Algorithm.Generic16BitCrc, frame, 0, (uint)frame.Length - 2);
            return crc == frame.BytesToUnsignedShort(frame.Length - 2, true) || crc == frame.BytesToUnsignedShort(frame.Length - 2, false)
                ? frame.Take(frame.Length - 2).ToArray() : frame;
        }

        /// <summary>
        /// A telegram as the dongle outputs it: ENAPI_DATA, a length byte that counts itself, the command
        /// and the telegram from its C-field on (it stands for the L-field), then the radio trailer:
        /// RSSI (signed dBm), mode (1 = S), frame format (0 = long), frequency error, 2 more bytes.
        /// </summary>
        public static byte[] DonglePacket(byte[] wmbusFrame, sbyte rssi) =>
            new[] { (byte)EnapiBaseCommand.ENAPI_DATA, (byte)(wmbusFrame[0] + 2) }.Concat(wmbusFrame.Skip(1))
                .Concat(new byte[] { (byte)rssi, 1, 0, 0, 0, 0 }).ToArray();

        /// <summary>What the device sends back for one decoded frame (null: nothing).</summary>
        public IEnumerable<byte[]> Answer(byte[] frame)
        {
            var request = StripCrc(frame);
            if (IsDongle && request.Length > 1 && request[0] == (byte)EnapiBaseCommand.RAW_MBUS)
            {
                // The dongle takes the telegram (ACK), sends it, and outputs what the device answers.
                yield return Device.Reply(EnapiBaseCommand.ENAPI_ACK);
                var answer = Radio.AnswerQuery(request.Skip(1).ToArray(), Remotes);
                Device.Log($"Dongle relays a query by radio -> {(answer == null ? "no answer: " + ByteHelper.ByteArrayToHexString(request, 0, "", " ") : "answer")}");
                if (answer != null) yield return DonglePacket(answer, -62);
                yield break;
            }
            var reply = Device.Process(request);
            if (reply != null) yield return reply;
            foreach (var packet in Device.ExtendedDebugPackets(request, reply)) yield return packet;
        }

        public void Run(string path)
        {
            Console.WriteLine($"Device stand-in: {(IsDongle ? "USB dongle" : $"wired {Device.Kind}")} on {path}" +
                (IsDongle ? $", remote devices: {string.Join(", ", Remotes.Select(r => $"{r.Kind} {r.Id}"))}" : ""));
            using (var input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (var output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                new Thread(() =>
                {
                    foreach (var packet in outgoing.GetConsumingEnumerable())
                    {
                        // A device answers a moment later (the program waits for an ACK only after its write).
                        Thread.Sleep(20);
                        // An extra delimiter first: a reader left with half a frame (a line opened
                        // mid-frame) then still finds the start of this one.
                        var bytes = new[] { EnapiHelper.PACKET_START_STOP_BYTE }.Concat(Encode(packet)).ToArray();
                        output.Write(bytes, 0, bytes.Length);
                        output.Flush();
                    }
                }) { IsBackground = true }.Start();
                if (IsDongle) new Thread(SendTelegrams) { IsBackground = true }.Start();

                var buffer = new MemoryStream();
                var chunk = new byte[512];
                int n;
                while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
                {
                    buffer.Write(chunk, 0, n);
                    byte[] frame;
                    while ((frame = EnapiHelper.DecodePacket(buffer)) != null)
                    {
                        programSeen = true;
                        foreach (var packet in Answer(frame)) outgoing.Add(packet);
                    }
                }
            }
        }

        /// <summary>Every few seconds a telegram of the next meter, once the program has spoken to the dongle.</summary>
        private void SendTelegrams()
        {
            for (int n = 0; ; n++)
            {
                Thread.Sleep(TimeSpan.FromSeconds(TelegramSeconds));
                // Nobody reading the line: don't pile telegrams up in it.
                if (!programSeen || outgoing.Count > 10) continue;
                var meter = Radio.Meters[n % Radio.Meters.Length];
                outgoing.Add(DonglePacket(Radio.Telegram(meter, n), (sbyte)(-70 - n % 20)));
            }
        }
    }
}
