/*
 * Connects an ENAPI communicator to an MQTT broker. Connect opens an MQTTnet client and subscribes
 * to the configured DATA, RESPONSE and INDICATION topics, and outgoing query packets are published
 * to the CONFIG topic. Incoming DATA and INDICATION payloads go to the M-Bus packetizer, whose
 * packets either announce a device or are unpacked into bridge metadata. When such a packet
 * carries an embedded wireless M-Bus container, it is decoded again by the wireless packetizer
 * before the received-data event fires. RESPONSE payloads go straight to the wireless packetizer,
 * whose results are also passed to the ENAPI packetizer. Configuration is set after subscribing
 * and cleared on disconnect, and message handling and publishing skip their work while it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using Velsavo.Mbus;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Packets;
using MQTTnet.Protocol;

namespace Velsavo.Mqtt
{
    public class EnapiMqttCommunicator : AbstractEnapiCommunicator
    {
        private readonly static ILog Logger = LogManager.GetLogger(typeof(EnapiMqttCommunicator));

        public event EventHandler<EnapiMqttDeviceConnectedEventArgs> OnDeviceConnected;

        /// <summary>
        /// Assigned only by ResubscribeToConfigurationTopics and set to null by Disconnect and the
        /// disconnected handler. While it is null, incoming messages are ignored and publishes are
        /// skipped.
        /// </summary>
        private MqttConfiguration Configuration { get; set; }
        private IMqttClient Client { get; set; }
        /// <summary>
        /// Filters currently subscribed on Client. Connect creates a fresh list, and
        /// ResubscribeToConfigurationTopics unsubscribes them and replaces them.
        /// </summary>
        private List<MqttTopicFilter> SubscribedTopics { get; set; }

        public EnapiVersion Version { get; internal set; }

        public MbusPacketizer MbusPacketizer { get; set; }
        public WmbusPacketizer WmbusPacketizer { get; set; }

        /// <summary>
        /// Binary semaphore that lets only one M-Bus packet be processed at a time. This also
        /// guards the shared wireless hand-off fields below.
        /// </summary>
        private readonly Semaphore ProcessingReceiveMbusPacket = new Semaphore(1, 1);
        /// <summary>
        /// Signalled by WmbusPacketizer_OnReceivedPacketEvent so that ProcessReceivedMbusDataPacket
        /// can wait for the decoded embedded packet.
        /// </summary>
        private readonly AutoResetEvent ReceivedWmbusDataPacketAutoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Last decoded wireless M-Bus packet, written by the wireless packetizer handler and read
        /// after the wait in ProcessReceivedMbusDataPacket.
        /// </summary>
        private WmbusPacketizerReceivedPacketEventArgs ReceivedWmbusDataPacketEventArgs = null;

        public EnapiMqttCommunicator()
            : base()
        {
            MbusPacketizer = new MbusPacketizer();
            // Subscribes the handlers once per instance; Dispose disposes the packetizers and
            // drops them.
            MbusPacketizer.OnReceivedPacketEvent += MbusPacketizer_OnReceivedPacketEvent;

            EnapiPacketizer.OnReceivedPacketEvent += EnapiPacketizer_OnReceivedPacketEvent;
            EnapiPacketizer.OnReceivedResponseVersionEvent += EnapiPacketizer_OnReceivedResponseVersionEvent;

            WmbusPacketizer = new WmbusPacketizer();
            WmbusPacketizer.OnReceivedPacketEvent += WmbusPacketizer_OnReceivedPacketEvent;
        }

        public override void Dispose()
        {
            // Client is null until Connect has been called. Handlers are unhooked before disposing
            // so that no callbacks reach a half-disposed instance.
            if (Client != null)
            {
                Client.ApplicationMessageReceivedAsync -= Client_ApplicationMessageReceivedAsync;
                Client.DisconnectedAsync -= Client_DisconnectedAsync;
                Client.Dispose();
            }

            base.Dispose();

            OnDeviceConnected = null;

            MbusPacketizer.Dispose();
            MbusPacketizer = null;

            WmbusPacketizer.Dispose();
            WmbusPacketizer = null;
        }

        /// <summary>
        /// config must be non-null, because its Tls value is read before any check. The method
        /// either returns true or throws; it never returns false.
        /// </summary>
        public async Task<bool> Connect(MqttConfiguration config)
        {
            Logger.Info("Connecting: " + config?.ToString());

            // A new random client id is used on every connect. Together with the clean session,
            // this means the broker keeps no state between connections.
            var clientId = Guid.NewGuid().ToString();

            var tlsOptions = new MqttClientTlsOptions();
            // Set in every case; it is SslProtocols.None when TLS is DISABLED or the value is
            // unrecognised.
            tlsOptions.SslProtocol = GetSslProtocolFromMqttConfiguration(config.Tls);

            MqttClientOptions mqttClientOptions;

            if (config.Tls != MqttConfigurationTls.DISABLED)
            {
                Logger.Info("Setup TLS options for " + config.Tls.ToString());

                tlsOptions.UseTls = true;


                X509Certificate2 pfxCertificate = null;
                // With TLS on but no PFX file, the library's default certificate handling applies.
                if (!string.IsNullOrEmpty(config.CertificatePfxFile))
                {
                    Logger.Info("Found PFX certificate file: " + config.CertificatePfxFile);
                    try
                    {
                        pfxCertificate = new X509Certificate2(config.CertificatePfxFile, config.CertificatePfxPassword);

                        // The PFX certificate is offered as the client certificate for every
                        // request.
                        tlsOptions.CertificateSelectionHandler = args => pfxCertificate;

                        // The server certificate is accepted only when the TLS stack reports no
                        // policy errors at all.
                        tlsOptions.CertificateValidationHandler = args => args.SslPolicyErrors == SslPolicyErrors.None;

                        tlsOptions.IgnoreCertificateChainErrors = false;
                        tlsOptions.IgnoreCertificateRevocationErrors = false;
                        tlsOptions.AllowUntrustedCertificates = false;
                    }
                    catch (Exception ex)
                    {
                        // Wraps load failures (bad path, wrong password) so that the caller sees
                        // which step failed.
                        throw new Exception("Failed setting up / parsing PFX certificate: " + ex.Message, ex);
                    }
                }
            }
            else
            {
                tlsOptions.UseTls = false;
            }


            mqttClientOptions = new MqttClientOptionsBuilder()
                .WithClientId(clientId)
                .WithTcpServer(config.Host, config.Port, AddressFamily.Unspecified)
                .WithTlsOptions(tlsOptions)
                .WithCredentials(config.Username, config.Password)
                .WithCleanSession(true)
                .WithKeepAlivePeriod(TimeSpan.FromSeconds(120))
                .Build();


            Client = new MqttFactory().CreateMqttClient();
            // Hooked before connecting so that a drop during or right after the handshake still
            // clears the state.
            Client.DisconnectedAsync += Client_DisconnectedAsync;
            await Client.ConnectAsync(mqttClientOptions);

            if (Client.IsConnected)
            {
                Logger.Info("Great success using config: " + config?.ToString());

                // Starts with an empty list, so the following resubscribe has nothing to
                // unsubscribe.
                SubscribedTopics = new List<MqttTopicFilter>();

                await ResubscribeToConfigurationTopics(config);

                // Attached only after subscribing, because Configuration is set inside
                // ResubscribeToConfigurationTopics. Messages that arrive before that point are not
                // handled.
                Client.ApplicationMessageReceivedAsync += Client_ApplicationMessageReceivedAsync;

                Connected = true;
            }
            else
            {
                Connected = false;

                throw new Exception(Resources.Mqtt.FailedConnectingToMqttServer);
            }

            return Connected;
        }

        private SslProtocols GetSslProtocolFromMqttConfiguration(MqttConfigurationTls mqttConfigurationTls)
        {
            switch (mqttConfigurationTls)
            {
                case MqttConfigurationTls.TLS1_0: return SslProtocols.Tls;
                case MqttConfigurationTls.TLS1_1: return SslProtocols.Tls11;
                case MqttConfigurationTls.TLS1_2: return SslProtocols.Tls12;
                case MqttConfigurationTls.TLS1_3: return (SslProtocols)12288;
                default: return SslProtocols.None;
            }
        }

        /// <summary>
        /// Clears both the connected flag and Configuration. GetConnectedIdentificationNumber and
        /// PublishConfigPacket then return null or skip until a reconnect.
        /// </summary>
        private async Task Client_DisconnectedAsync(MqttClientDisconnectedEventArgs arg)
        {
            Logger.Info("Client DisconnectedAsync, reason: " + arg.ReasonString);

            await Task.Yield();
            Configuration = null;

            Connected = false;
        }

        /// <summary>
        /// Requires a connected Client and a SubscribedTopics list created by Connect. It returns
        /// true when every subscribe completes. For example, a configuration with only DATA and
        /// RESPONSE topics ends with two filters, both using configuration.QoS.
        /// </summary>
        public async Task<bool> ResubscribeToConfigurationTopics(MqttConfiguration configuration)
        {
            Logger.Info("ResubscribeToConfigurationTopics...");

            if (SubscribedTopics?.Count > 0)
            {
                // Topics are copied out before unsubscribing, and the list is cleared only after
                // all unsubscribes are done.
                string[] oldTopics = SubscribedTopics.Select(x => x.Topic).ToArray();

                Logger.Info(string.Format("Unsubscribe {0} from old topics...", oldTopics.Length));
                foreach (string topicString in oldTopics)
                {
                    await Client.UnsubscribeAsync(topicString);

                    Logger.Info("- " + topicString);
                }

                SubscribedTopics.Clear();
            }

            List<MqttTopicFilter> topics = new List<MqttTopicFilter>();

            // The CONFIG topic is not subscribed, because it is used only for outgoing publishes.
            if (configuration.HasTopic(MqttConfigurationTopicType.DATA))
            {
                topics.Add(new MqttTopicFilterBuilder().WithTopic(configuration.GetTopic(MqttConfigurationTopicType.DATA)).WithQualityOfServiceLevel(ConvertConfigPropertyToLib(configuration.QoS)).Build());
            }

            if (configuration.HasTopic(MqttConfigurationTopicType.RESPONSE))
            {
                topics.Add(new MqttTopicFilterBuilder().WithTopic(configuration.GetTopic(MqttConfigurationTopicType.RESPONSE)).WithQualityOfServiceLevel(ConvertConfigPropertyToLib(configuration.QoS)).Build());
            }

            if (configuration.HasTopic(MqttConfigurationTopicType.INDICATION))
            {
                topics.Add(new MqttTopicFilterBuilder().WithTopic(configuration.GetTopic(MqttConfigurationTopicType.INDICATION)).WithQualityOfServiceLevel(ConvertConfigPropertyToLib(configuration.QoS)).Build());
            }

            MqttTopicFilter[] newTopics = topics.ToArray();

            Logger.Info(string.Format("Sub to {0} new topics...", newTopics.Length));
            foreach (MqttTopicFilter newTopic in newTopics)
            {
                await Client.SubscribeAsync(newTopic);

                Logger.Info("- " + newTopic.Topic);
            }

            // Set only after every subscribe has succeeded. If a subscribe throws, the previous
            // Configuration stays in place while SubscribedTopics has already been cleared.
            Configuration = configuration;
            SubscribedTopics.AddRange(topics);

            return true;
        }

        public async Task<bool> Disconnect()
        {
            Logger.Info("Disconnecting...");
            // Returns true only when the client was connected and DisconnectAsync succeeded. A
            // failure is logged and reported as false.
            if (Client.IsConnected)
            {
                try
                {
                    await Client.DisconnectAsync();

                    Configuration = null;
                    Connected = false;

                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Warn("Failed disconnecting", ex);
                }
            }

            return false;
        }

        public string GetConnectedIdentificationNumber()
        {
            // Returns null when disconnected, or when Configuration has been cleared by a
            // disconnect.
            if (Connected && Configuration != null)
            {
                return Configuration.IdentificationNumber;
            }

            return null;
        }

        private async Task Client_ApplicationMessageReceivedAsync(MqttApplicationMessageReceivedEventArgs arg)
        {
            MqttConfigurationTopicType topicType;
            // GetTopicType maps the incoming topic back to its configured role. Unknown topics,
            // and any message received while no configuration is set, are only logged.
            if (Configuration != null && Configuration.GetTopicType(arg.ApplicationMessage.Topic, out topicType))
            {
                // Copies the payload into a standalone array before it is passed to the
                // packetizers.
                byte[] receivedPacketBytes = arg.ApplicationMessage.PayloadSegment.ToArray();

                switch (topicType)
                {
                    case MqttConfigurationTopicType.DATA:
                        {
                            ProcessReceivedDataTopicPacket(receivedPacketBytes);
                            break;
                        }
                    case MqttConfigurationTopicType.INDICATION:
                        {
                            ProcessReceivedIndicationTopicPacket(receivedPacketBytes);
                            break;
                        }
                    case MqttConfigurationTopicType.RESPONSE:
                        {
                            ProcessReceivedResponseTopicPacket(receivedPacketBytes);
                            break;
                        }
                    default:
                        {
                            Logger.Info("Ignored (irrelavant topic)");
                            break;
                        }
                }
            }
            else
            {
                Logger.Info("Ignored message, no config or no topic support");
            }

            await Task.Yield();
        }

        /// <summary>
        /// DATA and INDICATION payloads take the same path through the M-Bus packetizer. Only the
        /// INDICATION path tolerates a null packetizer.
        /// </summary>
        private void ProcessReceivedDataTopicPacket(byte[] packetBytes)
        {
            MbusPacketizer.ProcessReceivedData(packetBytes);
        }

        private void ProcessReceivedIndicationTopicPacket(byte[] packetBytes)
        {
            MbusPacketizer?.ProcessReceivedData(packetBytes);
        }

        private void ProcessReceivedResponseTopicPacket(byte[] packetBytes)
        {
            Logger.Info("Received response packet: " + ByteHelper.ByteArrayToHexString(packetBytes, 0, "0x", " ", "[", "]"));

            // RESPONSE payloads skip the M-Bus layer and are parsed as wireless M-Bus right away.
            WmbusPacketizer.ProcessPacket(packetBytes);
        }

        private void MbusPacketizer_OnReceivedPacketEvent(object sender, MbusPacketizerReceivedPacketEventArgs e)
        {
            // Waits here, so concurrent packets queue until the previous one, including its
            // wireless wait of up to one second, has finished.
            ProcessingReceiveMbusPacket.WaitOne();

            try
            {
                // A C-field of 0x47 is routed to the ACC-NR handler; every other C-field is
                // treated as a data packet.
                if (e.CField == 0x47)
                {
                    ProcessReceivedMbusAccNrPacket(sender, e);
                }
                else
                {
                    ProcessReceivedMbusDataPacket(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so Release below still runs and later
                // packets are not blocked.
                Logger.Warn("Failed processing recevied MBUS packet: " + ex.Message, ex);
            }

            ProcessingReceiveMbusPacket.Release();
        }

        private void ProcessReceivedMbusAccNrPacket(object sender, MbusPacketizerReceivedPacketEventArgs e)
        {
            // Only a long transport header carries the identity fields. A short header throws, and
            // the caller logs that exception.
            if (e.TransportHeader is Mbus.Models.MbusLongTransportHeader longHeader)
            {
                OnDeviceConnected?.Invoke(this, new EnapiMqttDeviceConnectedEventArgs()
                {
                    IdentificationNumber = longHeader.IdentificationNumber,
                    ManufacturerCode = longHeader.ManufacturerCode,
                    DeviceType = longHeader.DeviceType,
                    Version = longHeader.Version
                });
            }
            else
            {
                throw new Exception("ACC-NR packet without long header NOT supported");
            }
        }

        private void EnapiPacketizer_OnReceivedPacketEvent(object sender, EnapiPacketizerReceivedPacketEventArgs e)
        {
            // Command bytes that don't map to the enum give null and are ignored, as are all
            // commands other than QUERY_OBJECTS_RESPONSE.
            EnapiBaseCommand? command = e.Command.TryGetCommandByteAsEnum<EnapiBaseCommand>();
            if (command != null)
            {
                if (command.Value == EnapiBaseCommand.QUERY_OBJECTS_RESPONSE)
                {
                    ProcessReceivedEnapiDataPacket(sender, e);
                }
            }
        }

        private void EnapiPacketizer_OnReceivedResponseVersionEvent(object sender, EnapiPacketizerReceivedResponseVersionEventArgs e)
        {
            // The stored version is used later when building query payloads and when passing
            // responses to the ENAPI packetizer.
            Version = e.Version;
        }

        private void ProcessReceivedEnapiDataPacket(object sender, EnapiPacketizerReceivedPacketEventArgs e)
        {
            // Feeds the ENAPI packet back into the wireless packetizer at an offset equal to the
            // header length minus the length-field length.
            WmbusPacketizer.ProcessPacket(e.PacketBytes, e.Command.HeaderLength - e.Command.LengthFieldLength);
        }

        private void ProcessReceivedMbusDataPacket(object sender, MbusPacketizerReceivedPacketEventArgs e)
        {
            // All optional bridge and repeater records are looked up in this one parsed
            // collection. Any record that is missing leaves its default: null RSSI,
            // DateTime.MinValue, null ids.
            Mbus.Models.Datarecords.MbusDatarecordCollection dataRecords = MbusHelper.ExtractAllDataRecords(e.PayloadBytes);

            int? bridgeRssi = null;
            DateTime bridgeRssiDateTime = DateTime.MinValue;
            string bridgeIdNo = null;
            EnapiDataExtraRoutingHeader routingHeader = null;
            Mbus.Models.MbusLinkHeader linkHeader = null;

            Mbus.Models.MbusTransportHeader transportHeader = e.TransportHeader;
            byte[] payloadBytes = e.PayloadBytes;
            byte[] packetBytes = e.PacketBytes;

            Mbus.Models.Datarecords.MbusRssiDatarecord rssiDataRecord = dataRecords.TryFindRecord<Mbus.Models.Datarecords.MbusRssiDatarecord>();
            if (rssiDataRecord != null)
            {
                int rssi = rssiDataRecord.Rssi;
                Logger.Info("Extracted Bridge RSSI from datarecord: " + rssi);

                bridgeRssi = rssi;
            }

            Mbus.Models.Datarecords.MbusDateTimeFormatIDatarecord dateTimeDataRecord = dataRecords.TryFindRecord<Mbus.Models.Datarecords.MbusDateTimeFormatIDatarecord>();
            if (dateTimeDataRecord != null)
            {
                DateTime dataTime = dateTimeDataRecord.DateTime;
                Logger.Info("Extracted bridge received Date/Time from datarecord: " + dataTime);

                bridgeRssiDateTime = dataTime;
            }

            Mbus.Models.Datarecords.MbusFabricationNumberDatarecord fabricationNoDataRecord = dataRecords.TryFindRecord<Mbus.Models.Datarecords.MbusFabricationNumberDatarecord>();
            if (fabricationNoDataRecord != null)
            {
                string fNo = fabricationNoDataRecord.FabricationNumber;
                Logger.Info("Extracted Bridge IdNo: " + fNo);

                bridgeIdNo = fNo;
            }

            // Relative RSSI and the repeater fabrication number share one routing header. It is
            // created by whichever record is found first and stays null if neither is present.
            Mbus.Models.Datarecords.MbusRelativeRssiDatarecord relativeRssiDataRecord = dataRecords.TryFindRecord<Mbus.Models.Datarecords.MbusRelativeRssiDatarecord>(0, 1);
            if (relativeRssiDataRecord != null)
            {
                byte rssi = relativeRssiDataRecord.Rssi;
                Logger.Info("Extracted Repeater relative RSSI from datarecord: " + rssi);

                if (routingHeader == null)
                {
                    routingHeader = new EnapiDataExtraRoutingHeader();
                }
                routingHeader.RelativeRssi = rssi;
            }

            // The same record type as the bridge id, but looked up with the arguments (0, 1).
            Mbus.Models.Datarecords.MbusFabricationNumberDatarecord repeaterIdNoDataRecord = dataRecords.TryFindRecord<Mbus.Models.Datarecords.MbusFabricationNumberDatarecord>(0, 1);
            if (repeaterIdNoDataRecord != null)
            {
                string fNo = repeaterIdNoDataRecord.FabricationNumber;
                Logger.Info("Extracted Repeater IdNo: " + fNo);

                if (routingHeader == null)
                {
                    routingHeader = new EnapiDataExtraRoutingHeader();
                }

                routingHeader.FromAddress = fNo;
            }

            //Embedded WMBUS!
            Mbus.Models.Datarecords.MbusWmbusDataContainerDatarecord wmbusDataRecord = dataRecords.TryFindRecord<Mbus.Models.Datarecords.MbusWmbusDataContainerDatarecord>();
            if (wmbusDataRecord != null)
            {
                // From here on, the packet bytes reported are the container bytes, even if
                // decoding times out.
                packetBytes = wmbusDataRecord.WmbusDataContainer;

                // Clears the last result and the signal first, so that a stale packet from earlier
                // processing cannot be taken as this one's.
                ReceivedWmbusDataPacketEventArgs = null;
                ReceivedWmbusDataPacketAutoResetEvent.Reset();
                WmbusPacketizer.ProcessPacket(wmbusDataRecord.WmbusDataContainer);
                // Waits up to 1000 ms for WmbusPacketizer_OnReceivedPacketEvent. On timeout, the
                // outer transport header and payload are kept and linkHeader stays null.
                if (ReceivedWmbusDataPacketAutoResetEvent.WaitOne(TimeSpan.FromMilliseconds(1000)))
                {
                    if (ReceivedWmbusDataPacketEventArgs != null)
                    {
                        linkHeader = ReceivedWmbusDataPacketEventArgs.LinkHeader;
                        transportHeader = ReceivedWmbusDataPacketEventArgs.TransportHeader;
                        payloadBytes = ReceivedWmbusDataPacketEventArgs.PayloadBytes;
                    }
                }
                else
                {
                    Logger.Warn("Awaiting WMBUS packet processing timed out");
                }
            }
            else
            {
                if (transportHeader is Mbus.Models.MbusLongTransportHeader longTransportHeader)
                {
                    // Without a container, the link header is derived from the long transport
                    // header, the full packet length and the C-field. A short header leaves
                    // linkHeader null.
                    linkHeader = MbusHelper.DecodeLinkHeader(longTransportHeader, Convert.ToUInt32(packetBytes.Length), e.CField);
                }
            }

            FireReceivedDataEvent(new EnapiMqttCommunicatorReceivedDataEventArgs()
            {
                Received = bridgeRssiDateTime,
                BridgerIdentificationNumber = bridgeIdNo,
                LinkHeader = linkHeader,
                TransportHeader = transportHeader,
                PacketBytes = packetBytes,
                PayloadBytes = payloadBytes,
                RoutingHeader = routingHeader,
                RSSI = bridgeRssi
            });
        }

        private void WmbusPacketizer_OnReceivedPacketEvent(object sender, WmbusPacketizerReceivedPacketEventArgs e)
        {
            // The result is stored before Set, so that the waiting data-packet path reads this
            // packet's arguments.
            ReceivedWmbusDataPacketEventArgs = e;
            ReceivedWmbusDataPacketAutoResetEvent.Set();

            // The same decoded packet is also handed to the ENAPI packetizer along with the
            // current Version. Its QUERY_OBJECTS_RESPONSE event leads back into
            // ProcessReceivedEnapiDataPacket.
            EnapiPacketizer.ProcessQueryObjectsPayloadResponse(Version, e.LinkHeader.IdentificationNumber, e.PayloadBytes, e.PacketBytes);
        }

        protected override byte[] GenerateQueryDataObjectsPacket(Enapi.QueryObjects.AbstractEnapiQueryObject[] queryObjects)
        {
            // IdentificationNumber comes from the base class and must pass the M-Bus validity
            // check before any bytes are built.
            if (!MbusHelper.IsValidIdentificationNumber(IdentificationNumber))
            {
                throw new Exception("Invalid Identification number");
            }

            // The ENAPI query payload is built first, then wrapped into a wireless M-Bus packet
            // together with the base class's EncryptionKeyBytes.
            byte[] enapiPayload = EnapiPacketizer.GenerateQueryObjectsPayload(Version, IdentificationNumber, queryObjects);

            byte[] wmbusPacket = WmbusPacketizer.GenerateSendUserDataPacket(IdentificationNumber, enapiPayload, EncryptionKeyBytes);

            return wmbusPacket;
        }

        protected async override Task<bool> SendQueryDataObjectsPacket(byte[] packetBytes)
        {
            // Returns true whenever the publish step completes, including when it only logged and
            // skipped.
            await PublishConfigPacket(packetBytes);
            return true;
        }

        private async Task PublishConfigPacket(byte[] configPacketBytes)
        {
            string toTopic = Configuration?.GetTopic(MqttConfigurationTopicType.CONFIG);

            // Publishing needs a configuration with a CONFIG topic and a non-empty packet. After a
            // disconnect has cleared Configuration, the packet is dropped with a warning.
            if (toTopic != null && configPacketBytes != null && configPacketBytes.Length > 0)
            {
                Logger.Info("Sending config packet as MQTT payload: " + ByteHelper.ByteArrayToHexString(configPacketBytes, 0, "0x", " ", "[", "]"));
                Logger.Info("Publish on topic: " + toTopic);

                await Client.PublishAsync(new MqttApplicationMessageBuilder().WithTopic(toTopic).WithPayload(configPacketBytes).WithQualityOfServiceLevel(ConvertConfigPropertyToLib(Configuration.QoS)).Build());
            }
            else
            {
                Logger.Warn("Ignored publish -- missing config");
            }
        }

        public override string ToString()
        {
            // Always starts with the resource prefix, followed by either the configuration text or
            // the not-available text.
            string text = string.Format("{0} ", Resources.Mqtt.MqttWithConfig);
            if (Configuration != null)
            {
                text += Configuration.ToString();
            }
            else
            {
                text += Resources.Mqtt.NotAvailable;
            }
            return text;
        }

        private MqttQualityOfServiceLevel ConvertConfigPropertyToLib(MqttConfigurationQoS configQoS)
        {
            switch (configQoS)
            {
                case MqttConfigurationQoS.AtMostOnce: return MqttQualityOfServiceLevel.AtMostOnce;
                case MqttConfigurationQoS.AtLeastOnce: return MqttQualityOfServiceLevel.AtLeastOnce;
                case MqttConfigurationQoS.ExactlyOnce: return MqttQualityOfServiceLevel.ExactlyOnce;
                // Any QoS value outside the three cases throws, which makes both subscribing and
                // publishing fail.
                default: throw new Exception("Unknown QoS!");
            }
        }
    }
}
