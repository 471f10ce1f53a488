/*
 * Builds and parses wired and wireless M-Bus frames and carries them over a serial link.
 * MbusPacketizer collects received bytes in a buffer and asks MbusHelper again and again to cut
 * complete frames out of it. For each frame it raises an event with the C and A fields, transport
 * header and payload, and it also builds short request frames and reports each one it generates.
 * MbusSerialCommunicator passes bytes from its serial transport to the base communicator and
 * writes outgoing packets to that transport. WmbusPacketizer assembles wireless frames from a link
 * header, a short or long transport header and record data that may be encrypted. On reception it
 * checks the stated lengths and drops repeats seen from the same meter within ten seconds before
 * raising its event.
 */
using log4net;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;
using Velsavo.Serial;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Velsavo.Mbus
{
    #region Packet classes

    /// <summary>
    /// Carries each frame MbusPacketizer builds; it is passed to OnGeneratedPacketEvent before the
    /// bytes are returned to the caller.
    /// </summary>
    public class MbusPacketizerGeneratedPacketEventArgs : EventArgs
    {
        public byte[] PacketBytes { get; set; }
    }

    /// <summary>
    /// Fields of one decoded wired frame: C and A are the first two bytes of the decoded packet,
    /// PayloadBytes is everything after the transport header, and PacketBytes is the whole decoded
    /// packet.
    /// </summary>
    public class MbusPacketizerReceivedPacketEventArgs : EventArgs
    {
        public byte CField { get; set; }
        public byte AField { get; set; }
        public MbusTransportHeader TransportHeader { get; set; }
        public byte[] PayloadBytes { get; set; }
        public byte[] PacketBytes { get; set; }
    }

    public class MbusPacketizer : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MbusPacketizer));

        /// <summary>
        /// Keeps received bytes across calls to ProcessReceivedData, so a frame split over several
        /// reads can still be decoded; it is read and written only while ProcessingReceivedData is
        /// held.
        /// </summary>
        private MemoryStream ResponseBuffer;

        public event EventHandler<MbusPacketizerGeneratedPacketEventArgs> OnGeneratedPacketEvent;

        public event EventHandler<MbusPacketizerReceivedPacketEventArgs> OnReceivedPacketEvent;

        /// <summary>
        /// Has a count of one, so concurrent ProcessReceivedData calls run one at a time. Handlers
        /// of OnReceivedPacketEvent run while it is held, and a Semaphore is not reentrant, so
        /// calling ProcessReceivedData from inside such a handler blocks forever.
        /// </summary>
        private readonly Semaphore ProcessingReceivedData = new Semaphore(1, 1);

        public MbusPacketizer()
        {
            ResponseBuffer = new MemoryStream();
        }

        /// <summary>
        /// Only detaches the event handlers; the buffer and the semaphore are left as they are.
        /// </summary>
        public void Dispose()
        {
            OnGeneratedPacketEvent = null;
            OnReceivedPacketEvent = null;
        }

        /// <summary>
        /// Builds a short frame with control byte 0x5B for the given address; the frame is also
        /// raised through OnGeneratedPacketEvent.
        /// </summary>
        public byte[] GenerateRequestClass2DataPacket(byte address)
        {
            return GenerateShortFrame(0x5B, address);
        }

        private byte[] GenerateShortFrame(byte controlCommand, byte address)
        {
            MemoryStream mms = new MemoryStream();
            mms.WriteByte(controlCommand);
            mms.WriteByte(address);

            // Short frame layout is 0x10, C field, A field, checksum over C and A, then 0x16. For
            // address 5 the bytes are 10 5B 05, the checksum, then 16.
            return GeneratePacket(0x10, mms.ToArray());
        }

        /// <summary>
        /// Wraps data between the start byte and a trailing checksum and 0x16 stop byte, then
        /// reports the finished frame before returning it.
        /// </summary>
        private byte[] GeneratePacket(byte start, byte[] data)
        {
            Logger.Info($"Raw packet; data = {(data == null ? 0 : data.Length)} bytes");

            MemoryStream mms = new MemoryStream();
            mms.WriteByte(start);
            mms.Write(data, 0, data.Length);
            mms.WriteByte(MbusHelper.CalculateChecksum(data));
            mms.WriteByte(0x16);

            var packetBytes = mms.ToArray();

            // Handlers receive the same array that is returned, so a handler that changes it also
            // changes the caller's packet.
            OnGeneratedPacketEvent?.Invoke(this, new MbusPacketizerGeneratedPacketEventArgs() { PacketBytes = packetBytes });

            return packetBytes;
        }

        /// <summary>
        /// Appends the bytes to ResponseBuffer, then extracts frames until DecodePacket returns
        /// null, handing each non-empty result to ProcessDecodedPacket on the calling thread. Null
        /// or empty input does nothing.
        /// </summary>
        public void ProcessReceivedData(byte[] dataBytes)
        {
            // The semaphore is released in finally, so an exception thrown while decoding doesn't
            // block later calls.
            ProcessingReceivedData.WaitOne();
            try
            {
                if (dataBytes != null && dataBytes.Length > 0)
                {
                    ResponseBuffer.Write(dataBytes, 0, dataBytes.Length);

                    byte[] packetBytes = null;
                    do
                    {
                        // An empty array keeps the loop going without raising an event; only null
                        // ends it.
                        packetBytes = MbusHelper.DecodePacket(ResponseBuffer);
                        if (packetBytes != null && packetBytes.Length > 0)
                        {
                            ProcessDecodedPacket(packetBytes);
                        }
                    } while (packetBytes != null);
                }
            }
            finally
            {
                ProcessingReceivedData.Release();
            }
        }

        /// <summary>
        /// Splits a decoded packet: byte 0 is the C field, byte 1 the A field, the transport header
        /// starts at index 2, and the payload is the rest. A 20-byte packet with a 5-byte header
        /// gives a 13-byte payload copied from index 7.
        /// </summary>
        private void ProcessDecodedPacket(byte[] packetBytes)
        {
            if (packetBytes.Length < 2)
            {
                Logger.Warn("Decoded packet is invalid (too short)");
                return;
            }

            byte cField = packetBytes[0];
            byte aField = packetBytes[1];

            MbusTransportHeader transportHeader = MbusHelper.DecodeTransportHeader(packetBytes, 2);

            // A packet whose transport header cannot be decoded is dropped, and nothing is logged
            // here.
            if (transportHeader == null)
            {
                return;
            }

            // This check comes first so the unsigned subtraction below cannot wrap around.
            if (Convert.ToUInt32(packetBytes.Length) < 2 + transportHeader.HeaderSize)
            {
                Logger.Warn("Decoded packet is invalid (shorter than its transport header)");
                return;
            }

            uint payloadLength = (Convert.ToUInt32(packetBytes.Length)) - (2 + transportHeader.HeaderSize);
            byte[] payloadBytes = new byte[payloadLength];
            Array.Copy(packetBytes, 2 + transportHeader.HeaderSize, payloadBytes, 0, payloadLength);

            OnReceivedPacketEvent?.Invoke(this, new MbusPacketizerReceivedPacketEventArgs()
            {
                AField = aField,
                CField = cField,
                TransportHeader = transportHeader,
                PayloadBytes = payloadBytes,
                PacketBytes = packetBytes
            });
        }

        public int ProcessPayload(byte[] payload)
        {
            int decodedTelegrams = 0;

            return decodedTelegrams;
        }
    }
    #endregion

    #region Serial

    #region Events

    /// <summary>
    /// Raised with the configuration that SetupTransport accepted.
    /// </summary>
    public class MbusSerialConnectedEventArgs : EventArgs
    {
        public SerialConfiguration Configuration { get; set; }
    }

    #endregion

    /// <summary>
    /// Ties the base communicator to a serial transport: incoming transport data goes to
    /// ReceivedData, and outgoing packets go through TransferPacket to WriteTransportData.
    /// </summary>
    public class MbusSerialCommunicator : AbstractMbusCommunicator
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MbusSerialCommunicator));

        public event EventHandler<MbusSerialConnectedEventArgs> OnConnectedEvent;

        private AbstractSerialTransport Transport { get; set; }

        public bool Connected { get; private set; }

        public MbusSerialCommunicator(AbstractSerialTransport transport) : base()
        {
            Transport = transport;
            // Subscribed here rather than in Connect, so the handler is attached once however
            // often Connect is called.
            Transport.OnReceivedTransportData += Transport_OnReceivedTransportData;

            Connected = false;
        }

        /// <summary>
        /// Returns true or throws; it never returns false. With PortName equal to AUTO_DETECT no
        /// setup is attempted, so the result depends on Connected from an earlier call. An
        /// exception from SetupTransport is logged and replaced by the generic Connect failed
        /// exception.
        /// </summary>
        public async Task<bool> Connect(SerialConfiguration config)
        {
            Logger.Info($"Connecting... {config?.ToString()}");
            if (!config.PortName.Equals(SerialConfiguration.AUTO_DETECT))
            {

                Logger.Info("Attempt to connect to specified config... ");
                try
                {
                    if (await Transport.SetupTransport(config))
                    {
                        Connected = true;
                    }
                }
                catch (Exception te)
                {
                    Logger.Warn($"Failed opening port", te);
                }
            }

            if (Connected == true)
            {
                Logger.Info($"Great success using config: {config?.ToString()}");

                // The event fires before Connect returns, after SetupTransport has reported
                // success.
                OnConnectedEvent?.Invoke(this, new MbusSerialConnectedEventArgs() { Configuration = config });
            }
            else
            {
                Logger.Error("Connect failed");
                throw new Exception($"Connect failed on config: {config?.ToString()}");
            }

            return Connected;
        }

        /// <summary>
        /// If CleanupTransport throws, this returns false and leaves Connected unchanged; otherwise
        /// it clears Connected and returns true.
        /// </summary>
        public async Task<bool> Disconnect()
        {
            Logger.Info("Disconnecting...");
            try
            {
                await Transport.CleanupTransport();
                Connected = false;
                return true;
            }
            catch (Exception te)
            {
                Logger.Warn($"Failed closing port", te);
            }

            return false;
        }

        /// <summary>
        /// Hides the base Dispose instead of overriding it, so it runs only when called through
        /// this type, and it only clears OnConnectedEvent.
        /// </summary>
        public new void Dispose()
        {
            OnConnectedEvent = null;
        }
        /// <summary>
        /// Null or empty packets are ignored instead of being written to the transport.
        /// </summary>
        protected override async Task TransferPacket(byte[] mbusPacketBytes)
        {
            if (mbusPacketBytes != null && mbusPacketBytes.Length > 0)
            {
                await Transport.WriteTransportData(mbusPacketBytes);
            }
        }

        /// <summary>
        /// Passes the transport's raw bytes to ReceivedData unchanged.
        /// </summary>
        private void Transport_OnReceivedTransportData(object sender, byte[] e)
        {
            ReceivedData(e);
        }
    }

    #endregion

    #region Packetizer

    #region Events

    /// <summary>
    /// Parts of one accepted wireless frame. PayloadBytes is null when no transport header was
    /// decoded, and PacketBytes starts at the frame's length byte.
    /// </summary>
    public class WmbusPacketizerReceivedPacketEventArgs : EventArgs
    {
        public MbusLinkHeader LinkHeader { get; set; }
        public MbusTransportHeader TransportHeader { get; set; }
        public byte[] PayloadBytes { get; set; }
        public byte[] PacketBytes { get; set; }
    }

    #endregion

    public class WmbusPacketizer : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WmbusPacketizer));

        public event EventHandler<WmbusPacketizerReceivedPacketEventArgs> OnReceivedPacketEvent;

        /// <summary>
        /// Starts at a random value from 0 to 254 and is incremented before each generated packet,
        /// wrapping from 255 to 0 under unchecked byte arithmetic, so the first packet uses 1 to
        /// 255.
        /// </summary>
        public byte LastGeneratedAccessNumber { get; private set; }

        /// <summary>
        /// The generation behavior for transport headers. Unencrypted packets will have short transport headers unless they have been set to WmbusPacketizerTransportHeaderGeneration.AlwaysLong.
        /// </summary>
        public WmbusPacketizerTransportHeaderGeneration TransportHeaderGeneration { get; set; } = WmbusPacketizerTransportHeaderGeneration.LongIfEncrypted;

        /// <summary>
        /// Keyed through the link header's CompareTo, so every frame with the same manufacturer
        /// code and identification number shares one list of recently seen transport headers.
        /// </summary>
        private SortedDictionary<MbusLinkHeader, CachedReceivedPacketList> CachedReceivedPackets { get; set; } = new SortedDictionary<MbusLinkHeader, CachedReceivedPacketList>();

        public WmbusPacketizer()
        {
            LastGeneratedAccessNumber = Convert.ToByte(new Random().Next(255));
        }

        public void Dispose()
        {
            OnReceivedPacketEvent = null;
        }

        public byte[] GenerateSendUserDataPacket(string identificationNumber, byte[] payload, byte[] keyBytes = null)
        {
            return GeneratePacket(0x43, identificationNumber, payload, keyBytes);
        }

        public byte[] GenerateSendNoReplyPacket(string identificationNumber, byte[] payload, byte[] keyBytes = null)
        {
            return GeneratePacket(0x44, identificationNumber, payload, keyBytes);
        }

        /// <summary>
        /// Builds a wireless frame from a link header, a transport header, and four fixed bytes
        /// plus the payload, encrypted when a key is given. The transport header is long under
        /// AlwaysLong, or under LongIfEncrypted when keyBytes is not null; any other setting gives
        /// a short one.
        /// </summary>
        private byte[] GeneratePacket(byte controlCommand, string identificationNumber, byte[] payload, byte[] keyBytes = null)
        {
            LastGeneratedAccessNumber++;

            MbusLinkHeader linkHeader = new MbusLinkHeader()
            {
                ControlField = controlCommand,
                ManufacturerCode = "LAS",
                IdentificationNumber = "0a0a0a0a",
                DeviceType = MbusDeviceType.OTHER,
                Version = 0
            };

            MbusTransportHeader transportHeader = null;

            bool createLongHeader = false;
            switch (TransportHeaderGeneration)
            {
                case WmbusPacketizerTransportHeaderGeneration.AlwaysLong:
                    createLongHeader = true;
                    break;
                case WmbusPacketizerTransportHeaderGeneration.LongIfEncrypted:
                    if (keyBytes != null)
                    {
                        createLongHeader = true;
                    }
                    break;
            }

            if (createLongHeader)
            {
                transportHeader = new MbusLongTransportHeader()
                {
                    NWK = 0x5B,
                    ManufacturerCode = "LAS",
                    IdentificationNumber = identificationNumber,
                    AccessNumber = LastGeneratedAccessNumber,
                    Mode = 0, //unencrypted = 0
                    NbrOfEncryptedBlocks = 0x0, //unencrypted = 0
                    DeviceType = MbusDeviceType.WILDCARD,
                    Version = 0xff
                };
            }
            else
            {
                transportHeader = new MbusTransportHeader()
                {
                    NWK = 0x7A,
                    AccessNumber = LastGeneratedAccessNumber,
                    Mode = 0, //unencrypted = 0
                    NbrOfEncryptedBlocks = 0x0, //unencrypted = 0
                };
            }

            // These four bytes always come before the caller's payload and are encrypted along
            // with it when a key is given.
            MemoryStream payloadStream = new MemoryStream();
            payloadStream.WriteByte(0x2F);
            payloadStream.WriteByte(0x2F);
            payloadStream.WriteByte(0x0F);
            payloadStream.WriteByte(0x7F);
            if (payload != null)
            {
                payloadStream.Write(payload, 0, payload.Length);
            }
            byte[] dataRecordBytes = payloadStream.ToArray();

            if (keyBytes != null)
            {
                int encryptedBlocks = 0;
                // EncryptData receives both headers, which are built before this point, and
                // reports how many blocks it produced; that count and mode 5 are then written into
                // the header so the encoded configuration describes the encrypted data.
                dataRecordBytes = MbusHelper.EncryptData(dataRecordBytes, keyBytes, linkHeader, transportHeader, out encryptedBlocks);
                transportHeader.NbrOfEncryptedBlocks = Convert.ToByte(encryptedBlocks);
                transportHeader.Mode = 5;
            }

            // The length byte value is the link header's 10 bytes, plus the transport header's 5
            // or 13, plus the record data, minus one for the length byte itself. A short header
            // with 20 data bytes gives 10 + 5 + 20 - 1 = 34.
            UInt32 packetLength = 0;
            packetLength += linkHeader.HeaderSize;
            packetLength += transportHeader.HeaderSize;
            if (dataRecordBytes != null)
            {
                packetLength += Convert.ToUInt32(dataRecordBytes.Length);
            }
            packetLength--; //without the length byte

            linkHeader.PacketLength = packetLength;

            MemoryStream packetStream = new MemoryStream();
            byte[] linkHeaderBytes = MbusHelper.EncodeLinkHeader(linkHeader);
            packetStream.Write(linkHeaderBytes, 0, linkHeaderBytes.Length);
            byte[] transportHeaderBytes = MbusHelper.EncodeTransportHeader(transportHeader);
            packetStream.Write(transportHeaderBytes, 0, transportHeaderBytes.Length);
            packetStream.Write(dataRecordBytes, 0, dataRecordBytes.Length);
            return packetStream.ToArray();
        }

        /// <summary>
        /// Checks a wireless frame starting at offset and decodes its headers. It drops the frame
        /// if a matching transport header was seen from the same meter in the last ten seconds, and
        /// otherwise raises OnReceivedPacketEvent. Length failures are logged and the frame is
        /// ignored.
        /// </summary>
        public void ProcessPacket(byte[] packetBytes, UInt32 offset = 0)
        {
            if (packetBytes == null || packetBytes.Length < 10)
            {
                Logger.Warn("Decoded packet is invalid (too short)");
                return;
            }

            // Ten bytes, the link header size, must remain after offset.
            if (offset >= packetBytes.Length || packetBytes.Length - offset < 10)
            {
                Logger.Warn("Decoded packet is invalid (too short)");
                return;
            }

            // For example, a first byte of 34 requires at least 35 bytes from offset.
            UInt32 packetBytesSize = Convert.ToUInt32(packetBytes[offset]); //excluding the length byte itself

            if (packetBytes.Length - offset < packetBytesSize + 1)
            {
                Logger.Warn($"Decoded packet is invalid (the nbr of decoded bytes: {packetBytes.Length} is less than the extracted packet length {packetBytesSize + 1})");
                return;
            }

            MbusLinkHeader linkHeader = MbusHelper.DecodeLinkHeader(packetBytes, offset);
            MbusTransportHeader transportHeader = MbusHelper.DecodeTransportHeader(packetBytes, offset + linkHeader.HeaderSize);

            // When no transport header is decoded, these length checks are skipped, and the frame
            // is still cached and raised with PayloadBytes left null.
            if (transportHeader != null)
            {
                UInt32 headersSize = linkHeader.HeaderSize + transportHeader.HeaderSize;
                UInt32 availableBytes = Convert.ToUInt32(packetBytes.Length) - offset;
                // The tests are ordered so the unsigned subtractions in the last one run only once
                // both values are at least headersSize; together they require headersSize <=
                // PacketLength <= availableBytes. With 40 bytes available, 15 header bytes and
                // PacketLength 34, 19 <= 25 passes.
                if (availableBytes < headersSize ||
                    linkHeader.PacketLength < headersSize ||
                    linkHeader.PacketLength - headersSize > availableBytes - headersSize)
                {
                    Logger.Warn($"Decoded packet is invalid (packet length {linkHeader.PacketLength} does not match the headers and the {availableBytes} available bytes)");
                    return;
                }
            }

            // A list created here is stored in the cache only if the frame turns out to be new.
            CachedReceivedPacketList receivedPacketsList = null;
            if (CachedReceivedPackets.ContainsKey(linkHeader))
            {
                receivedPacketsList = CachedReceivedPackets[linkHeader];
            }
            else
            {
                receivedPacketsList = new CachedReceivedPacketList();
            }
            // Entries older than ten seconds are dropped before the check, so a repeat arriving
            // later than that is raised again.
            receivedPacketsList.FlushOldPackets();

            if (!receivedPacketsList.HasReceivedPacket(transportHeader))
            {
                receivedPacketsList.AddReceivedPacket(transportHeader);
                CachedReceivedPackets[linkHeader] = receivedPacketsList;

                byte[] dataRecordBytes = null;
                if (transportHeader != null)
                {
                    // Any bytes after the stated packet length are dropped when the record data is
                    // copied out. The length byte is not counted in PacketLength but is in the link
                    // header's size, hence the + 1.
                    byte[] encryptedBytes = new byte[packetBytes.Length - (offset + linkHeader.HeaderSize + transportHeader.HeaderSize)];
                    Array.Copy(packetBytes, offset + linkHeader.HeaderSize + transportHeader.HeaderSize, encryptedBytes, 0, encryptedBytes.Length);

                    // Continuing the example, 34 + 1 - 15 gives 20 record bytes.
                    dataRecordBytes = new byte[linkHeader.PacketLength + 1 - linkHeader.HeaderSize - transportHeader.HeaderSize];
                    Array.Copy(encryptedBytes, 0, dataRecordBytes, 0, dataRecordBytes.Length);
                }

                try
                {
                    // Handlers get PacketBytes starting at the length byte, whatever offset was
                    // passed.
                    if (offset > 0)
                    {
                        byte[] relevantPacketBytes = new byte[packetBytes.Length - offset];
                        Array.Copy(packetBytes, offset, relevantPacketBytes, 0, relevantPacketBytes.Length);
                        packetBytes = relevantPacketBytes;
                    }

                    // A handler's exception is logged instead of reaching the caller, and once one
                    // handler throws, the handlers after it in the invocation list do not run.
                    OnReceivedPacketEvent?.Invoke(this, new WmbusPacketizerReceivedPacketEventArgs()
                    {
                        LinkHeader = linkHeader,
                        TransportHeader = transportHeader,
                        PayloadBytes = dataRecordBytes,
                        PacketBytes = packetBytes
                    });
                }
                catch (Exception te)
                {
                    Logger.Warn("Opps -- failed publishing event!", te);
                }
            }
        }

        /// <summary>
        /// Recently received transport headers for one meter, each stamped with its local arrival
        /// time.
        /// </summary>
        private class CachedReceivedPacketList
        {
            private List<ReceivedPacket> ReceivedPackets { get; set; } = new List<ReceivedPacket>();

            public CachedReceivedPacketList()
            {
            }

            public int Size()
            {
                return ReceivedPackets.Count;
            }

            internal void FlushOldPackets()
            {
                FlushOldPackets(10);
            }

            internal void FlushOldPackets(int nbrOfValidSeconds = 10)
            {
                FlushOldPackets(TimeSpan.FromSeconds(nbrOfValidSeconds));
            }

            /// <summary>
            /// Keeps only entries received strictly after now minus validSpan and replaces the list
            /// with them, building a new list instead of editing the one being enumerated.
            /// </summary>
            internal void FlushOldPackets(TimeSpan validSpan)
            {
                List<ReceivedPacket> removedPackets = new List<ReceivedPacket>();

                DateTime cutOff = DateTime.Now;
                cutOff = cutOff.Subtract(validSpan);

                foreach (ReceivedPacket receivedPacket in ReceivedPackets)
                {
                    if (receivedPacket.Received.CompareTo(cutOff) > 0)
                    {
                        removedPackets.Add(receivedPacket);
                    }
                }
                ReceivedPackets = removedPackets;
            }

            /// <summary>
            /// Appends without checking for duplicates; ProcessPacket calls HasReceivedPacket
            /// first.
            /// </summary>
            internal bool AddReceivedPacket(MbusTransportHeader transportHeader)
            {
                ReceivedPackets.Add(new ReceivedPacket()
                {
                    Received = DateTime.Now,
                    TransportHeader = transportHeader
                });
                return false;
            }

            /// <summary>
            /// Uses Equals, not CompareTo, so two headers match only if Equals says so; a null
            /// stored header (a packet without one) matches nothing.
            /// </summary>
            internal bool HasReceivedPacket(MbusTransportHeader transportHeader)
            {
                foreach (ReceivedPacket receivedPacket in ReceivedPackets)
                {
                    if (receivedPacket.TransportHeader?.Equals(transportHeader) == true)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// One cache entry: the arrival time used by FlushOldPackets and the header compared by
            /// HasReceivedPacket.
            /// </summary>
            private class ReceivedPacket
            {
                internal DateTime Received { get; set; }
                internal MbusTransportHeader TransportHeader { get; set; }

                public override string ToString()
                {
                    return $"Received @ {Received.ToString()}, {TransportHeader?.ToString()}";
                }
            }
        }
    }
    #endregion
}
