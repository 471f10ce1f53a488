using System;
using System.IO;
using log4net;
using System.Threading;
using System.Threading.Tasks;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;
using Velsavo.Serial;

namespace Velsavo.Mbus
{
    /// <summary>
    /// Encapsulates the event arguments for the processed datagram event
    /// </summary>
    public class MbusProtocolConnectedEventArgs : EventArgs
    {
        public SerialConfiguration Configuration { get; set; }
    }

    /// <summary>
    /// Encapsulates the event arguments for the processed datagram event
    /// </summary>
    public class MbusProtocolPacketSentEventArgs : EventArgs
    {
        public byte[] PacketBytes { get; set; }
    }

    /// <summary>
    /// Encapsulates the event arguments for the processed datagram event
    /// </summary>
    public class MbusProtocolPacketReceivedEventArgs : EventArgs
    {
        public byte[] PacketBytes { get; set; }
    }

    /// <summary>
    /// Encapsulates the event arguments for the processed datagram event
    /// </summary>
    public class MbusProtocolDataReceivedEventArgs : EventArgs
    {
        public MbusLinkHeader LinkHeader { get; set; }

        public MbusTransportHeader TransportHeader { get; set; }

        public byte[] PayloadBytes { get; set; }

        public byte[] RawBytes { get; set; }
    }

    /// <summary>
    /// The MbusProtocol class
    /// </summary>
    public class MbusProtocol : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MbusProtocol));

        /// <summary>
        /// The serial port transport
        /// </summary>
        internal AbstractSerialTransport Transport { get; private set; }

        /// <summary>
        /// Is the port opened or not
        /// </summary>
        internal bool Connected { get; private set; }

        private MemoryStream ResponseBuffer;

        #region Delegate definitions

        /// <summary>
        /// Define a new EventHandler for the for our event
        /// </summary>
        public event EventHandler<MbusProtocolConnectedEventArgs> OnConnectedEvent;

        /// <summary>
        /// Define a new EventHandler for the for our event
        /// </summary>
        public event EventHandler<MbusProtocolPacketSentEventArgs> OnPacketSentEvent;

        /// <summary>
        /// Define a new EventHandler for the for our event
        /// </summary>
        public event EventHandler<MbusProtocolPacketReceivedEventArgs> OnPacketReceivedEvent;

        /// <summary>
        /// Define a new EventHandler for the for our event
        /// </summary>
        public event EventHandler<MbusProtocolDataReceivedEventArgs> OnDataReceivedEvent;

        #endregion

        /// <summary>
        /// Binary semaphore with one slot, so only one receive callback at a time can append to and
        /// drain the shared response buffer.
        /// </summary>
        private readonly Semaphore ProcessingReceivedData = new Semaphore(1, 1);

        /// <summary>
        /// Constructor expects the serial transport to use
        /// </summary>
        /// <param name="transport">Which serial transport do we want to use</param>
        public MbusProtocol(AbstractSerialTransport transport)
        {
            Logger.Info("Created for transport " + transport);

            this.Transport = transport;
            this.Connected = false;

            this.ResponseBuffer = new MemoryStream();
        }

        /// <summary>
        /// Connect to the serial port using the supplied configuration
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        internal async Task<bool> Connect(SerialConfiguration config)
        {
            Logger.Info("Connecting... " + config);

            // Check if we're on Auto-detect?
            if (config.PortName.Equals(SerialConfiguration.AUTO_DETECT))
            {
                Logger.Info("Auto-detecting... ");

                // Fetch the port names
                var portNames = await this.Transport.GetAllPortNames();

                Logger.Info("Found " + portNames.Length + " available serial ports");

                // Iterate over each port name that is availble
                foreach (var portNameThatIsAvailable in portNames)
                {
                    Logger.Info("Attempting port: " + portNameThatIsAvailable);

                    // Set the port name in our config
                    config.PortName = portNameThatIsAvailable;

                    // The loop stops at the first port that opens, so the handler is hooked once.
                    try
                    {
                        // Attempt to open the transport using the supplied config
                        var connected = await this.Transport.SetupTransport(config);

                        // Yes, we actually got connected!
                        if (connected)
                        {
                            // Attempt to map the delegate for the event for reveived serial data
                            this.Transport.OnReceivedTransportData += Transport_ReceivedTransportData;

                            this.Connected = true;
                            break;
                        }
                    }
                    catch (Exception exception)
                    {
                        // Report
                        Logger.Warn("Failed opening port", exception);
                    }
                }
            }
            else
            {
                Logger.Info("Attempt to connect to specified config... ");

                // Attempt to open the transport using the supplied config
                try
                {
                    var connected = await this.Transport.SetupTransport(config);

                    // Yes, we actually got connected!
                    if (connected)
                    {
                        // Attempt to map the delegate for the event for reveived serial data
                        this.Transport.OnReceivedTransportData += Transport_ReceivedTransportData;

                        this.Connected = true;
                    }
                }
                catch (Exception exception)
                {
                    // Report
                    Logger.Warn("Failed opening port", exception);
                }
            }

            // Check our state
            if (this.Connected)
            {
                Logger.Info("Great success using config: " + config);

                this.OnConnectedEvent?.Invoke(this, new MbusProtocolConnectedEventArgs
                {
                    Configuration = config
                });
            }
            else
            {
                Logger.Error("Connect failed");

                // Failure is reported by throwing, so the false return value is never actually
                // produced.
                throw new Exception("Failed connecting to serial port");
            }

            return this.Connected;
        }

        /// <summary>
        /// Disconnect from the serial port
        /// </summary>
        /// <returns></returns>
        internal async Task<bool> Disconnect()
        {
            Logger.Info("Disconnecting...");
            try
            {
                // Close the port
                await Transport.CleanupTransport();

                /// We're not connected
                this.Connected = false;

                return true;
            }
            catch (Exception exception)
            {
                // Report
                Logger.Warn("Failed closing port", exception);
            }

            return false;
        }

        /// <summary>
        /// Dispose implementation
        /// </summary>
        public void Dispose()
        {
            // Clearing the events only drops subscribers; the transport, semaphore and buffer are
            // left as they are.
            this.OnConnectedEvent = null;

            this.OnPacketSentEvent = null;

            this.OnPacketReceivedEvent = null;

            this.OnDataReceivedEvent = null;
        }
        #region M-Bus data link layer methods

        /// <summary>
        /// A short frame is start byte 0x10, control, address, checksum and stop byte 0x16. For
        /// control 0x5B and address 1 the bytes are 10 5B 01 5C 16.
        /// </summary>
        internal async Task QueryShortFrame(byte controlCommand, byte address)
        {
            //Prepare payload
            var byteStream = new MemoryStream();
            byteStream.WriteByte(controlCommand);
            byteStream.WriteByte(address);

            // Short frame start byte
            await RawInquire(0x10, byteStream.ToArray());
        }
        #endregion

        #region MbusData transportation methods

        /// <summary>
        /// Inquire M-Bus data using the specified start-byte and the following I-field and payload
        /// </summary>
        /// <param name="start"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private async Task RawInquire(byte start, byte[] data)
        {
            Logger.Info("Raw inquiry; data = " + (data != null ? data.Length : 0) + " bytes");

            // Allocate memory for out merged datagram
            var packetBuffer = new MemoryStream();
            packetBuffer.WriteByte(start);
            packetBuffer.Write(data, 0, data.Length);
            // The checksum covers only the bytes after the start byte, not the start byte itself.
            packetBuffer.WriteByte(MbusHelper.CalculateChecksum(data));
            // Stop byte
            packetBuffer.WriteByte(0x16);

            var packetBytes = packetBuffer.ToArray();
            // Raised before the write, so listeners see the packet even if the write then fails.
            this.OnPacketSentEvent?.Invoke(this, new MbusProtocolPacketSentEventArgs
            {
                PacketBytes = packetBytes
            });

            Logger.Info("Writing bytes to transport");

            // Write the packet
            await this.Transport.WriteTransportData(packetBytes);
        }
        #endregion

        /// <summary>
        /// Process any incoming data on the serial-port and build a complete M-Bus packet if we've received all bytes for such a packet
        /// and handle the completed M-Bus frame
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data"></param>
        private void Transport_ReceivedTransportData(object sender, byte[] data)
        {
            Logger.Info("Data received!");

            Logger.Info("Trying to get access to semaphore!");
            /// Ensure this code can only have one entry at the time...
            ProcessingReceivedData.WaitOne();
            Logger.Info("Entered semaphore safe-zone!");
            try
            {
                // Empty or null chunks skip decoding entirely but still pass through the semaphore
                // release.
                if (data != null && data.Length > 0)
                {
                    Logger.Info("Appending " + data.Length + " bytes to the buffer...");

                    // Store the bytes in our buffer
                    this.ResponseBuffer.Write(data, 0, data.Length);

                    Logger.Info("ResponseBuffernow has " + this.ResponseBuffer.Length + " bytes;");
                    Logger.Debug("--> " + ByteHelper.ByteArrayToHexString(this.ResponseBuffer.ToArray(), 0, "0x", " ", "[", "]"));

                    // While we've got complete packets in the buffer - keep looping...
                    byte[] packetBytes = null;
                    do
                    {
                        Logger.Info("Try to decode a full packet (" + this.ResponseBuffer.Length + ") bytes left");

                        // Decode the packet
                        packetBytes = MbusHelper.DecodePacket(this.ResponseBuffer);
                        // A non-null but empty result neither raises events nor ends the loop, so it
                        // must also remove bytes from the buffer to avoid spinning.
                        if (packetBytes != null && packetBytes.Length > 0)
                        {
                            // Log the packet
                            this.OnPacketReceivedEvent?.Invoke(this, new MbusProtocolPacketReceivedEventArgs
                            {
                                PacketBytes = packetBytes
                            });

                            Logger.Info("Found decoded packet consisting of " + packetBytes.Length + " bytes (" + this.ResponseBuffer.Length + " bytes left in buffer)");
                            Logger.Debug("--> " + ByteHelper.ByteArrayToHexString(packetBytes, 0, "0x", " ", "[", "]"));

                            // Analyze the packet
                            ProcessDecodedData(packetBytes);
                        }
                    }
                    while (packetBytes != null);
                }
            }
            finally
            {
                Logger.Info("Releasing semaphore -- we're done...");

                // Don't forget to release...
                ProcessingReceivedData.Release();

                Logger.Info("Semaphore released!");
            }
        }

        /// <summary>
        /// A complete (decoded) MbusData packet has been found and must be processed
        /// </summary>
        /// <param name="dataBytes"></param>
        private void ProcessDecodedData(byte[] dataBytes)
        {
            Logger.Info("Processing decoded data (" + dataBytes.Length + " decoded bytes)");

            // Byte 0 is the start byte and byte 1 the length; the transport header starts at
            // offset 2.
            var start1 = dataBytes[0];
            var length1 = dataBytes[1];

            // Only long transport headers are accepted; any other header type becomes null and the
            // frame is dropped.
            var packetTransportHeader = MbusHelper.DecodeTransportHeader(dataBytes, 2) as MbusLongTransportHeader;
            Logger.Info("Extracted transport header: " + packetTransportHeader);

            if (packetTransportHeader == null)
            {
                Logger.Warn("Failed extracting transport header -- ignore");
                return;
            }

            // Extract the link header
            var packetLinkHeader = new MbusLinkHeader
            {
                // Copy link information into a separate structure we're gonna pass along in the event too
                DeviceType = packetTransportHeader.DeviceType,
                IdentificationNumber = packetTransportHeader.IdentificationNumber,
                ManufacturerCode = packetTransportHeader.ManufacturerCode,
                Version = packetTransportHeader.Version
            };

            // Payload data is what's left after the start and length bytes and the transport header
            var payloadLength = dataBytes.Length - (2 + packetTransportHeader.HeaderSize);

            // Allocate and copy
            var payloadDataBytes = new byte[payloadLength];
            Array.Copy(dataBytes, 2 + packetTransportHeader.HeaderSize, payloadDataBytes, 0, payloadLength);

            Logger.Info("Found " + payloadDataBytes.Length + " payload bytes");

            // Continue decode to see if we can get a firm object out of all this...
            var decodedObject = MbusHelper.DecodeObject(packetLinkHeader, packetTransportHeader, payloadDataBytes, null);
            // The decoded object serves only as a gate; the event carries the raw parts, not the
            // object.
            if (decodedObject != null)
            {
                this.OnDataReceivedEvent?.Invoke(this, new MbusProtocolDataReceivedEventArgs
                {
                    LinkHeader = packetLinkHeader,
                    TransportHeader = packetTransportHeader,
                    PayloadBytes = payloadDataBytes,
                    RawBytes = dataBytes
                });
            }
        }
    }
}
