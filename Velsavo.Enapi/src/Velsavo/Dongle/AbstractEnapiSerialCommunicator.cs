/*
 * Drives an ENAPI device over a serial transport. Bytes from EnapiSerialProtocol go to
 * EnapiPacketizer, and each parsed packet comes back through
 * EnapiPacketizer_OnReceivedPacketEvent. There it either wakes a pending AwaitAck or goes to
 * query-object response processing. Connect has to succeed before queries are built, because it
 * stores the Version that GenerateQueryDataObjectsPacket and response parsing both read. The
 * ACK/NACK fields are shared between the receive handler and AwaitAck, which waits on them.
 */
using log4net;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;
using Velsavo.Helpers;
using Velsavo.Serial;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Velsavo.Dongle
{
    public abstract class AbstractEnapiSerialCommunicator : AbstractEnapiCommunicator
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AbstractEnapiSerialCommunicator));

        public event EventHandler<EnapiSerialCommunicatorConnectedEventArgs> OnConnected;

        public EnapiSerialProtocol Protocol { get; private set; }

        public AbstractSerialTransport Transport { get; private set; }

        public SerialConfiguration SerialConfig { get; protected set; }

        public EnapiVersion Version { get; protected set; }

        /// <summary>
        /// Both receive handlers are subscribed here once, so the whole receive path is in place
        /// before Connect opens any port.
        /// </summary>
        public AbstractEnapiSerialCommunicator(AbstractSerialTransport transport) : base()
        {
            Transport = transport;
            Protocol = new EnapiSerialProtocol(transport);

            Protocol.OnReceivedDataEvent += Protocol_OnReceivedDataEvent;
            EnapiPacketizer.OnReceivedPacketEvent += EnapiPacketizer_OnReceivedPacketEvent;
        }

        public override void Dispose()
        {
            base.Dispose();
            // Runs after base disposal and drops every OnConnected subscriber.
            this.OnConnected = null;
        }

        /// <summary>
        /// config must be non-null, since PortName is read directly; only the log line tolerates
        /// null. A port counts as connected only if Protocol.Connect succeeds and IsAvailable
        /// answers within 1000 ms. If neither path sets Connected, the method throws rather than
        /// returning false.
        /// </summary>
        public virtual async Task<bool> Connect(SerialConfiguration config)
        {
            Logger.Info("Connecting... " + config?.ToString());

            if (config.PortName.Equals(SerialConfiguration.AUTO_DETECT))
            {
                Logger.Info("Auto-detecting... ");

                var portnames = await Transport.GetAllPortNames();

                Logger.Info("Found " + portnames.Length + " available serial ports");

                // Each candidate name is written into config, so after a failed scan config keeps
                // the last port tried. The loop stops at the first port that connects and answers.
                // When Protocol.Connect returns false, the loop just moves to the next name.
                foreach (var portname in portnames)
                {
                    Logger.Info("Attempting port: " + portname);
                    config.PortName = portname;

                    try
                    {
                        if(await Protocol.Connect(config))
                        {
                            bool available = await IsAvailable(1_000);
                            if(available)
                            {
                                this.Connected = true;
                                this.SerialConfig = config;
                                break;
                            } else
                            {
                                // Throwing sends a port that opened but did not answer to the
                                // catch below, which closes it before the next attempt.
                                throw new Exception("Port NOT available");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("Failed opening port", ex);
                        // Cleanup runs only when the protocol reports an open connection, so a
                        // port that failed to open is not disconnected.
                        if(Protocol.Connected)
                        {
                            Logger.Info("Auto-disconnect/cleanup protocol");
                            await Protocol.Disconnect();
                        }
                    }
                }
            }
            else
            {
                Logger.Info("Attempt to connect to specified config... ");

                try
                {
                    if(await Protocol.Connect(config))
                    {
                        bool available = await IsAvailable(1_000);
                        if(available)
                        {
                            this.SerialConfig = config;
                            this.Connected = true;
                        } else
                        {
                            throw new Exception("Port NOT available");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warn("Failed opening port", ex);
                    if(Protocol.Connected)
                    {
                        Logger.Info("Auto-disconnect/cleanup protocol");
                        await Protocol.Disconnect();
                    }
                }
            }

            if(this.Connected)
            {
                Logger.Info("Great success using config: " + config?.ToString());

                // Version is read once a port is confirmed and before OnConnected fires, so
                // handlers and later query packets see it.
                var version = await GetVersion();
                this.Version = version;

                OnConnected?.Invoke(this, new EnapiSerialCommunicatorConnectedEventArgs()
                {
                    Configuration = config
                });
            }
            else
            {
                Logger.Error("Failed finding any serial port to work with...");
                throw new Exception("Failed finding port");
            }

            return this.Connected;
        }

        /// <summary>
        /// Closes the transport directly. If cleanup throws, the method returns false and leaves
        /// Connected and SerialConfig unchanged.
        /// </summary>
        public virtual async Task<bool> Disconnect()
        {
            Logger.Info("Disconnecting...");

            try
            {
                await Transport.CleanupTransport();
                this.SerialConfig = null;
                this.Connected = false;
                return true;
            }
            catch (Exception ex)
            { 
                Logger.Warn("Failed closing port", ex);
            }

            return false;
        }

        protected override byte[] GenerateQueryDataObjectsPacket(AbstractEnapiQueryObject[] queryObjects)
        {
            return EnapiPacketizer.GenerateQueryObjectsPayload(this.Version, queryObjects);
        }

        /// <summary>
        /// Always returns true. Any exception from Query propagates to the caller instead.
        /// </summary>
        protected override async Task<bool> SendQueryDataObjectsPacket(byte[] packetBytes)
        {
            await Protocol.Query(packetBytes);

            return true;
        }

        private void Protocol_OnReceivedDataEvent(object sender, EnapiSerialProtocolReceivedDataEventArgs e)
        {
            EnapiPacketizer.ProcessReceivedPacket(e.DataBytes);
        }

        /// <summary>
        /// The AutoResetEvent releases one waiter per Set and then resets itself. AwaitingAckNack
        /// decides whether ACK/NACK packets are taken by AwaitAck at all.
        /// </summary>
        private readonly AutoResetEvent AckNackResponseReceived = new AutoResetEvent(false);
        private bool AwaitingAckNack = false;
        private EnapiBaseCommand? AckNackResponseCommand = null;

        private void EnapiPacketizer_OnReceivedPacketEvent(object sender, EnapiPacketizerReceivedPacketEventArgs e)
        {
            var commandByte = e.Command.TryGetCommandByteAsEnum<EnapiBaseCommand>();

            // Packets with an unrecognised command byte (null) are treated like any non-DATA
            // command. ENAPI_DATA packets stop here.
            if (commandByte == null || commandByte != EnapiBaseCommand.ENAPI_DATA)
            {
                ProcessReceivedNonDataPacket(e);
            }
        }

        /// <summary>
        /// An ACK or NACK is consumed only while AwaitAck is waiting. Otherwise it goes to
        /// query-object response processing along with every other command.
        /// </summary>
        private void ProcessReceivedNonDataPacket(EnapiPacketizerReceivedPacketEventArgs e)
        {
            bool receivedAckOrNackMatchingExpectation = false;
            var commandByte = e.Command.TryGetCommandByteAsEnum<EnapiBaseCommand>();
            if(commandByte != null && AwaitingAckNack)
            {
                switch(commandByte.Value)
                {
                    case EnapiBaseCommand.ENAPI_ACK:
                    case EnapiBaseCommand.ENAPI_NACK:
                        {
                            // The command is stored before Set, so the waiter reads it only after
                            // it wakes.
                            AckNackResponseCommand = commandByte.Value;
                            AckNackResponseReceived.Set();
                            receivedAckOrNackMatchingExpectation = true;
                        }
                        break;
                }
            }

            if(!receivedAckOrNackMatchingExpectation)
            {
                EnapiPacketizer.ProcessQueryObjectsPayloadResponse(this.Version, e.PacketBytes, e.PacketBytes);
            }
        }

        /// <summary>
        /// Returns true only when an ACK arrives within timeoutMillis (1000 ms by default). A NACK
        /// or a timeout gives false.
        /// </summary>
        public async Task<bool> AwaitAck(uint timeoutMillis = 1_000)
        {
            // Reset drops any signal left from an earlier ACK or NACK; it comes before the flag is
            // set, so an answer that arrives once the flag is set is kept for the wait.
            AckNackResponseReceived.Reset();

            AwaitingAckNack = true;

            bool receivedAck = false;

            // Yielding hands the Task back to the caller before the blocking WaitOne starts.
            await Task.Yield();

            bool waitTimedout = !AckNackResponseReceived.WaitOne(TimeSpan.FromMilliseconds(timeoutMillis));

            if (waitTimedout)
            {
                Logger.Warn("Awaiting dongle ACK timedout");
            }
            else
            {
                if (AckNackResponseCommand != null && AckNackResponseCommand.Value == EnapiBaseCommand.ENAPI_ACK)
                {
                    receivedAck = true;
                }
            }

            // Clearing both fields makes a late ACK or NACK fall through to payload processing
            // instead of satisfying a later wait.
            AwaitingAckNack = false;
            AckNackResponseCommand = null;
            return receivedAck;
        }
    }
}
