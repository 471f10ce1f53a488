/*
 * Runs EnapiMqttCommunicator against a local MQTT broker while a separate raw MQTTnet client plays
 * the device, publishing hand-built M-Bus frames and reading what the communicator publishes.
 * Config gives each call a fresh random topic prefix, so messages from other tests do not arrive.
 * The tests cover an announcement on the indication topic, a data telegram, an encrypted query on
 * the config topic answered on the response topic, a failing connect and topic classification.
 * Within bounds each wait at five seconds so a lost message fails a test instead of hanging it.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Packets;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;
using Velsavo.Mqtt;
using Xunit;

namespace Velsavo.Tests
{
    /// <summary>
    /// Velsavo.Mqtt against the mosquitto broker on 127.0.0.1:1883. Each test uses its own
    /// topics, so the tests do not see each other's messages.
    /// </summary>
    public class MqttTests
    {
        private const string Id = "12345678";
        /// <summary>
        /// The identification number 12345678 as BCD, least significant byte first, as it appears
        /// inside frames.
        /// </summary>
        private static readonly byte[] IdLe = { 0x78, 0x56, 0x34, 0x12 };
        /// <summary>
        /// Manufacturer bytes the tests expect to read back as "LAS".
        /// </summary>
        private static readonly byte[] Las = { 0x33, 0x30 };
        /// <summary>
        /// Bytes 0 to 15, the same key as the hex string given as EncryptionKey in the query test.
        /// </summary>
        private static readonly byte[] Key = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray();

        private static MqttConfiguration Config(int port = 1883)
        {
            // The N format gives 32 hex digits without hyphens, so every prefix is unique and
            // forms a single topic level.
            string p = "test/" + Guid.NewGuid().ToString("N") + "/";
            return new MqttConfiguration
            {
                Host = "127.0.0.1", Port = port, Tls = MqttConfigurationTls.None, QoS = MqttConfigurationQoS.AtLeastOnce,
                IdentificationNumber = Id, DataTopic = p + "D", IndicationTopic = p + "I", ConfigTopic = p + "C", ResponseTopic = p + "R",
            };
        }

        private static async Task<IMqttClient> RawClient()
        {
            // A second client on the same broker stands in for the device side.
            var client = new MqttFactory().CreateMqttClient();
            await client.ConnectAsync(new MqttClientOptionsBuilder().WithTcpServer("127.0.0.1", 1883).Build());
            return client;
        }

        private static Task Publish(IMqttClient client, string topic, byte[] payload) =>
            client.PublishAsync(new MqttApplicationMessageBuilder().WithTopic(topic).WithPayload(payload)
                .WithQualityOfServiceLevel(MQTTnet.Protocol.MqttQualityOfServiceLevel.AtLeastOnce).Build());

        /// <summary>Wired long frame 68 L L 68 C A 72 [long transport header] payload CS 16.</summary>
        private static byte[] WiredFrame(byte c, byte[] id, byte deviceType, byte[] payload)
        {
            // Body after the second 68: C field, address FE, CI 72, then the long header (id,
            // manufacturer, version 01, device type, access number 21, status 00, two zero
            // signature bytes), then the payload.
            byte[] body = new byte[] { c, 0xFE, 0x72 }.Concat(id).Concat(Las).Concat(new byte[] { 0x01, deviceType, 0x21, 0x00, 0x00, 0x00 }).Concat(payload).ToArray();
            // Sum returns an int; the byte cast keeps it modulo 256, giving the checksum over C
            // through the payload.
            byte cs = (byte)body.Sum(b => b);
            // The length byte appears twice as the long frame requires; a body of 256 bytes or
            // more would not fit in it.
            return new byte[] { 0x68, (byte)body.Length, (byte)body.Length, 0x68 }.Concat(body).Concat(new byte[] { cs, 0x16 }).ToArray();
        }

        private static async Task<T> Within<T>(Task<T> task) =>
            await Task.WhenAny(task, Task.Delay(5000)) == task ? task.Result : throw new TimeoutException();

        [Fact]
        public async Task Connect_SubscribesIndication_AnnounceRaisesOnDeviceConnected()
        {
            var config = Config();
            using (var communicator = new EnapiMqttCommunicator())
            {
                var connected = new TaskCompletionSource<EnapiMqttDeviceConnectedEventArgs>();
                // TrySetResult keeps the first announcement and ignores any later one.
                communicator.OnDeviceConnected += (s, e) => connected.TrySetResult(e);
                Assert.True(await communicator.Connect(config));
                Assert.Equal(Id, communicator.GetConnectedIdentificationNumber());

                var raw = await RawClient();
                // An empty-payload frame with device type 31 on the indication topic; the
                // assertions expect it to be parsed as a SerialBridge announcement.
                await Publish(raw, config.IndicationTopic, WiredFrame(0x47, IdLe, 0x31, new byte[0]));
                var e1 = await Within(connected.Task);
                Assert.Equal(Id, e1.IdentificationNumber);
                Assert.Equal("LAS", e1.ManufacturerCode);
                Assert.Equal(MbusDeviceType.SerialBridge, e1.DeviceType);
                await raw.DisconnectAsync();
                Assert.True(await communicator.Disconnect());
                Assert.False(communicator.Connected);
            }
        }

        [Fact]
        public async Task DataTelegram_ReachesOnReceivedData()
        {
            var config = Config();
            using (var communicator = new EnapiMqttCommunicator())
            {
                var received = new TaskCompletionSource<Velsavo.Enapi.EnapiCommunicatorReceivedDataEventArgs>();
                communicator.OnReceivedData += (s, e) => received.TrySetResult(e);
                await communicator.Connect(config);

                byte[] records = { 0x0C, 0x13, 0x78, 0x56, 0x34, 0x12 };
                var raw = await RawClient();
                // The id bytes 21 43 65 87 must be read back reversed as "87654321".
                await Publish(raw, config.DataTopic, WiredFrame(0x44, new byte[] { 0x21, 0x43, 0x65, 0x87 }, 0x07, records));
                var e = await Within(received.Task);
                Assert.Equal("87654321", ((MbusLongTransportHeader)e.TransportHeader).IdentificationNumber);
                Assert.Equal(0x44, e.LinkHeader.ControlField);
                Assert.Equal("LAS", e.LinkHeader.ManufacturerCode);
                Assert.Equal(records, e.PayloadBytes);
                await raw.DisconnectAsync();
            }
        }

        [Fact]
        public async Task Query_IsEncryptedSndUdOnConfig_AndResponseCompletesIt()
        {
            var config = Config();
            using (var communicator = new EnapiMqttCommunicator { IdentificationNumber = Id, EncryptionKey = "000102030405060708090A0B0C0D0E0F", TimeoutMillis = 5000 })
            {
                await communicator.Connect(config);
                var raw = await RawClient();
                var query = new TaskCompletionSource<byte[]>();
                // Records the first message on the config topic, which is the query the
                // communicator sends; later messages are ignored.
                raw.ApplicationMessageReceivedAsync += a => { query.TrySetResult(a.ApplicationMessage.PayloadSegment.ToArray()); return Task.CompletedTask; };
                await raw.SubscribeAsync(new MqttTopicFilterBuilder().WithTopic(config.ConfigTopic).Build());

                // Not awaited, so the request stays pending until the test publishes the response.
                var version = communicator.GetVersion();
                byte[] frame = await Within(query.Task);

                // SND_UD, CI 0x5B with the device id, then AES-128-CBC (IV = M, id, version, type, ACC x 8).
                Assert.Equal(frame.Length - 1, frame[0]);
                Assert.Equal(0x43, frame[1]);
                Assert.Equal(0x5B, frame[10]);
                Assert.Equal(IdLe, frame.Skip(11).Take(4));
                // Header offsets used: id at 11 to 14, manufacturer at 15 and 16, version 17, type
                // 18, access number 19.
                byte[] iv = frame.Skip(15).Take(2).Concat(frame.Skip(11).Take(4)).Concat(frame.Skip(17).Take(2)).Concat(Enumerable.Repeat(frame[19], 8)).ToArray();
                byte[] plain;
                using (var aes = Aes.Create())
                {
                    aes.Mode = CipherMode.CBC; aes.Padding = PaddingMode.None;
                    // Ciphertext runs from offset 23 to the end; with no padding its length must
                    // be a multiple of 16 bytes.
                    plain = aes.CreateDecryptor(Key, iv).TransformFinalBlock(frame, 23, frame.Length - 23);
                }
                byte[] request = EnapiCommand.Create(EnapiBaseCommand.ENAPI_VERSION_GET, 0).ToBytes();
                Assert.Equal(new byte[] { 0x2F, 0x2F, 0x0F, 0x7F }.Concat(IdLe), plain.Take(8));
                // plain[10] holds the request length, and the request bytes follow it.
                Assert.Equal(request.Length, plain[10]);
                Assert.Equal(request, plain.Skip(11).Take(request.Length));

                // Unencrypted response: long header from the device, echoed id and sequence number.
                byte[] objects = EnapiCommand.Create(EnapiBaseCommand.ENAPI_VERSION, 3).ToBytes().Concat(new byte[] { 7, 0x00, 0x2A }).ToArray();
                // Response body: C field 08, the device's link header, CI 72 with a long header
                // repeating id and manufacturer, the first ten plaintext bytes of the query echoed
                // back, a length byte, the objects and a 2F filler.
                byte[] body = new byte[] { 0x08 }.Concat(Las).Concat(IdLe).Concat(new byte[] { 0x01, 0x31, 0x72 }).Concat(IdLe).Concat(Las)
                    .Concat(new byte[] { 0x01, 0x31, 0x10, 0x00, 0x00, 0x00 }).Concat(plain.Take(10)).Concat(new[] { (byte)objects.Length })
                    .Concat(objects).Concat(new byte[] { 0x2F }).ToArray();
                // The leading L byte counts the body only.
                await Publish(raw, config.ResponseTopic, new[] { (byte)body.Length }.Concat(body).ToArray());

                // Publishing the matching response completes the pending GetVersion call.
                Assert.Equal(7, (await Within(version)).Version);
                await raw.DisconnectAsync();
            }
        }

        [Fact]
        public async Task Connect_ToClosedPort_Fails()
        {
            using (var communicator = new EnapiMqttCommunicator())
            {
                // Nothing listens on port 1, so Connect fails; any exception type is accepted.
                await Assert.ThrowsAnyAsync<Exception>(() => communicator.Connect(Config(port: 1)));
                Assert.False(communicator.Connected);
            }
        }

        [Fact]
        public void TopicType_ResponseFilterWinsOverOverlappingDataWildcard()
        {
            var config = new MqttConfiguration { DataTopic = "LAS/W/#", ResponseTopic = "LAS/W/R/+" };
            // This topic matches both the data wildcard # and the response filter +, and the
            // response classification must win.
            Assert.True(config.GetTopicType("LAS/W/R/12345678", out var type));
            Assert.Equal(MqttConfigurationTopicType.RESPONSE, type);
            Assert.True(config.GetTopicType("LAS/W/D/12345678", out type));
            Assert.Equal(MqttConfigurationTopicType.DATA, type);
            // A topic matching neither filter makes GetTopicType return false.
            Assert.False(config.GetTopicType("other", out type));
        }
    }
}
