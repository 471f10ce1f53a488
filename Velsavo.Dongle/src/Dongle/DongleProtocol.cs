/*
 * Frames outgoing payloads and rebuilds incoming ones over a serial transport. Query checks the
 * raw payload size, byte-stuffs it with DongleHelper.EncodePacket and writes it while holding one
 * semaphore. Incoming chunks arrive through Transport_ReceivedTransportData and are appended to
 * ResponseBuffer while holding a second semaphore. Each complete frame that
 * DongleHelper.DecodePacket can cut from that buffer is raised through OnReceivedDataEvent.
 * Nothing is received until Connect has succeeded, because Connect is what hooks the transport's
 * receive event.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Velsavo.Enapi;
using Velsavo.Helpers;
using Velsavo.Serial;
using log4net;

namespace Velsavo.Dongle
{
    public class DongleSentDataEventArgs : EventArgs
    {
        public byte[] DataBytes { get; set; }
    }

    public class DongleReceivedDataEventArgs : EventArgs
    {
        public byte[] DataBytes { get; set; }
    }
    
    public class DongleProtocol : IDisposable
    {
        private static readonly ILog Logger
         = LogManager.GetLogger(typeof(DongleProtocol));
        /// <summary>
        /// Held for the whole encode-and-write, including the awaited write, so concurrent Query
        /// calls send their frames one after another instead of interleaving bytes on the wire.
        /// </summary>
        private readonly Semaphore              QueryingData      = new Semaphore(1, 1);
        /// <summary>
        /// Serializes receive callbacks, so appends to ResponseBuffer and the decode loop never run
        /// on two threads at once.
        /// </summary>
        private readonly Semaphore              ProcessingReceivedData            = new Semaphore(1, 1);

        public  event EventHandler<DongleSentDataEventArgs>           OnSentDataEvent;
        public  event EventHandler<DongleReceivedDataEventArgs>       OnReceivedDataEvent;
        
        /// <summary>
        /// Checked against the payload before stuffing, so the encoded frame can be up to twice
        /// this plus two delimiters; 200 bytes of 0x7E become 402.
        /// </summary>
        private const long DATA_PAYLOAD_MAXLENGTH = 200;

        internal AbstractSerialTransport Transport { get; private set; }
        internal Boolean Connected { get; private set; }

        /// <summary>
        /// Holds bytes received but not yet decoded. DecodePacket rewrites it to keep only what
        /// follows the frame it returns, so a frame split across chunks is completed by later
        /// arrivals.
        /// </summary>
        MemoryStream ResponseBuffer;

        public DongleProtocol(AbstractSerialTransport transport)
        {
            Logger.Info($"Created for transport {transport}");
            this.Transport = transport;
            Connected = false;
            ResponseBuffer = new MemoryStream();
        }

        internal async Task<Boolean> Connect(SerialConfiguration config)
        {
            Logger.Info("Connect...");

            if (await Transport.SetupTransport(config))
            {
                // Removing first keeps repeated Connect calls from subscribing the handler twice,
                // which would append every chunk to the buffer twice.
                Transport.OnReceivedTransportData -= Transport_ReceivedTransportData;
                Transport.OnReceivedTransportData += Transport_ReceivedTransportData;

                Connected = true;
            }
            
            return this.Connected;
        }

        internal async Task<Boolean> Disconnect()
        {
            Logger.Info("Disconnecting...");
            try
            {
                // If cleanup throws, Connected stays true; the exception is logged and false is
                // returned.
                await Transport.CleanupTransport();

                Connected = false;

                return true;
            }
            catch (Exception ex)
            {
                Logger.Warn("Failed closing port", ex);
            }

            return false;
        }

        public void Dispose()
        {
            this.OnSentDataEvent        = null;
            this.OnReceivedDataEvent    = null;
        }

        internal async Task Query(byte[] dataBytes)
        {
            // The limit applies to the unencoded bytes; a 201-byte payload throws here before the
            // semaphore is taken.
            if(dataBytes.Length > DATA_PAYLOAD_MAXLENGTH)
            {
                throw new Exception($"Too much data -- exceeds max limit of {DATA_PAYLOAD_MAXLENGTH} bytes");
            }

            Logger.Info("Trying to get access to semaphore!");
            QueryingData.WaitOne();
            Logger.Info("Entered semaphore safe-zone!");
            try
            {
                byte[] encodedDataBytes = DongleHelper.EncodePacket(dataBytes);

                Logger.Debug($"--> {encodedDataBytes.ByteArrayToHexString(0, "0x", " ", "[", "]")}");

                Logger.Info("Writing packet bytes to transport");
                await Transport.WriteTransportData(encodedDataBytes);
            }
            finally
            {
                Logger.Info("Releasing semaphore -- we're done...");
                // Release runs even if encoding or WriteTransportData throws, so later Query calls
                // can still take the permit.
                QueryingData.Release();
                Logger.Info("Semaphore released!");
            }
        }

        private void Transport_ReceivedTransportData(object sender, byte[] data)
        {
            Logger.Info("Data received!");
            Logger.Info("Trying to get access to semaphore!");
            ProcessingReceivedData.WaitOne();
            Logger.Info("Entered semaphore safe-zone!");
            // A null or empty chunk only takes and releases the semaphore.
            if(data != null && data.Length > 0)
            {
                Logger.Info($"Appending {data.Length} bytes to the buffer...");
                ResponseBuffer.Write(data, 0, data.Length);
                Logger.Info($"ResponseBuffer now has {ResponseBuffer.Length} bytes;");
                Logger.Debug($"--> {ResponseBuffer.ToArray().ByteArrayToHexString(0, "0x", " ", "[", "]")}");


                byte[] decodedPacket = null;

                // Decodes repeatedly because one chunk can complete several frames; the loop ends
                // when DecodePacket returns null. DecodePacket never returns an empty array, so
                // the length check only matters for null.
                do
                {
                    Logger.Info($"Try to decode a full packet ({ResponseBuffer.Length}) bytes left");
                    decodedPacket = DongleHelper.DecodePacket(ResponseBuffer);
                    if(decodedPacket != null && decodedPacket.Length > 0)
                    {
                        Logger.Info($"Found decoded packet with length {decodedPacket.Length} bytes ({ResponseBuffer.Length} bytes left in buffer)");
                        Logger.Debug($"--> {decodedPacket.ByteArrayToHexString(0, "0x", " ", "[", "]")}");

                        // A subscriber's exception is logged and swallowed, so the remaining
                        // frames in this chunk are still decoded and the semaphore is still
                        // released.
                        try {
                            this.OnReceivedDataEvent?.Invoke(this, new DongleReceivedDataEventArgs
                            {
                                DataBytes = decodedPacket
                            });
                        } catch( Exception ex) {
                            Logger.Warn($"Opps... processing of decoded packet failed: {ex.Message}");
                        }
                    }
                } while (decodedPacket != null);
            }

            Logger.Info("Releasing semaphore -- we're done...");
            ProcessingReceivedData.Release();
            Logger.Info("Semaphore released!");
        }
    }
}
