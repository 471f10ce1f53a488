using System;
using System.Threading.Tasks;
using Velsavo.Dongle.Resources;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;
using Velsavo.Serial;
using log4net;

namespace Velsavo.Dongle
{

    public class EnapiDongleConnectedEventArgs : EventArgs 
    {
        public SerialConfiguration Configuration { get; set; }
    }
    
    /// <summary>
    /// Finds the receiver on a serial port, sets its UART output mode, retries acknowledged
    /// commands and turns received packets into data events carrying signal details.
    /// </summary>
    public class EnapiDongleCommunicator : AbstractEnapiCommunicator
    {
        private static readonly ILog Logger
         = LogManager.GetLogger(typeof(EnapiDongleCommunicator));

        private const int QUERY_AWAIT_ACK_TIMEOUT_MILLIS = 1000;
        private const int QUERY_RETRY_DELAY_MILLIS = 500;

        public event EventHandler<EnapiDongleConnectedEventArgs>                OnConnectedEvent;


        internal DongleProtocol                                             Protocol                    { get; private set; }
        private AbstractSerialTransport                                     Transport                   { get; set; }
        private SerialConfiguration                                         SerialConfig                { get; set; }
        public EnapiVersion                                                 DongleVersion               { get; set; }
        public EnapiUartOutputMode                                          UartOutputMode                 { get; private set; }
        
        public Boolean                                                      Connected                   { get; private set; }

        public EnapiDongleCommunicator(AbstractSerialTransport transport)
        {
            this.Transport = transport;
            
            this.Protocol = new DongleProtocol(transport);      
            this.Protocol.OnReceivedDataEvent += Protocol_OnReceivedDataEvent;

            this.EnapiPacketizer.OnReceivedDataPacketEvent += EnapiPacketizer_OnReceivedDataPacketEvent;

            Connected = false;

            // Protocol packets arrive via Protocol, then EnapiPacketizer, then
            // EnapiPacketizer_OnReceivedDataPacketEvent.
            this.NbrOfRetries = 20;
            this.TimeoutMillis = QUERY_AWAIT_ACK_TIMEOUT_MILLIS;  
        }

        /// <summary>
        /// Connects to the given port or, with AUTO_DETECT, probes each port in turn; throws when
        /// no receiver answers, so false is never returned.
        /// </summary>
        public async Task<bool> Connect(SerialConfiguration config)
        {

            Logger.Info($"Connecting... {config}");

            if (config.PortName.Equals(SerialConfiguration.AUTO_DETECT))
            {
                Logger.Info("Auto-detecting... ");

                var availableComPorts = await Transport.GetAllPortNames();
                
                Logger.Info($"Found {availableComPorts.Length} available serial ports");

                
                foreach (string portName in availableComPorts)
                {
                    Logger.Info($"Attempting port: {portName}");
                    // The caller's config object is overwritten with each tried port; after
                    // success it holds the working port name.
                    config.PortName = portName;  

                    try {

                        if (await Protocol.Connect(config))
                        {
                            // An open port is not enough: the receiver must answer within the ack
                            // timeout, otherwise the port is closed and the next one is tried.
                            if(await this.IsAvailable(QUERY_AWAIT_ACK_TIMEOUT_MILLIS)) {
                                Connected = true;
                                SerialConfig = config;

                                break;
                            } else {
                                throw new Exception("Port NOT available");
                            }
                        }
                        
                    }
                    catch (Exception ex) {
                        Logger.Warn("Failed opening port", ex);

                        // Only close the protocol if it was opened, because the exception may come
                        // from opening itself.
                        if(Protocol.Connected)
                        {
                            Logger.Info("Auto-disconnect/cleanup protocol");
                            await Protocol.Disconnect();
                        }

                    }
                }

            } else {
                
                Logger.Info("Attempt to connect to specified config... ");
                try
                {

                    if (await Protocol.Connect(config))
                    {
                        if(await this.IsAvailable(QUERY_AWAIT_ACK_TIMEOUT_MILLIS)) {
                            SerialConfig = config;

                            Connected = true;
                        }  else {
                            throw new Exception("Port NOT available");
                        }

                    }
                    
                }
                catch (Exception ex) {
                    Logger.Warn("Failed opening port", ex);

                    if(Protocol.Connected)
                    {
                        Logger.Info("Auto-disconnect/cleanup protocol");
                        await Protocol.Disconnect();
                    }

                }
            }

            if(Connected) 
            {
                Logger.Info($"Great success using config: {config}");
                this.DongleVersion = await this.GetVersion(QUERY_AWAIT_ACK_TIMEOUT_MILLIS);

                // Starting value kept if reading the mode fails, so packet parsing still has a
                // known layout.
                this.UartOutputMode = EnapiUartOutputMode.UartMode;  // start out assuming v1.1 format
                try {
                    UartOutputMode = await this.GetUartOutputMode(QUERY_AWAIT_ACK_TIMEOUT_MILLIS);
                    Logger.Info($"Successfully extracted UART output mode ({UartOutputMode})");

                    // Extended output is requested because it also carries radio mode, frame
                    // format and frequency error.
                    if(UartOutputMode != EnapiUartOutputMode.ExtendedOutput) {
                        Logger.Info("Try to set/change UART output mode!");

                        UartOutputMode = await this.SetUartOutputMode(EnapiUartOutputMode.ExtendedOutput, QUERY_AWAIT_ACK_TIMEOUT_MILLIS);
                    }
                } catch( Exception ex) {
                    Logger.Error($"Failed get/set dongle UART output mode -- assuming it's the old mode ({UartOutputMode})", ex);
                }

                this.OnConnectedEvent?.Invoke(this, new EnapiDongleConnectedEventArgs {
                    Configuration = config
                });
            }
            else {
                Logger.Error("Failed finding any dongle to work with...");

                throw new Exception(Resources.Dongle.FailedFindingDongleOnPorts);

            }


            return Connected;
        }

        public async Task<Boolean> Disconnect()
        {
            Logger.Info("Disconnecting...");
            try
            {
                await Transport.CleanupTransport();

                Connected = false;
                SerialConfig = null;

                return true;

            }
            catch (Exception ex)
            {
                Logger.Warn("Failed closing port", ex);

            }

            return false;
        }
        
        public override void Dispose()
        {
            this.OnConnectedEvent = null;
        }

        protected override async Task SendQueryDataObjects(string identificationNumber, byte[] payloadBytes,  byte[] keyBytes = null)
        {
            byte[] dataPacket = this.EnapiPacketizer.GenerateRawMbusDataPacket(identificationNumber, payloadBytes, keyBytes); 

            await SendEnapiPacket(dataPacket);
        }

        /// <summary>
        /// Sends one packet; meter read commands must be acknowledged and are retried, anything
        /// else is sent once.
        /// </summary>
        protected override async Task SendEnapiPacket(byte[] enapiPacketBytes)
        {
            if (enapiPacketBytes != null && enapiPacketBytes.Length > 0)
            {
                // The first packet byte is the command code; null or empty packets are silently
                // ignored.
                EnapiCommand command = (EnapiCommand)enapiPacketBytes[0];
                bool awaitAck = false;
                if(command == EnapiCommand.ReadWmbusMeter || command == EnapiCommand.ReadWmbusMeterBySerialNumber) {
                    awaitAck = true;
                }

                bool successful = false;
                // Local limit of 5 attempts, separate from NbrOfRetries set in the constructor:
                // one send plus up to four resends with a delay between, then throws.
                int nbrOfRetries=5;
                do {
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
                            // Thread.Sleep blocks the calling thread during the delay instead of
                            // yielding as Task.Delay would.
                            System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(QUERY_RETRY_DELAY_MILLIS));
                        } else {
                            Logger.Info($"No more attempts left -- we failed");
                            break;
                        }
                    }

                } while(!successful);

                if(!successful) {
                    throw new Exception(Resources.Dongle.FailedQueryingDongle);
            }
            }
            
        }

        /// <summary>
        /// Passes the packet to the packetizer, then reads the trailing bytes after the frame,
        /// whose layout depends on UartOutputMode, and raises the data event.
        /// </summary>
        private void EnapiPacketizer_OnReceivedDataPacketEvent(object sender, Enapi.EnapiPacketizerReceivedDataPacketEventArgs e)
        {
            var packetBytes = e.PacketBytes;
            var linkHeader = e.LinkHeader;
            var transportHeader = e.TransportHeader;
            var payloadBytes = e.PayloadBytes;

            this.EnapiPacketizer.ProcessQueryObjectPayloadResponse(linkHeader, transportHeader, payloadBytes, packetBytes);
            
            // extract extra bytes following packet bytes
            int extraStartIndex = 0;
            switch(UartOutputMode) {
                case EnapiUartOutputMode.MbusUartMode:
                case EnapiUartOutputMode.WaveUartMode:
                    // In the older modes the trailer starts one byte earlier than in extended
                    // mode.
                    extraStartIndex = linkHeader.PacketLength - 1;
                    break;
                case EnapiUartOutputMode.ExtendedOutput:
                    extraStartIndex = linkHeader.PacketLength;
                    break;
                default:
                    Logger.Warn($"UNEXPECTED UART OUTPUT FORMAT: {UartOutputMode}");
                    break;
            }

            // With an unknown mode the offset stays 0 and no data event is raised for this packet.
            if(extraStartIndex > 0)
            {
                byte[] extraBytes = null;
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
                            // Older modes end with 3 bytes: RSSI first, read as a signed byte so
                            // 0xB0 gives -80.
                            if(extraBytes.Length >= 3) {
                                rssi = Convert.ToInt32((sbyte)extraBytes[extraBytes.Length - 3]);
                                removeIndex = 3;
                            } else {
                                Logger.Warn("Not enough extra bytes!");
                            }
                            break;
                        case EnapiUartOutputMode.ExtendedOutput:
                            // Extended mode ends with 6 bytes: RSSI, radio mode, frame format,
                            // frequency error, then two more bytes not decoded here.
                            if(extraBytes.Length >= 6) {
                                rssi = Convert.ToInt32((sbyte)extraBytes[extraBytes.Length - 6]);
                                mbusMode = (EnapiMbusModeOutputType)extraBytes[extraBytes.Length - 6 + 1];
                                frameFormat = (EnapiMbusFrameOutputFormat)extraBytes[extraBytes.Length - 6 + 2];
                                freqError = Convert.ToInt32((sbyte)extraBytes[extraBytes.Length - 6 + 3]);
                                // Signed raw error scaled per step, e.g. raw -2 gives
                                // -3173.828125, rounded to -3174.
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

                    



                    // Whatever precedes the signal bytes is decoded as the routing header; with
                    // too few bytes removeIndex stays 0 and the whole trailer goes to the decoder.
                    if(removeIndex > 0) {
                        // Cut out the signal quality bytes and the mbus data routing header from the extra info bytes
                        System.Array.Resize(ref extraBytes, extraBytes.Length - removeIndex);
                    }

                    if(extraBytes.Length > 0)
                    {
                        dataRoutingHeader = EnapiHelper.DecodeDataExtraRoutingHeader(extraBytes, 0);
                        Logger.Info($"Extracted data routing header: {dataRoutingHeader}");
                    }
                }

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

        private void Protocol_OnReceivedDataEvent(object sender, DongleReceivedDataEventArgs e)
        {
            this.EnapiPacketizer.ProcessReceivedPacket(e.DataBytes);
        }

        public override string ToString()
        {
            string str = String.Format("{0} ", Resources.Dongle.DongleWithConfig);
            
            if(this.SerialConfig != null) {
                str += $"{this.SerialConfig}";
            } else {
                str += $"{Resources.Dongle.NotAvailable}";
            }
            
            str += $", {Resources.Dongle.Version}: ";
            
            if(this.DongleVersion != null) {
                str += $"{this.DongleVersion}";
            } else {
                str += $"{Resources.Dongle.NotAvailable}";
            }

            
            return str;
        }

        
    }
}
