// Small stand-in for the MQTTnet 4.x client (see README, Stand-ins): only the members Velsavo.Mqtt
// uses. This file: the client itself, a plain MQTT 3.1.1 client over TcpClient and SslStream
// (CONNECT, SUBSCRIBE, UNSUBSCRIBE, PUBLISH QoS 0/1/2 both ways, PINGREQ keep-alive, DISCONNECT).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Client;
using MQTTnet.Packets;
using MQTTnet.Protocol;

namespace MQTTnet
{
    public sealed class MqttFactory
    {
        public IMqttClient CreateMqttClient()
        {
            return new MqttClient();
        }
    }
}

namespace MQTTnet.Client
{
    public interface IMqttClient : IDisposable
    {
        /// <summary>Raised once when a connected client loses or closes its connection.</summary>
        event Func<MqttClientDisconnectedEventArgs, Task> DisconnectedAsync;
        /// <summary>Raised for each received PUBLISH, one at a time; QoS 1/2 are acknowledged after the handlers return.</summary>
        event Func<MqttApplicationMessageReceivedEventArgs, Task> ApplicationMessageReceivedAsync;

        bool IsConnected { get; }

        /// <summary>Throws when the connection, the TLS handshake or the CONNACK fails.</summary>
        Task ConnectAsync(MqttClientOptions options, CancellationToken cancellationToken = default);
        Task DisconnectAsync();
        Task SubscribeAsync(MqttTopicFilter topicFilter, CancellationToken cancellationToken = default);
        Task UnsubscribeAsync(string topic, CancellationToken cancellationToken = default);
        Task PublishAsync(MqttApplicationMessage applicationMessage, CancellationToken cancellationToken = default);
    }

    public sealed class MqttClient : IMqttClient
    {
        private const int Connect = 1, ConnAck = 2, Publish = 3, PubAck = 4, PubRec = 5, PubRel = 6, PubComp = 7,
            Subscribe = 8, SubAck = 9, Unsubscribe = 10, UnsubAck = 11, PingReq = 12, PingResp = 13, Disconnect = 14;

        public event Func<MqttClientDisconnectedEventArgs, Task> DisconnectedAsync;
        public event Func<MqttApplicationMessageReceivedEventArgs, Task> ApplicationMessageReceivedAsync;

        private readonly SemaphoreSlim writeLock = new SemaphoreSlim(1, 1);
        private readonly ConcurrentDictionary<ushort, TaskCompletionSource<byte[]>> pendingAcks = new ConcurrentDictionary<ushort, TaskCompletionSource<byte[]>>();
        private readonly ConcurrentQueue<Tuple<MqttApplicationMessage, ushort>> inbox = new ConcurrentQueue<Tuple<MqttApplicationMessage, ushort>>();
        private readonly SemaphoreSlim inboxSignal = new SemaphoreSlim(0);

        private MqttClientOptions options;
        private TcpClient tcpClient;
        private Stream stream;
        /// <summary>One per connection; cleared by whoever closes that connection first.</summary>
        private CancellationTokenSource connection;
        private TaskCompletionSource<byte[]> connAck;
        private volatile bool connected;
        private int packetId;
        private int lastSentTick, lastReceivedTick;

        public bool IsConnected => connected;

        /// <summary>
        /// The cancellation token is never read in this stub, nor in SubscribeAsync,
        /// UnsubscribeAsync or PublishAsync, unlike MQTTnet, which stops the operation when the
        /// token is cancelled.
        /// </summary>
        public async Task ConnectAsync(MqttClientOptions options, CancellationToken cancellationToken = default)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            if (connection != null) throw new InvalidOperationException("The MQTT client is already connected.");

            this.options = options;
            var cts = new CancellationTokenSource();
            connAck = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            try
            {
                tcpClient = await OpenTcpClientAsync(options).ConfigureAwait(false);
                stream = tcpClient.GetStream();
                MqttClientTlsOptions tls = options.TlsOptions;
                if (tls != null && tls.UseTls)
                {
                    var sslStream = new SslStream(stream, false, ValidateServerCertificate, SelectClientCertificate);
                    stream = sslStream;
                    await WithTimeout(sslStream.AuthenticateAsClientAsync(options.Host, new X509CertificateCollection(), tls.SslProtocol, !tls.IgnoreCertificateRevocationErrors), "TLS handshake").ConfigureAwait(false);
                }

                connection = cts;
                lastReceivedTick = Environment.TickCount;
                Task.Run(() => ReadLoopAsync(cts));
                await SendAsync(BuildConnectPacket(options)).ConfigureAwait(false);

                byte[] ack = await WithTimeout(connAck.Task, "CONNACK").ConfigureAwait(false);
                if (ack.Length < 2 || ack[1] != 0)
                {
                    // A refused connection gives a plain Exception in this stub, unlike MQTTnet,
                    // which throws MqttConnectingFailedException carrying the connect result.
                    throw new Exception("Connecting with the MQTT server failed (" + DescribeConnAckCode(ack.Length < 2 ? -1 : ack[1]) + ").");
                }
            }
            catch (Exception ex)
            {
                await CloseAsync(cts, ex.Message, ex).ConfigureAwait(false);
                // Also covers the failures before the connection was registered.
                try { stream?.Dispose(); tcpClient?.Close(); } catch { }
                throw;
            }

            connected = true;
            Task.Run(() => KeepAliveLoopAsync(cts));
            Task.Run(() => DispatchLoopAsync(cts));
        }

        public async Task DisconnectAsync()
        {
            CancellationTokenSource cts = connection;
            // Taken over first, so the read loop seeing the server hang up does not report it instead.
            if (cts == null || Interlocked.CompareExchange(ref connection, null, cts) != cts) return;
            try
            {
                await WriteAsync(new byte[] { Disconnect << 4, 0 }).ConfigureAwait(false);
            }
            finally
            {
                await TeardownAsync(cts, "Client disconnected", null).ConfigureAwait(false);
            }
        }

        public async Task SubscribeAsync(MqttTopicFilter topicFilter, CancellationToken cancellationToken = default)
        {
            if (topicFilter == null) throw new ArgumentNullException(nameof(topicFilter));
            ushort id = NextPacketId();
            byte[] body = Concat(UInt16(id), Utf8(topicFilter.Topic), new[] { (byte)topicFilter.QualityOfServiceLevel });
            // The SUBACK return code (granted QoS or 0x80 failure) is not reported, as with the real client's unchecked result.
            await SendAndAwaitAckAsync(Packet(Subscribe << 4 | 2, body), id).ConfigureAwait(false);
        }

        public async Task UnsubscribeAsync(string topic, CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrEmpty(topic)) throw new ArgumentNullException(nameof(topic));
            ushort id = NextPacketId();
            await SendAndAwaitAckAsync(Packet(Unsubscribe << 4 | 2, Concat(UInt16(id), Utf8(topic))), id).ConfigureAwait(false);
        }

        public async Task PublishAsync(MqttApplicationMessage applicationMessage, CancellationToken cancellationToken = default)
        {
            if (applicationMessage == null) throw new ArgumentNullException(nameof(applicationMessage));
            int qos = (int)applicationMessage.QualityOfServiceLevel;
            if (qos < 0 || qos > 2) throw new ArgumentOutOfRangeException(nameof(applicationMessage), "Invalid QoS level.");

            ArraySegment<byte> payload = applicationMessage.PayloadSegment;
            byte[] payloadBytes = new byte[payload.Count];
            if (payload.Count > 0) Buffer.BlockCopy(payload.Array, payload.Offset, payloadBytes, 0, payload.Count);

            if (qos == 0)
            {
                await SendAsync(Packet(Publish << 4, Concat(Utf8(applicationMessage.Topic), payloadBytes))).ConfigureAwait(false);
                return;
            }

            ushort id = NextPacketId();
            byte[] packet = Packet(Publish << 4 | qos << 1, Concat(Utf8(applicationMessage.Topic), UInt16(id), payloadBytes));
            await SendAndAwaitAckAsync(packet, id).ConfigureAwait(false);               // PUBACK or PUBREC
            if (qos == 2)
            {
                await SendAndAwaitAckAsync(Packet(PubRel << 4 | 2, UInt16(id)), id).ConfigureAwait(false); // PUBCOMP
            }
        }

        public void Dispose()
        {
            CancellationTokenSource cts = connection;
            if (cts != null) Task.Run(() => CloseAsync(cts, "Client disposed", null)).Wait();
        }

        private async Task<TcpClient> OpenTcpClientAsync(MqttClientOptions options)
        {
            IPAddress address;
            IPAddress[] addresses = IPAddress.TryParse(options.Host, out address)
                ? new[] { address }
                : await Dns.GetHostAddressesAsync(options.Host).ConfigureAwait(false);
            if (options.AddressFamily != AddressFamily.Unspecified)
            {
                addresses = addresses.Where(a => a.AddressFamily == options.AddressFamily).ToArray();
            }

            Exception lastError = new SocketException((int)SocketError.HostNotFound);
            foreach (IPAddress candidate in addresses)
            {
                var client = new TcpClient(candidate.AddressFamily) { NoDelay = true };
                try
                {
                    await WithTimeout(client.ConnectAsync(candidate, options.Port), "TCP connect to " + candidate).ConfigureAwait(false);
                    return client;
                }
                catch (Exception ex)
                {
                    client.Close();
                    lastError = ex;
                }
            }
            throw lastError;
        }

        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            MqttClientTlsOptions tls = options.TlsOptions;
            if (tls.CertificateValidationHandler != null)
            {
                return tls.CertificateValidationHandler(new MqttClientCertificateValidationEventArgs(certificate, chain, errors));
            }

            if ((errors & SslPolicyErrors.RemoteCertificateChainErrors) != 0 && chain != null)
            {
                bool allIgnored = chain.ChainStatus.All(s => s.Status == X509ChainStatusFlags.NoError
                    || tls.IgnoreCertificateChainErrors
                    || (tls.AllowUntrustedCertificates && (s.Status == X509ChainStatusFlags.UntrustedRoot || s.Status == X509ChainStatusFlags.PartialChain))
                    || (tls.IgnoreCertificateRevocationErrors && (s.Status == X509ChainStatusFlags.RevocationStatusUnknown || s.Status == X509ChainStatusFlags.OfflineRevocation)));
                if (allIgnored) errors &= ~SslPolicyErrors.RemoteCertificateChainErrors;
            }
            return errors == SslPolicyErrors.None;
        }

        private X509Certificate SelectClientCertificate(object sender, string targetHost, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            Func<MqttClientCertificateSelectionEventArgs, X509Certificate> handler = options.TlsOptions.CertificateSelectionHandler;
            if (handler != null)
            {
                return handler(new MqttClientCertificateSelectionEventArgs(targetHost, localCertificates, remoteCertificate, acceptableIssuers));
            }
            return localCertificates != null && localCertificates.Count > 0 ? localCertificates[0] : null;
        }

        private static byte[] BuildConnectPacket(MqttClientOptions options)
        {
            bool hasUsername = !string.IsNullOrEmpty(options.Username);
            bool hasPassword = hasUsername && options.Password != null;
            int flags = (options.CleanSession ? 0x02 : 0) | (hasUsername ? 0x80 : 0) | (hasPassword ? 0x40 : 0);
            int keepAlive = (int)Math.Min(ushort.MaxValue, Math.Max(0, options.KeepAlivePeriod.TotalSeconds));

            byte[] body = Concat(Utf8("MQTT"), new byte[] { 4, (byte)flags }, UInt16(keepAlive), Utf8(options.ClientId ?? string.Empty),
                hasUsername ? Utf8(options.Username) : new byte[0],
                hasPassword ? Utf8(options.Password) : new byte[0]);
            return Packet(Connect << 4, body);
        }

        private static string DescribeConnAckCode(int code)
        {
            switch (code)
            {
                case 1: return "unacceptable protocol version";
                case 2: return "client identifier rejected";
                case 3: return "server unavailable";
                case 4: return "bad user name or password";
                case 5: return "not authorized";
                default: return "return code " + code;
            }
        }

        private async Task ReadLoopAsync(CancellationTokenSource cts)
        {
            Stream input = stream;
            string reason = "The MQTT server closed the connection";
            Exception error = null;
            try
            {
                var header = new byte[1];
                while (!cts.IsCancellationRequested && await ReadExactAsync(input, header, 1).ConfigureAwait(false))
                {
                    int length = 0, multiplier = 1;
                    var lengthByte = new byte[1];
                    do
                    {
                        if (!await ReadExactAsync(input, lengthByte, 1).ConfigureAwait(false)) throw new EndOfStreamException(reason);
                        length += (lengthByte[0] & 0x7F) * multiplier;
                        multiplier *= 128;
                        if (multiplier > 128 * 128 * 128 * 128) throw new InvalidDataException("Malformed MQTT remaining length.");
                    }
                    while ((lengthByte[0] & 0x80) != 0);

                    var body = new byte[length];
                    if (length > 0 && !await ReadExactAsync(input, body, length).ConfigureAwait(false)) throw new EndOfStreamException(reason);
                    lastReceivedTick = Environment.TickCount;
                    await HandlePacketAsync(header[0], body).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                error = ex;
                reason = ex.Message;
            }
            await CloseAsync(cts, reason, error).ConfigureAwait(false);
        }

        private async Task HandlePacketAsync(byte header, byte[] body)
        {
            int type = header >> 4;
            switch (type)
            {
                case ConnAck:
                    connAck.TrySetResult(body);
                    break;
                case Publish:
                    {
                        int qos = (header >> 1) & 3;
                        int topicLength = body[0] << 8 | body[1];
                        int position = 2 + topicLength;
                        ushort id = 0;
                        if (qos > 0)
                        {
                            id = (ushort)(body[position] << 8 | body[position + 1]);
                            position += 2;
                        }
                        var message = new MqttApplicationMessage
                        {
                            Topic = Encoding.UTF8.GetString(body, 2, topicLength),
                            QualityOfServiceLevel = (MqttQualityOfServiceLevel)qos,
                            PayloadSegment = new ArraySegment<byte>(body, position, body.Length - position)
                        };
                        inbox.Enqueue(Tuple.Create(message, id));
                        inboxSignal.Release();
                        break;
                    }
                case PubRel:
                    await SendAsync(Packet(PubComp << 4, new[] { body[0], body[1] })).ConfigureAwait(false);
                    break;
                case PubAck:
                case PubRec:
                case PubComp:
                case SubAck:
                case UnsubAck:
                    {
                        TaskCompletionSource<byte[]> pending;
                        if (pendingAcks.TryRemove((ushort)(body[0] << 8 | body[1]), out pending)) pending.TrySetResult(body);
                        break;
                    }
                case PingResp:
                    break;
                default:
                    throw new InvalidDataException("Unexpected MQTT packet type " + type + ".");
            }
        }

        /// <summary>Hands received messages to the handlers one at a time, off the read loop, so a handler that waits does not stop acknowledgements.</summary>
        private async Task DispatchLoopAsync(CancellationTokenSource cts)
        {
            try
            {
                while (true)
                {
                    await inboxSignal.WaitAsync(cts.Token).ConfigureAwait(false);
                    Tuple<MqttApplicationMessage, ushort> item;
                    if (!inbox.TryDequeue(out item)) continue;

                    Func<MqttApplicationMessageReceivedEventArgs, Task> handlers = ApplicationMessageReceivedAsync;
                    if (handlers != null)
                    {
                        foreach (Func<MqttApplicationMessageReceivedEventArgs, Task> handler in handlers.GetInvocationList())
                        {
                            try { await handler(new MqttApplicationMessageReceivedEventArgs(item.Item1)).ConfigureAwait(false); }
                            catch (Exception) { /* a failing handler must not stop the client */ }
                        }
                    }

                    MqttQualityOfServiceLevel qos = item.Item1.QualityOfServiceLevel;
                    if (qos != MqttQualityOfServiceLevel.AtMostOnce)
                    {
                        int ackType = qos == MqttQualityOfServiceLevel.AtLeastOnce ? PubAck : PubRec;
                        await SendAsync(Packet(ackType << 4, UInt16(item.Item2))).ConfigureAwait(false);
                    }
                }
            }
            catch (Exception)
            {
                // Cancelled or the connection is gone; the read loop reports the disconnect.
            }
        }

        private async Task KeepAliveLoopAsync(CancellationTokenSource cts)
        {
            int periodMs = (int)Math.Min(int.MaxValue / 2, options.KeepAlivePeriod.TotalMilliseconds);
            if (periodMs <= 0) return;
            try
            {
                while (!cts.IsCancellationRequested)
                {
                    await Task.Delay(Math.Max(100, periodMs / 4), cts.Token).ConfigureAwait(false);
                    if (unchecked(Environment.TickCount - lastReceivedTick) > periodMs * 3 / 2)
                    {
                        await CloseAsync(cts, "No answer from the MQTT server within the keep-alive period", new TimeoutException()).ConfigureAwait(false);
                        return;
                    }
                    if (unchecked(Environment.TickCount - lastSentTick) >= periodMs / 2)
                    {
                        await SendAsync(new byte[] { PingReq << 4, 0 }).ConfigureAwait(false);
                    }
                }
            }
            catch (Exception)
            {
                // Cancelled or the connection is gone; the read loop reports the disconnect.
            }
        }

        /// <summary>Closes the given connection once: fails waiting calls and raises DisconnectedAsync if it had been connected.</summary>
        private async Task CloseAsync(CancellationTokenSource cts, string reason, Exception error)
        {
            if (Interlocked.CompareExchange(ref connection, null, cts) != cts) return;
            await TeardownAsync(cts, reason, error).ConfigureAwait(false);
        }

        private async Task TeardownAsync(CancellationTokenSource cts, string reason, Exception error)
        {
            bool wasConnected = connected;
            connected = false;
            cts.Cancel();
            try { stream?.Dispose(); } catch { }
            try { tcpClient?.Close(); } catch { }

            var failure = new IOException("The MQTT connection was closed: " + reason, error);
            connAck?.TrySetException(failure);
            foreach (ushort id in pendingAcks.Keys.ToArray())
            {
                TaskCompletionSource<byte[]> pending;
                if (pendingAcks.TryRemove(id, out pending)) pending.TrySetException(failure);
            }
            Tuple<MqttApplicationMessage, ushort> dropped;
            while (inbox.TryDequeue(out dropped)) { }

            Func<MqttClientDisconnectedEventArgs, Task> handlers = DisconnectedAsync;
            if (wasConnected && handlers != null)
            {
                var args = new MqttClientDisconnectedEventArgs(reason, error);
                foreach (Func<MqttClientDisconnectedEventArgs, Task> handler in handlers.GetInvocationList())
                {
                    try { await handler(args).ConfigureAwait(false); } catch (Exception) { }
                }
            }
        }

        private async Task SendAndAwaitAckAsync(byte[] packet, ushort id)
        {
            var pending = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            pendingAcks[id] = pending;
            try
            {
                await SendAsync(packet).ConfigureAwait(false);
                await WithTimeout(pending.Task, "acknowledgement of packet " + id).ConfigureAwait(false);
            }
            finally
            {
                pendingAcks.TryRemove(id, out pending);
            }
        }

        private async Task SendAsync(byte[] packet)
        {
            if (connection == null) throw new InvalidOperationException("The MQTT client is not connected.");
            await WriteAsync(packet).ConfigureAwait(false);
        }

        private async Task WriteAsync(byte[] packet)
        {
            Stream output = stream;
            await writeLock.WaitAsync().ConfigureAwait(false);
            try
            {
                await output.WriteAsync(packet, 0, packet.Length).ConfigureAwait(false);
                await output.FlushAsync().ConfigureAwait(false);
                lastSentTick = Environment.TickCount;
            }
            finally
            {
                writeLock.Release();
            }
        }

        private async Task WithTimeout(Task task, string what)
        {
            if (await Task.WhenAny(task, Task.Delay(options.Timeout)).ConfigureAwait(false) != task)
            {
                throw new TimeoutException("Timed out waiting for " + what + ".");
            }
            await task.ConfigureAwait(false);
        }

        private async Task<T> WithTimeout<T>(Task<T> task, string what)
        {
            await WithTimeout((Task)task, what).ConfigureAwait(false);
            return task.Result;
        }

        private static async Task<bool> ReadExactAsync(Stream input, byte[] buffer, int count)
        {
            int offset = 0;
            while (offset < count)
            {
                int read = await input.ReadAsync(buffer, offset, count - offset).ConfigureAwait(false);
                if (read <= 0) return false;
                offset += read;
            }
            return true;
        }

        private ushort NextPacketId()
        {
            int id;
            do { id = Interlocked.Increment(ref packetId) & 0xFFFF; } while (id == 0);
            return (ushort)id;
        }

        private static byte[] Packet(int header, byte[] body)
        {
            var packet = new MemoryStream(body.Length + 5);
            packet.WriteByte((byte)header);
            int length = body.Length;
            do
            {
                int digit = length % 128;
                length /= 128;
                packet.WriteByte((byte)(length > 0 ? digit | 0x80 : digit));
            }
            while (length > 0);
            packet.Write(body, 0, body.Length);
            return packet.ToArray();
        }

        private static byte[] Utf8(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
            return Concat(UInt16(bytes.Length), bytes);
        }

        private static byte[] UInt16(int value)
        {
            return new[] { (byte)(value >> 8), (byte)value };
        }

        private static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }
    }
}
