/*
 * Sends ENAPI data over a serial transport by appending a 16-bit CRC, stuffing and framing the
 * bytes, and writing them. Incoming transport chunks are gathered and split into framed packets.
 * Over the first consecutive packets, the class works out whether the peer adds a CRC, and then
 * either enforces or skips the CRC check. Connect attaches the receive handler, so incoming data
 * is handled only after a successful Connect. Sending and receiving are each serialized by their
 * own single-slot semaphore.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using Velsavo.Helpers;
using Velsavo.Serial;

namespace Velsavo.Enapi
{
    public class EnapiSerialProtocolSentDataEventArgs : EventArgs
    {
        /// <summary>
        /// The bytes sent, with the CRC appended but before stuffing and framing.
        /// </summary>
        public byte[] DataBytes { get; set; }
    }

    public class EnapiSerialProtocolReceivedDataEventArgs : EventArgs
    {
        /// <summary>
        /// One unstuffed packet, with the trailing CRC removed when it matched.
        /// </summary>
        public byte[] DataBytes { get; set; }
    }

    public class EnapiSerialProtocol : IDisposable
    {
        #region Internal fields

        internal AbstractSerialTransport Transport { get; private set; }
        /// <summary>
        /// True after a successful Connect and false after a successful Disconnect; a failed
        /// Disconnect leaves it unchanged.
        /// </summary>
        internal bool Connected { get; private set; }

        #endregion Internal fields

        #region Events

        public event EventHandler<EnapiSerialProtocolSentDataEventArgs> OnSentDataEvent;

        public event EventHandler<EnapiSerialProtocolReceivedDataEventArgs> OnReceivedDataEvent;

        #endregion Events

        #region Private members

        /// <summary>
        /// This limit applies after the CRC is added and before stuffing, so stuffed output can be
        /// longer.
        /// </summary>
        const long DATA_PAYLOAD_MAXLENGTH = 200;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(EnapiSerialProtocol));

        /// <summary>
        /// Initial and maximum count of 1 lets only one holder in at a time. A Semaphore has no
        /// thread affinity, so Release after an await may run on another thread.
        /// </summary>
        private readonly Semaphore QueryingData = new Semaphore(1 /* Initial count */, 1 /* MaximumCount */);
        /// <summary>
        /// Serializes the receive handler, which uses ResponseBuffer and the CRC-detection fields.
        /// </summary>
        private readonly Semaphore ProcessingReceivedData = new Semaphore(1 /* Initial count */, 1 /* MaximumCount */);

        // --

        private MemoryStream ResponseBuffer;

        /// <summary>
        /// While the CRC decision is still open, this counts consecutive accepted packets that
        /// agree on having a CRC or not.
        /// </summary>
        private int NbrOfValidDecodedPackets;

        private const int NBR_OR_DECODED_PACKETS_FOR_CRC_DECISION = 3;
        private bool LastDecodedPacketHadCrc;
        /// <summary>
        /// Null means undecided, true means enforce the CRC, and false means bypass it. Only the
        /// decision step changes it, and only while it is null, so once set it stays set.
        /// </summary>
        private bool? ShouldDecodeWithCrc;

        #endregion Private members

        #region Constructors

        public EnapiSerialProtocol(AbstractSerialTransport transport)
        {
            Logger.Info($"Created for transport {transport}");

            Transport = transport;
            Connected = false;

            ResponseBuffer = new MemoryStream();

            NbrOfValidDecodedPackets = 0;
            LastDecodedPacketHadCrc = false;
            ShouldDecodeWithCrc = null;
        }

        #endregion Constructors

        #region Connect/disconnect

        internal async Task<bool> Connect(SerialConfiguration config)
        {
            Logger.Info("Connect...");

            // The receive handler is attached only when setup succeeds; on failure, Connected
            // keeps its previous value.
            if (await Transport.SetupTransport(config))
            {
                Transport.OnReceivedTransportData += Transport_ReceivedTransportData;
                Connected = true;
            }

            return Connected;
        }

        internal async Task<bool> Disconnect()
        {
            Logger.Info("Disconnecting...");

            try
            {
                // If cleanup throws, the failure is logged, Connected is unchanged, and false is
                // returned.
                await Transport.CleanupTransport();
                Connected = false;
                return true;
            }
            catch (Exception ex)
            {
                Logger.Warn($"Failed closing port", ex);
            }

            return false;
        }

        #endregion Connect/disconnect

        #region IDisposable

        public void Dispose()
        {
            // Detaches subscribers only; the transport and its handler are not touched.
            OnSentDataEvent = null;
            OnReceivedDataEvent = null;
        }

        #endregion IDisposable

        #region Public methods

        public async Task Query(byte[] dataBytes)
        {
            // NOTE: Only one thread may query at a time.
            // A query started while another is in progress will wait until the previously started query is complete


            // Add CRC
            var dataBytesWithCrc = new MemoryStream();
            dataBytesWithCrc.Write(dataBytes, 0, dataBytes.Length);
            // The CRC is computed over the caller's bytes only and appended as two bytes.
            var crcBytes = ByteHelper.UnsignedShortToBytes(Convert.ToUInt16(CrcHelper.Calc(CrcHelper.Algorithm.Generic16BitCrc, dataBytes, 0, Convert.ToUInt32(dataBytes.Length))), true);
            dataBytesWithCrc.Write(crcBytes, 0, crcBytes.Length);
            dataBytes = dataBytesWithCrc.ToArray();

            // 198 data bytes plus 2 CRC bytes give exactly 200 and pass; 199 give 201 and throw.
            // The check runs before the semaphore is taken.
            if (dataBytes.Length >  DATA_PAYLOAD_MAXLENGTH)
            {
                throw new Exception("Too much data -- exceeds max limit of " + DATA_PAYLOAD_MAXLENGTH.ToString() + " bytes");
            }

            // Allow one call at the time (the rest will wait)
            QueryingData.WaitOne();

            try
            {
                // Stuffing plus start and stop bytes; the receive side reverses this with
                // DecodePacket.
                var encodedBytes = EnapiHelper.EncodePacket(dataBytes);

                await Transport.WriteTransportData(encodedBytes);

                try
                {
                    OnSentDataEvent?.Invoke(this, new EnapiSerialProtocolSentDataEventArgs() { DataBytes = dataBytes });
                }
                catch (Exception ex)
                {
                    Logger.Warn($"Opps... something died when invoking event handler: {ex.Message}");
                }
            }
            finally
            {
                // The slot is released even when the write or the event throws, so later queries
                // do not block forever.
                QueryingData.Release();
            }
        }

        private void Transport_ReceivedTransportData(object sender, byte[] data)
        {
            // Allow one processor at the time (the rest will wait)
            ProcessingReceivedData.WaitOne();

            // Data is appended to what is left from earlier chunks. DecodePacket changes the
            // buffer only when it finds a whole frame, so partial frames keep growing until
            // complete.
            if (data != null && data.Length > 0)
            {
                // How to decoded/decode might change depending on the whether the packet also has a fixed CRC or not
                // Let's write incoming data and then decode tatever we find
                ResponseBuffer.Write(data, 0, data.Length);
                byte[] decodedPacket = null;
                do
                {
                    // Returns null when no complete frame is buffered. Otherwise it removes the
                    // consumed bytes and keeps the remainder, so the loop drains every frame in
                    // the buffer.
                    decodedPacket = EnapiHelper.DecodePacket(ResponseBuffer);
                    if (decodedPacket != null && decodedPacket.Length > 0)
                    {
                        var include = false;
                        var hasCrc = false;

                        // > If the packet contained a fixed CRC we'll keep track of the state in case it changes - and also aid us later when
                        // deciding iif packet had fixed CRC but it's wrong (due to packet corruption or protocol missconfiguration)
                        // again, when after a number of equal packets, where we'll use that knownledge to disacard neextconsequtive packets of not having the correct end encoding
                        if (ShouldDecodeWithCrc == null || ShouldDecodeWithCrc == true)
                        {
                            // A packet of 2 bytes or fewer leaves nothing to checksum; include
                            // stays false and it is dropped without a log entry.
                            var checksumLength = decodedPacket.Length - 2;
                            if (checksumLength > 0)
                            {
                                var crc = Convert.ToUInt16(CrcHelper.Calc(CrcHelper.Algorithm.Generic16BitCrc, decodedPacket, 0, Convert.ToUInt32(checksumLength)));
                                var bigEndianReceivedCrc = ByteHelper.BytesToUnsignedShort(decodedPacket, Convert.ToUInt32(checksumLength), true);
                                var littleEndianReceivedCrc = ByteHelper.BytesToUnsignedShort(decodedPacket, Convert.ToUInt32(checksumLength), false);
                                // The received CRC is accepted in either byte order.
                                if (crc == bigEndianReceivedCrc || crc == littleEndianReceivedCrc)
                                {
                                    include = true;
                                    hasCrc = true;

                                    var stripped = new byte[decodedPacket.Length - 2];
                                    Array.Copy(decodedPacket, 0, stripped, 0, decodedPacket.Length - 2);
                                    // On a match, the two CRC bytes are removed before the packet
                                    // is published.
                                    decodedPacket = stripped;
                                }
                                else
                                {
                                    // We don't know yet
                                    if (ShouldDecodeWithCrc == null)
                                    {
                                        // While undecided, a packet without a valid CRC is still
                                        // passed on whole and counts toward the no-CRC decision.
                                        include = true;
                                        hasCrc = false;
                                    }
                                    else
                                    {
                                        // Once CRC is enforced, a packet whose last two bytes
                                        // don't match is logged and discarded.
                                        Logger.Warn($"Scrapped decoded packet due to invalid CRC: {ByteHelper.ByteArrayToHexString(decodedPacket, default(UInt32), "0x", " ", "[", "]")}");

                                        include = false;
                                        hasCrc = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In bypass mode, packets are passed unchanged with no CRC check.
                            include = true;
                            hasCrc = false;
                        }

                        if (include)
                        {
                            // We don't know yet if we need CRC validation/enforcment yet?
                            if (ShouldDecodeWithCrc == null)
                            {
                                if (LastDecodedPacketHadCrc != hasCrc)
                                {
                                    // A switch between CRC and no CRC restarts the count. CRC,
                                    // CRC, then no CRC leaves a count of 1 for no CRC.
                                    NbrOfValidDecodedPackets = 0;
                                }

                                LastDecodedPacketHadCrc = hasCrc;

                                // Lest keep track of number of consequtives packages successfull (with fixed CRC or not)
                                NbrOfValidDecodedPackets++;
                                // For example, three CRC packets in a row fix the mode to enforce;
                                // after that, packets without a valid CRC are scrapped.
                                if (NbrOfValidDecodedPackets >= NBR_OR_DECODED_PACKETS_FOR_CRC_DECISION)
                                {
                                    Logger.Info($"Enough consecutive valid packets with/without CRC has been detected! From here on, CRC validation is {(hasCrc ? "enforced" : "bypassed")}");
                                    ShouldDecodeWithCrc = hasCrc;
                                }
                            }

                            try
                            {
                                // Subscriber errors are logged, and the loop goes on with the next
                                // buffered frame.
                                OnReceivedDataEvent?.Invoke(this, new EnapiSerialProtocolReceivedDataEventArgs() { DataBytes = decodedPacket });
                            }
                            catch (Exception ex)
                            {
                                Logger.Warn($"Opps... processing of decoded packet failed: {ex.Message}");
                            }
                        }
                    }
                } while (decodedPacket != null);
            }

            // Runs after every call, even for null or empty data.
            ProcessingReceivedData.Release();
        }

        #endregion Public methods
    }
}
