// Device stand-in (README, Stand-ins): the MQTT side. The stand-in acts as a bridge with an
// identification number: it announces itself (C-field 0x47) on LAS/W/I/<id>, answers the queries
// that arrive on LAS/W/C/<id> on LAS/W/R/<id>, and publishes the telegrams of its meters on LAS/W/D/<id>.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Protocol;
using Velsavo.Mbus.Models;

namespace Velsavo.DeviceStandIn
{
    public class MqttSide
    {
        public Device Bridge;
        public int TelegramSeconds = 5;

        private string Topic(char kind) => $"LAS/W/{kind}/{Bridge.Id}";

        /// <summary>The wired frame (C-field 0x47) by which the bridge announces itself.</summary>
        public byte[] Announce() => Radio.WiredFrame(0x47, Radio.Frame(0x47, Bridge.Id, Bridge.VersionNumber, (byte)MbusDeviceType.SerialBridge, new byte[0]));

        public async Task Run(string host, int port)
        {
            Console.WriteLine($"Device stand-in: {Bridge.Kind} {Bridge.Id} on MQTT {host}:{port} ({Topic('C')} -> {Topic('R')}, telegrams on {Topic('D')})");
            for (int n = 0; ; n++)
            {
                var client = new MqttFactory().CreateMqttClient();
                try
                {
                    client.ApplicationMessageReceivedAsync += async e =>
                    {
                        if (e.ApplicationMessage.Topic != Topic('C')) return;
                        var answer = Radio.AnswerQuery(e.ApplicationMessage.PayloadSegment.ToArray(), new[] { Bridge });
                        if (answer != null) await Publish(client, 'R', answer);
                    };
                    await client.ConnectAsync(new MqttClientOptionsBuilder().WithClientId($"velsavo-standin-{Bridge.Id}")
                        .WithTcpServer(host, port).WithCleanSession(true).WithKeepAlivePeriod(TimeSpan.FromSeconds(30)).Build());
                    await client.SubscribeAsync(new MqttTopicFilterBuilder().WithTopic(Topic('C')).WithQualityOfServiceLevel(MqttQualityOfServiceLevel.AtLeastOnce).Build());
                    for (; client.IsConnected; n++)
                    {
                        if (n % 6 == 0) await Publish(client, 'I', Announce());
                        var meter = Radio.Meters[n % Radio.Meters.Length];
                        await Publish(client, 'D', Radio.WiredFrame(0x44, Radio.Telegram(meter, n)));
                        await Task.Delay(TimeSpan.FromSeconds(TelegramSeconds));
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"MQTT: {ex.Message} -- retrying");
                }
                client.Dispose();
                await Task.Delay(TimeSpan.FromSeconds(3));
            }
        }

        private Task Publish(IMqttClient client, char kind, byte[] payload) =>
            client.PublishAsync(new MqttApplicationMessageBuilder().WithTopic(Topic(kind)).WithPayload(payload).WithQualityOfServiceLevel(MqttQualityOfServiceLevel.AtMostOnce).Build());
    }
}
