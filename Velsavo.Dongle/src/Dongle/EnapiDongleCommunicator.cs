/*
 * Drives a dongle reached over a serial port, both for queries to the dongle itself and, when
 * IdentificationNumber is set, for queries it relays to a remote device by wM-Bus radio. Connect
 * opens the port through the base class, then reads the dongle's UART output mode and switches it
 * if needed. That mode later decides how the trailing bytes of each received telegram are read.
 * Outgoing packets are built in GenerateQueryDataObjectsPacket and sent by
 * SendQueryDataObjectsPacket, which retries radio packets until they are acknowledged. Incoming
 * data packets arrive through the packetizer's events: replies to queries go back to the
 * packetizer, and other telegrams are raised as received data with signal details attached.
 */
using System;
using System.Threading.Tasks;
using Velsavo.Dongle.Resources;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;
using Velsavo.Serial;
using log4net;

namespace Velsavo.Dongle
{

    public class EnapiDongleConnectedEventArgs : EventArgs 
    {
        public SerialConfiguration Configuration { get; set; }
    }
    
    public class EnapiDongleCommunicator : AbstractEnapiSerialCommunicator
    {
        private static readonly ILog Logger
         = LogManager.GetLogger(typeof(EnapiDongleCommunicator));

        /// <summary>
        /// Used both as the wait for each acknowledgement and as the timeout for the UART mode
        /// queries made during Connect.
        /// </summary>
        private const int QUERY_AWAIT_ACK_TIMEOUT_MILLIS = 1000;
        private const int QUERY_RETRY_DELAY_MILLIS = 500;

        public event EventHandler<EnapiDongleConnectedEventArgs>                OnConnectedEvent;


        /// <summary>
        /// Decides where the trailer of each received data packet starts and how many of its final
        /// bytes hold signal details.
        /// </summary>
        public EnapiUartOutputMode                                          UartOutputMode                 { get; private set; }

        /// <summary>
        /// Wraps queries to a remote device in the wM-Bus packet that the dongle sends by radio.
        /// </summary>
        private readonly WmbusPacketizer                                    WmbusPacketizer             = new WmbusPacketizer();

        /// <summary>
        /// The version the remote device last answered: its payloads are built and read with it,
        /// while the dongle's own queries keep Version.
        /// </summary>
        private EnapiVersion                                                RemoteVersion;

        public EnapiDongleCommunicator(AbstractSerialTransport transport) : base(transport)
        {
            this.EnapiPacketizer.OnReceivedPacketEvent += EnapiPacketizer_OnReceivedDataPacketEvent;
            this.EnapiPacketizer.OnReceivedResponseVersionEvent += EnapiPacketizer_OnReceivedResponseVersionEvent;

            this.NbrOfRetries = 20;
            this.TimeoutMillis = QUERY_AWAIT_ACK_TIMEOUT_MILLIS;  
        }

        public override async Task<bool> Connect(SerialConfiguration config)
        {

            Logger.Info($"Connecting... {config}");

            // A failure in base.Connect is only logged; the Connected check below decides whether
            // to throw.
            try
            {
                await base.Connect(config);
            }
            catch (Exception ex) {
                Logger.Warn("Failed opening port", ex);
            }

            if(Connected) 
            {
                Logger.Info($"Great success using config: {config}");

                // This value stays if the get query throws. If the get succeeds and the set then
                // throws, the mode read from the dongle stays instead.
                this.UartOutputMode = EnapiUartOutputMode.MbusUartMode;  // start out assuming v1.1 format
                try {
                    UartOutputMode = await this.GetUartOutputMode(QUERY_AWAIT_ACK_TIMEOUT_MILLIS);
                    Logger.Info($"Successfully extracted UART output mode ({UartOutputMode})");

                    if(UartOutputMode != EnapiUartOutputMode.ExtendedOutput) {
                        Logger.Info("Try to set/change UART output mode!");

                        // Takes whatever mode SetUartOutputMode returns, which need not be
                        // ExtendedOutput.
                        UartOutputMode = await this.SetUartOutputMode(EnapiUartOutputMode.ExtendedOutput, QUERY_AWAIT_ACK_TIMEOUT_MILLIS);
                    }
                } catch( Exception ex) {
                    Logger.Error($"Failed get/set dongle UART output mode -- assuming it's the old mode ({UartOutputMode})", ex);
                }

                // Raised after every successful open, whether or not the mode negotiation above
                // succeeded.
                this.OnConnectedEvent?.Invoke(this, new EnapiDongleConnectedEventArgs {
                    Configuration = config
                });
            }
            else {
                Logger.Error("Failed finding any dongle to work with...");

                // Because failure throws here, the method returns true whenever it returns.
                throw new Exception(Resources.Dongle.FailedFindingDongleOnPorts);

            }


            return Connected;
        }

        public override void Dispose()
        {
            base.Dispose();
            this.OnConnectedEvent = null;
        }

        /// <summary>
        /// Availability is one version query: the retries set in the constructor are for radio
        /// queries and would keep each silent port busy for 20 seconds.
        /// </summary>
        public override async Task<bool> IsAvailable(int timeout)
        {
            int nbrOfRetries = this.NbrOfRetries;
            this.NbrOfRetries = 0;
            // The finally restores the saved count even when the probe throws, so a failed probe
            // cannot leave later queries with zero retries.
            try {
                return await base.IsAvailable(timeout);
            } finally {
                this.NbrOfRetries = nbrOfRetries;
            }
        }

        /// <summary>
        /// Queries to the dongle itself (no IdentificationNumber) go as they are; queries to a
        /// remote device are wrapped in the wM-Bus packet that the dongle sends by radio.
        /// </summary>
        protected override byte[] GenerateQueryDataObjectsPacket(AbstractEnapiQueryObject[] queryObjects)
        {
            if (String.IsNullOrEmpty(this.IdentificationNumber))
            {
                return base.GenerateQueryDataObjectsPacket(queryObjects);
            }

            // RemoteVersion is null until the remote device has answered a version query, so
            // payloads fall back to the dongle's Version until then. The same key bytes go to both
            // the wM-Bus and the raw M-Bus packet generators.
            byte[] payloadBytes = this.EnapiPacketizer.GenerateQueryObjectsPayload(this.RemoteVersion ?? this.Version, this.IdentificationNumber, queryObjects);
            byte[] keyBytes = this.EncryptionKeyBytes;

            byte[] dataPacket = this.EnapiPacketizer.GenerateRawMbusDataPacket(this.WmbusPacketizer.GenerateSendUserDataPacket(this.IdentificationNumber, payloadBytes, keyBytes), keyBytes); 

            return dataPacket;
        }

        /// <summary>
        /// Sends one packet; raw wM-Bus packets (sent on by radio) must be acknowledged and are
        /// retried, anything else is sent once.
        /// </summary>
        protected override async Task<bool> SendQueryDataObjectsPacket(byte[] enapiPacketBytes)
        {
            // A null or empty packet sends nothing and returns true.
            if (enapiPacketBytes != null && enapiPacketBytes.Length > 0)
            {
                // The first byte of the generated packet is its command; only RAW_MBUS needs an
                // acknowledgement.
                EnapiBaseCommand command = (EnapiBaseCommand)enapiPacketBytes[0];
                bool awaitAck = false;
                if(command == EnapiBaseCommand.RAW_MBUS) {
                    awaitAck = true;
                }

                bool successful = false;
                // Five attempts in all. Each failed attempt costs the 1000 ms acknowledgement
                // wait, plus a 500 ms pause before the next. A device that never answers therefore
                // takes about 5×1000 + 4×500 = 7000 ms before the exception.
                int nbrOfRetries=5;
                do {
                    // Query throws for packets over 200 bytes, and that exception leaves this loop
                    // without a retry.
                    await this.Protocol.Query(enapiPacketBytes);

                    if(!awaitAck) {
                        successful = true;
                        break;
                    }

                    
                    successful = await this.AwaitAck(QUERY_AWAIT_ACK_TIMEOUT_MILLIS);

                    if(!successful) 
                    {
                        --nbrOfRetries;

                        Logger.Warn($"We failed, and there's {nbrOfRetries} reties left...");

                        if(nbrOfRetries > 0) {
                            Logger.Info($"Wait a while and then let's try again!");
                            System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(QUERY_RETRY_DELAY_MILLIS));
                        } else {
                            Logger.Info($"No more attempts left -- we failed");
                            break;
                        }
                    }

                } while(!successful);

                // Can only be false here when awaitAck was set, since a send without
                // acknowledgement always breaks out with success.
                if(!successful) {
                    throw new Exception(Resources.Dongle.FailedQueryingDongle);
            }
            }

            // Success returns true and failure throws, so false is never returned.
            return true;
        }

        /// <summary>
        /// A version answered while a remote device is addressed is that device's version.
        /// </summary>
        private void EnapiPacketizer_OnReceivedResponseVersionEvent(object sender, EnapiPacketizerReceivedResponseVersionEventArgs e)
        {
            if (!String.IsNullOrEmpty(this.IdentificationNumber))
            {
                this.RemoteVersion = e.Version;
            }
        }

        /// <summary>
        /// Passes a reply to our query to the packetizer; any other data packet gets the trailing
        /// bytes after the frame, whose layout depends on UartOutputMode, read and raised as data.
        /// </summary>
        private void EnapiPacketizer_OnReceivedDataPacketEvent(object sender, Enapi.EnapiPacketizerReceivedPacketEventArgs e)
        {
            // Only data packets carry a received telegram; the base class handles the others.
            if (e.Command.TryGetCommandByteAsEnum<EnapiBaseCommand>() != EnapiBaseCommand.ENAPI_DATA)
            {
                return;
            }

            var packetBytes = e.PacketBytes;
            // The telegram starts at the packet's length byte, which stands in for its L-field.
            var linkHeader = MbusHelper.DecodeLinkHeader(packetBytes, 1);
            // If no transport header is decoded, the payload starts right after the link header.
            var transportHeader = MbusHelper.DecodeTransportHeader(packetBytes, 1 + linkHeader.HeaderSize);
            // The payload runs from after both headers to the packet length; the trailer follows.
            var payloadOffset = 1 + linkHeader.HeaderSize + (transportHeader?.HeaderSize ?? 0);
            // Example: a 10-byte link header, no transport header and PacketLength 30 give
            // payloadOffset 11 and a 19-byte payload copied from index 11. A PacketLength at or
            // below the offset gives an empty payload.
            var payloadBytes = new byte[Math.Max(0, (int)linkHeader.PacketLength - (int)payloadOffset)];
            System.Array.Copy(packetBytes, payloadOffset, payloadBytes, 0, payloadBytes.Length);

            // True means the packetizer took the payload as a reply to a query, so no
            // received-data event is raised for it.
            if (this.EnapiPacketizer.ProcessQueryObjectsPayloadResponse(this.RemoteVersion ?? this.Version, linkHeader.IdentificationNumber, payloadBytes, packetBytes))
            {
                return;
            }
            
            // extract extra bytes following packet bytes
            int extraStartIndex = 0;
            // With Mbus or Wave output the trailer starts one byte earlier than with extended
            // output; PacketLength 30 puts it at index 29 or 30 respectively. An unknown mode
            // leaves the index at 0, and then no event is raised at all.
            switch(UartOutputMode) {
                case EnapiUartOutputMode.MbusUartMode:
                case EnapiUartOutputMode.WaveUartMode:
                    extraStartIndex = (int)linkHeader.PacketLength - 1;
                    break;
                case EnapiUartOutputMode.ExtendedOutput:
                    extraStartIndex = (int)linkHeader.PacketLength;
                    break;
                default:
                    Logger.Warn($"UNEXPECTED UART OUTPUT FORMAT: {UartOutputMode}");
                    break;
            }

            if(extraStartIndex > 0)
            {
                byte[] extraBytes = null;
                // If the packet ends at or before the start index, extraBytes stays null and the
                // event is raised with no signal details.
                int nbrExtraBytes = packetBytes.Length - extraStartIndex;
                if(nbrExtraBytes > 0) {
                    extraBytes = new byte[nbrExtraBytes];
                    System.Array.Copy(packetBytes, extraStartIndex, extraBytes, 0, nbrExtraBytes);
                }

                int? rssi = null;
                EnapiMbusModeOutputType? mbusMode = null;
                EnapiMbusFrameOutputFormat? frameFormat = null;
                int? freqError = null;
                EnapiDataExtraRoutingHeader dataRoutingHeader = null;

                if(extraBytes != null && extraBytes.Length > 0) {
                    Logger.Info($"Found {extraBytes.Length} extraBytes");
                    int removeIndex = 0;
                    
                    switch(UartOutputMode) {
                        case EnapiUartOutputMode.MbusUartMode:
                        case EnapiUartOutputMode.WaveUartMode:
                            // The RSSI is the third byte from the end, read as signed, so 0xC4
                            // gives -60; the last two bytes are not read.
                            if(extraBytes.Length >= 3) {
                                rssi = Convert.ToInt32((sbyte)extraBytes[extraBytes.Length - 3]);
                                removeIndex = 3;
                            } else {
                                Logger.Warn("Not enough extra bytes!");
                            }
                            break;
                        case EnapiUartOutputMode.ExtendedOutput:
                            // The last six bytes hold signed RSSI, M-Bus mode, frame format and
                            // signed frequency error, in that order; the final two bytes are not
                            // read.
                            if(extraBytes.Length >= 6) {
                                rssi = Convert.ToInt32((sbyte)extraBytes[extraBytes.Length - 6]);
                                mbusMode = (EnapiMbusModeOutputType)extraBytes[extraBytes.Length - 6 + 1];
                                frameFormat = (EnapiMbusFrameOutputFormat)extraBytes[extraBytes.Length - 6 + 2];
                                freqError = Convert.ToInt32((sbyte)extraBytes[extraBytes.Length - 6 + 3]);
                                // The raw signed value is scaled and rounded to the nearest
                                // integer: a raw 0xFE (-2) gives -3173.828125, stored as -3174.
                                freqError = Convert.ToInt32(freqError * 1586.9140625);
                                removeIndex = 6;
                            } else {
                                Logger.Warn("Not enough extra bytes!");
                            }
                            break;
                        default:
                            Logger.Warn("FAILED parsing data from extra-bytes due to unknown UART output mode");
                            break;
                    }
                    
                    Logger.Info($"Extracted RSSI: {rssi}");
                    Logger.Info($"Extracted MBUS mode: {mbusMode}");
                    Logger.Info($"Extracted MBUS frame format: {frameFormat}");
                    Logger.Info($"Extracted Freq. error: {freqError}");

                    



                    // When the trailer was too short, removeIndex stays 0 and every trailer byte
                    // is passed on to the routing-header decoder.
                    if(removeIndex > 0) {
                        // Cut out the signal quality bytes and the mbus data routing header from the extra info bytes
                        System.Array.Resize(ref extraBytes, extraBytes.Length - removeIndex);
                    }

                    // Example: ten trailer bytes in extended mode leave four after the resize,
                    // decoded as the routing header from offset 0. Exactly six leave none, and
                    // RoutingHeader stays null.
                    if(extraBytes.Length > 0)
                    {
                        dataRoutingHeader = EnapiHelper.DecodeDataExtraRoutingHeader(extraBytes, 0);
                        Logger.Info($"Extracted data routing header: {dataRoutingHeader}");
                    }
                }

                // Received is the local time at which the packet is processed here.
                this.FireReceivedDataEvent(
                    new EnapiCommunicatorReceivedDataEventArgs 
                    {
                        Received            = DateTime.Now,
                        LinkHeader          = linkHeader,
                        TransportHeader     = transportHeader,
                        PacketBytes         = packetBytes,
                        PayloadBytes        = payloadBytes,
                        RSSI                = rssi,
                        MbusMode            = mbusMode,
                        FrameFormat         = frameFormat,
                        FrequencyError      = freqError,
                        RoutingHeader       = dataRoutingHeader
                    }
                );
            }
        }

        public override string ToString()
        {
            // A missing configuration or version is shown with the NotAvailable resource text
            // instead of being left blank.
            string str = String.Format("{0} ", Resources.Dongle.DongleWithConfig);
            
            if(this.SerialConfig != null) {
                str += $"{this.SerialConfig}";
            } else {
                str += $"{Resources.Dongle.NotAvailable}";
            }
            
            str += $", {Resources.Dongle.Version}: ";
            
            if(this.Version != null) {
                str += $"{this.Version}";
            } else {
                str += $"{Resources.Dongle.NotAvailable}";
            }

            
            return str;
        }

        
    }
}
