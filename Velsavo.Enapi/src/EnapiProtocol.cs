/*
 * Talks to a serial dongle one command at a time. Connect sets up a transport, on the given port
 * or on each available port in turn, attaches the receive handler and probes with CMD_AVAILABLE.
 * After that, GetDongleVersion or QueryDataObjects go through RawInquire, which frames the command
 * with a length byte and CRC, writes it, and blocks on two AutoResetEvents.
 * Transport_ReceivedTransportData sets those events once it decodes an ACK/NACK or a matching
 * reply from the buffered bytes. The State field, the LastQueried* fields, ResponseException and
 * ResponseDecodedPacket carry results between the sending side and the receive side. CMD_DATA
 * packets are split into M-Bus headers, payload, RSSI and routing bytes and published through
 * OnDataReceivedEvent, whether or not they answer a query.
 */
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;
using Velsavo.Helpers;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;
using Velsavo.Serial;
using log4net;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;

namespace Velsavo.Enapi
{
    /// <summary>
    /// Holds one transport and at most one running inquiry. The receive handler runs on whatever
    /// thread raises ReceivedTransportData, while RawInquire blocks its caller; the two meet
    /// through State and the two wait handles.
    /// </summary>
    public class EnapiProtocol : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EnapiProtocol));

        #region Fields

        /// <summary>
        /// Upper bound on the length value RawInquire writes, checked after the old-firmware +2
        /// adjustment. For example, a 99-byte CMD_DATA payload fails on SVN 1522 or lower (99 + 2 =
        /// 101) but passes on newer firmware.
        /// </summary>
        private const long DATA_PAYLOAD_MAXLENGTH = 100L;
        /// <summary>
        /// This wait applies to each attempt. With 5 attempts and the retry pause between failures,
        /// QueryDataObjects can spend 5 × 1000 + 4 × 500 = 7000 ms before the response wait even
        /// starts.
        /// </summary>
        private const long TIMEOUT_DONGLE_ACK_MILLIS = 1000L;
        /// <summary>
        /// Wait for the reply after the ACK phase; used for both CMD_DATA answers and version
        /// replies.
        /// </summary>
        private const long TIMEOUT_QUERY_DATA_MILLIS = 15000L;
        /// <summary>
        /// Pause between failed ACK attempts only; no pause follows the last attempt.
        /// </summary>
        private const long DONGLE_RETRY_DELAY_MILLIS = 500L;

        // CRC table
        private static readonly ushort[] crc_table = { 0, 15717, 31434, 18351,
            62868, 51441, 36702, 45627, 54861, 60200, 44167, 37346, 9177, 7868, 22803, 25718, 37375, 44186,
            60213, 54864, 25707, 22798, 7841, 9156, 18354, 31447, 15736, 29, 45606, 36675, 51436, 62857, 7835,
            9214, 25681, 22836, 60175, 54890, 37317, 44192, 51414, 62899, 45596, 36729, 15682, 39, 18312, 31469,
            36708, 45569, 62894, 51403, 31472, 18325, 58, 15711, 22825, 25676, 9187, 7814, 44221, 37336, 54903,
            60178, 15670, 83, 18428, 31385, 51362, 62919, 45672, 36621, 60283, 54814, 37297, 44244, 7919, 9098,
            25637, 22848, 44233, 37292, 54787, 60262, 22877, 25656, 9111, 7922, 31364, 18401, 78, 15659, 36624,
            45685, 62938, 51391, 9133, 7880, 22887, 25602, 54841, 60252, 44275, 37270, 62944, 51333, 36650,
            45647, 116, 15633, 31422, 18395, 45650, 36663, 51352, 62973, 18374, 31395, 15628, 105, 25631, 22906,
            7893, 9136, 37259, 44270, 60225, 54820, 31340, 18185, 166, 15811, 36856, 45725, 62770, 51287, 44065,
            37188, 55019, 60302, 22965, 25808, 9087, 7706, 60307, 55030, 37209, 44092, 7687, 9058, 25805, 22952,
            15838, 187, 18196, 31345, 51274, 62767, 45696, 36837, 25847, 22930, 7741, 9048, 37219, 44038, 60329,
            54988, 45754, 36831, 51312, 62741, 18222, 31307, 15844, 129, 62728, 51309, 36802, 45735, 156, 15865,
            31318, 18227, 9029, 7712, 22927, 25834, 54993, 60340, 44059, 37246, 18266, 31295, 15760, 245, 45774,
            36779, 51204, 62817, 37143, 44146, 60381, 54968, 25731, 23014, 7753, 9004, 54949, 60352, 44143,
            37130, 9009, 7764, 23035, 25758, 232, 15757, 31266, 18247, 62844, 51225, 36790, 45779, 22977, 25764,
            8971, 7790, 44117, 37168, 54943, 60410, 36748, 45801, 62790, 51235, 31256, 18301, 210, 15799, 51262,
            62811, 45812, 36753, 15786, 207, 18272, 31237, 7795, 8982, 25785, 23004, 60391, 54914, 37165, 44104};

        /// <summary>
        /// Turns true once more than five consecutive CRC matches have been seen, and nothing sets
        /// it back to false. From then on a CRC mismatch makes the packet handlers drop the packet.
        /// </summary>
        private bool useCRC;
        /// <summary>
        /// Count of consecutive CRC matches. A mismatch resets it to 0, which the handlers test
        /// together with useCRC.
        /// </summary>
        private int crcOK;

        #endregion

        #region Properties

        /// <summary>
        /// Set once in the constructor. Connect and Disconnect set up and clean up this same
        /// instance, so auto-detection reuses it for every port it tries.
        /// </summary>
        internal AbstractSerialTransport Transport { get; private set; }

        /// <summary>
        /// Filled only by a successful GetDongleVersion. While it is null, the SVN comparison in
        /// RawInquire is a lifted comparison with null and yields false, so no +2 length adjustment
        /// is made.
        /// </summary>
        private EnapiVersion DongleVersion { get; set; }
        /// <summary>
        /// Copied onto each query object before it builds its request bytes in QueryDataObjects;
        /// this class never assigns it.
        /// </summary>
        internal EnapiVersion Version { get; set; }

        /// <summary>
        /// True only after a port passed the CMD_AVAILABLE probe; Disconnect clears it once cleanup
        /// succeeds.
        /// </summary>
        internal bool Connected { get; private set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised only from Connect after success. Its configuration's PortName is the port that
        /// answered.
        /// </summary>
        public event EventHandler<EnapiProtocolConnectedEventArgs> OnConnectedEvent;

        /// <summary>
        /// Carries the packet before EncodePacket is applied: the command byte, plus the length
        /// byte, data and two CRC bytes when data is given.
        /// </summary>
        public event EventHandler<EnapiProtocolPacketSentEventArgs> OnPacketSentEvent;
        /// <summary>
        /// Raised for every decoded packet before any length, CRC or state check, so subscribers
        /// also see packets that the handlers later drop.
        /// </summary>
        public event EventHandler<EnapiProtocolPacketReceivedEventArgs> OnPacketReceivedEvent;

        /// <summary>
        /// Raised for each CMD_DATA packet that passes the length and CRC checks. IsEvent is false
        /// only when the packet answered the current query.
        /// </summary>
        public event EventHandler<EnapiProtocolDataReceivedEventArgs> OnDataReceivedEvent;

        #endregion

        #region Methods

        /// <summary>
        /// Prepares the shared receive state. It does not subscribe to Transport; Connect does that
        /// once a transport is set up.
        /// </summary>
        public EnapiProtocol(AbstractSerialTransport transport)
        {
            Logger.Info($"Created for transport {transport}");

            Transport = transport;
            Connected = false;

            // The timer is created with a 250 ms interval and its Elapsed handler is
            // FloodTimer_Elapsed. Elapsed runs on a thread-pool thread. Disconnect stops the
            // timer.
            FloodTimer = new System.Timers.Timer(250.0);
            FloodTimer.Elapsed += FloodTimer_Elapsed;

            // Collects raw transport bytes across calls, so a packet spread over several reads can
            // still be decoded. The same stream is handed to EnapiHelper.DecodePacket on each
            // pass.
            ResponseBuffer = new MemoryStream();
        }

        /// <summary>
        /// Pushes a fixed byte sequence through Transport_ReceivedTransportData as if the transport
        /// had delivered it. It takes the same buffering, decoding and dispatch path, and it
        /// competes for the same semaphore.
        /// </summary>
        private void FloodTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Transport_ReceivedTransportData(this, new byte[]{0x7e, 0x06, 0x4d, 0x44, 0x33, 0x30, 0x91, 0x05, 0x02, 0x00, 0x0b, 0x32, 0x7a, 0xbb, 0x00, 0x00,
                0xc0, 0x2f, 0x2f, 0x0e, 0xfd, 0x3a, 0x28, 0x00, 0x00, 0x00, 0x00, 0x00, 0x82, 0x40, 0xfd, 0x3a,
                0x01, 0x00, 0x02, 0xfd, 0x0f, 0x5e, 0x00, 0x81, 0x80, 0x40, 0xfd, 0x3a, 0x01, 0x84, 0xc0, 0x40,
                0xfd, 0x3a, 0xff, 0xff, 0xff, 0x7f, 0x42, 0xfd, 0x3a, 0x01, 0x00, 0x82, 0x01, 0xfd, 0x3a, 0x00,
                0x00, 0x06, 0x6d, 0x0c, 0x12, 0xc0, 0x01, 0x01, 0x00, 0x02, 0xfd, 0x46, 0xb6, 0x0c, 0x07, 0x91,
                0x05, 0x02, 0x00, 0x80, 0x00, 0x00, 0xeb, 0x08, 0xbe, 0x7e});
        }

        #endregion

        #region Internal

        #region Connection

        /// <summary>
        /// Returns true or throws. If no port passes the probe it throws; otherwise Connected is
        /// true, so the result is never false. With AUTO_DETECT, config.PortName is overwritten
        /// with each candidate. It keeps the working port on success, or the last port tried on
        /// failure.
        /// </summary>
        internal async Task<bool> Connect(
            SerialConfiguration config)
        {
            Logger.Info($"Connecting... {config?.ToString()}");
            // Precondition: config is non-null, since PortName is read here.
            if (config.PortName.Equals(SerialConfiguration.AUTO_DETECT))
            {
                Logger.Info($"Auto-detecting... ");
                // Ports are tried in the order GetAllPortNames returns them. The first port that
                // passes both transport setup and the availability probe is used.
                var availablePorts = await Transport.GetAllPortNames();
                Logger.Info($"Found {availablePorts.Count()} available serial ports");
                foreach (var availablePort in availablePorts)
                {
                    Logger.Info($"Attempting port: {availablePort}");
                    config.PortName = availablePort;
                    // Any exception from setup or probing is logged and the loop moves on, so one
                    // failing port does not end auto-detection.
                    try
                    {
                        var res = await Transport.SetupTransport(config);
                        if (res == true)
                        {
                            // Hook up event to start listening
                            Transport.ReceivedTransportData -= Transport_ReceivedTransportData;
                            // Removing the handler first keeps a single subscription while the
                            // same Transport is reused port after port. Otherwise each tried port
                            // would add another copy, and incoming bytes would be appended to
                            // ResponseBuffer more than once.
                            Transport.ReceivedTransportData += Transport_ReceivedTransportData;

                            // Connection successfully established -- now let's see if the dongle is reachable/talkative...
                            var dongleIsAvailable = await IsDongleAvailable();
                            // The probe depends on the handler attached above, because its ACK
                            // reaches RawInquire only through Transport_ReceivedTransportData.
                            if (dongleIsAvailable == true)
                            {
                                // Everything seems to be alright!
                                Connected = true;

                                // Break the loop and let us begin our work!
                                break;
                            }
                            else
                            {
                                // A port that opened but whose dongle did not ACK is closed before
                                // the next candidate is tried.
                                await Transport.CleanupTransport();
                            }
                        }
                        else
                        {
                            // Failed setting up transport -- next port please...
                        }
                    }
                    catch (Exception e)
                    {
                        // Failed talking with dongle -- proceed with next port...
                        Logger.Warn($"Failed opening port", e);
                    }
                }
            }
            else
            {
                // Only the caller's port is tried; any failure falls through to the throw below.
                Logger.Info($"Attempt to connect to specified config... ");
                // Attempt to connect to the specified config only...
                try
                {
                    var res = await Transport.SetupTransport(config);
                    if (res == true)
                    {
                        // Hook up event to start listening
                        Transport.ReceivedTransportData += Transport_ReceivedTransportData;

                        // Connection successfully established -- now let's see if the dongle is reachable/talkative...
                        var dongleIsAvailable = await IsDongleAvailable();
                        if (dongleIsAvailable == true)
                        {
                            // Everything seems to be alright!
                            Connected = true;
                        }
                        else
                        {
                            // The transport is released when the dongle does not answer, and
                            // Connected stays false.
                            await Transport.CleanupTransport();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failed talking with dongle
                    Logger.Warn($"Failed opening port", e);
                }
            }

            // Success raises OnConnectedEvent before returning; failure throws instead of
            // returning false.
            if (Connected == true)
            {
                Logger.Info($"Great success using config: {config?.ToString()}");
                OnConnectedEvent?.Invoke(this, new EnapiProtocolConnectedEventArgs { Configuration = config });
            }
            else
            {
                Logger.Error("Failed finding any dongle to work with...");
                throw new Exception("Failed finding dongle on any of the known serial ports");
            }

            return Connected;
        }

        /// <summary>
        /// Returns false, leaving Connected and the timer as they were, when CleanupTransport
        /// throws. The receive handler stays subscribed in both outcomes.
        /// </summary>
        internal async Task<bool> Disconnect()
        {
            Logger.Info($"Disconnecting...");
            try
            {
                await Transport.CleanupTransport();

                FloodTimer.Stop();

                Connected = false;

                return true;
            }
            catch (Exception e)
            {
                Logger.Warn($"Failed closing port", e);
            }

            return false;
        }

        /// <summary>
        /// Detaches the subscribers of the sent and received packet events so those events are no
        /// longer raised.
        /// </summary>
        public void Dispose()
        {
            OnPacketSentEvent = null;
            OnPacketReceivedEvent = null;
        }

        #endregion

        #region Dongle

        /// <summary>
        /// Sends CMD_AVAILABLE with one attempt and no response wait, so it gives true only if an
        /// ACK is decoded within 1000 ms. A NACK, a timeout or a busy protocol all make RawInquire
        /// throw, and the catch turns that into false.
        /// </summary>
        internal async Task<bool> IsDongleAvailable()
        {
            Logger.Info($"Checking if dongle is available");

            try
            {
                await RawInquire(
                    EnapiDongleCommand.CMD_AVAILABLE,
                    null,
                    awaitAck: true,
                    waitForResponse: false,
                    nbrOfDongleNotReadyRetries: 1);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error($"Failed checking dongle-availability", e);
            }

            return false;
        }

        /// <summary>
        /// Sends CMD_VERSION without waiting for an ACK. ProcessDecodedDongleVersion accepts the
        /// reply and RawInquire returns it as ResponseDecodedPacket. Errors are logged and give
        /// null instead of an exception.
        /// </summary>
        internal async Task<EnapiVersion> GetDongleVersion()
        {
            try
            {
                var response = await RawInquire(
                    EnapiDongleCommand.CMD_VERSION,
                    null,
                    awaitAck: false,
                    waitForResponse: true,
                    nbrOfDongleNotReadyRetries: 1);
                // ProcessDecodedDongleVersion accepts 9 or more bytes, but only a reply of exactly
                // 9 decoded bytes becomes DongleVersion here. Any other length returns null and
                // leaves DongleVersion unchanged.
                if (response != null &&
                    response.Length == 9)
                {
                    // total packet: 00 0D 02 03 FB 49 00 15 14 80 0F A3 3A
                    // decoded packet: 0D 02 03 FB 49 00 15 14 80 0F A3 3A (CMD_VERSION, HW, FW, SVN, FID, CRC16.MSB, CRC16.LSB)
                    // .... so the 02 03 FB 49 00 15 14 80  (FID) effectively identifies the verison used

                    // total packet: 0E 02 02 03 FB 49 00 15 14 80 00 CC 85 
                    // decoded packet: 02 02 03 FB 49 00 15 14 80 00 CC 85 (CMD_VERSION_LONG, HW, FW, SVN, FID, QUIRKS(2), CRC16.MSB, CRC16.LSB)

                    // CMD_VERSION & CMD_VERSION_LONG are identical, except for version string existing if it's CMD_VERSION_LONG

                    DongleVersion = new EnapiVersion(response, 2);

                    return DongleVersion;
                }
            }
            catch (Exception e)
            {
                Logger.Error($"Failed checking dongle-availability", e);
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Wraps a single object so it gets the same framing and response matching as
        /// QueryDataObjects. The answer arrives through the object's ProcessResponse.
        /// </summary>
        internal async Task QueryDataObject(string identificationNumber, string encryptionKey, AbstractEnapiQueryObject queryObject)
        {
            Logger.Info($"Querying object {queryObject?.ToString()} with id {identificationNumber}");
            await QueryDataObjects(identificationNumber, encryptionKey, new AbstractEnapiQueryObject[] { queryObject });
        }

        /// <summary>
        /// Builds the CMD_DATA payload and records what was asked so the receive side can recognise
        /// the answer. It then blocks in RawInquire until the query objects have processed the
        /// reply or an error is thrown. Results reach the caller through the query objects, not
        /// through a return value.
        /// </summary>
        internal async Task QueryDataObjects(string identificationNumber, string encryptionKey, AbstractEnapiQueryObject[] queryObjects)
        {
            Logger.Info($"Querying {queryObjects.Length} objects with id {identificationNumber}");
            Logger.Info($"Encryption key = {(string.IsNullOrEmpty(encryptionKey) ? "<default>" : "<set>")}");

            /*
         [1-16]   AES key (UTF-8/ASCII Hex-encoded string)
         [17-20]  ID number of repeater/meter
         [21-22]  Mbus sequence number
         [23-23]  The object request bytes

         00                                // command DATA
         21                                // length inc. CRC params
         00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00  // first 16 bytes of password (optional if repeater has been configured with an "all zero" password)
         05 91 01 0f 00                    // repeater/concentrator ID (reverse order!)
         E8 94                             // arbitrary content -- any two bytes can be used (response key)
         01 97 DC 80 06 00 2F 00 00 FF FF  // object key including any possible object specific options and the object request terminator (80 FF FF)
         4B BE                             // CRC

        Response data given the factory default password is left unaltered can contain the following payload:
        0E 68 44 65 6D 6F 20 52 65 70 65 61 74 65 72 80 20
        i.e. "Demo Repeater" is returned plus 0x80 which is a terminator.
        */

            // Setup the query bytearray
            var queryMemoryStream = new MemoryStream();

            // The "password"/"AES key"
            // ---------------------------------
            byte[] passwordBytes = null;
            // A key must be exactly 32 characters, which HexStringToBytes turns into 16 bytes.
            // Null or empty uses 16 zero bytes. Any other length throws before anything is sent.
            if (!string.IsNullOrEmpty(encryptionKey))
            {
                if (encryptionKey.Length != 32)
                {
                    throw new ArgumentException("Invalid encryption key length!");
                }
                passwordBytes = encryptionKey.HexStringToBytes();
            }
            else
            {
                // Create initial default repeater "factory/default" password
                passwordBytes = new byte[16];
                for (int i = 0; i < passwordBytes.Length; i++)
                {
                    passwordBytes[i] = 0x00;
                }
            }

            // The payload order is key, identification bytes, two sequence bytes, one length byte,
            // then the object requests. With a 4-byte ID that is 16 + 4 + 2 + 1 = 23 bytes before
            // the objects, leaving 77 under the 100-byte cap, or 75 on SVN 1522 and lower.
            queryMemoryStream.Write(passwordBytes, 0, passwordBytes.Length);

            // IdentificationNumberToBytes decides how many ID bytes are written; the same array is
            // kept in LastQueriedIdentificationNumber.
            var identificationNumberBytes = identificationNumber.IdentificationNumberToBytes();
            queryMemoryStream.Write(identificationNumberBytes, 0, identificationNumberBytes.Length);

            var sequenceNumberBytes = new byte[2];
            // These two random bytes are the response key. ProcessDecodedResponseData accepts a
            // reply only if the same two bytes appear at offset 8 of its payload.
            new Random().NextBytes(sequenceNumberBytes);
            // Neither sequence byte ever ends up as 0x7D or 0x7E, because such a value is raised
            // by 5: 0x7D becomes 0x82 and 0x7E becomes 0x83.
            if (sequenceNumberBytes[0] == 0x7D ||
                sequenceNumberBytes[0] == 0x7E)
                sequenceNumberBytes[0] += 0x05;
            if (sequenceNumberBytes[1] == 0x7D ||
                sequenceNumberBytes[1] == 0x7E)
                sequenceNumberBytes[1] += 0x05;
            queryMemoryStream.Write(sequenceNumberBytes, 0, sequenceNumberBytes.Length);

            var objectQueryStream = new MemoryStream();
            // Object requests are concatenated in array order. The reply must answer them in that
            // same order, because ProcessDecodedResponseData hands the shared response buffer to
            // the objects in this order.
            foreach (var queryObject in queryObjects)
            {
                // Each object gets Version before GenerateRequest, so its request bytes can depend
                // on it.
                queryObject.Version = Version;
                var queryObjectBytes = queryObject.GenerateRequest();
                objectQueryStream.Write(queryObjectBytes, 0, queryObjectBytes.Length);
            }
            var objectQueryBytes = objectQueryStream.ToArray();

            // A single byte counts all object request bytes together; the reply carries its own
            // object-response length at payload offset 10.
            queryMemoryStream.WriteByte((byte)objectQueryBytes.Length);
            queryMemoryStream.Write(objectQueryBytes, 0, objectQueryBytes.Length);

            // Written before RawInquire so the receive handler can match the reply during the
            // wait.
            LastQueriedSequenceNumber = sequenceNumberBytes;
            LastQueriedIdentificationNumber = identificationNumberBytes;
            LastQueriedObjects = queryObjects;

            // Issue the inquiry (await Dongle ACK to start with; wait for response after that!
            await RawInquire(
                EnapiDongleCommand.CMD_DATA,
                queryMemoryStream.ToArray(),
                awaitAck: true,
                waitForResponse: true,
                nbrOfDongleNotReadyRetries: 5);
        }

        #endregion

        #region Private

        #region Dongle communication

        /// <summary>
        /// Frames, sends and waits for one command. It returns ResponseDecodedPacket, which is null
        /// when no response was awaited, or throws the recorded ResponseException. After the retry
        /// and wait phases, State is set back to IDLE before the result is returned or thrown.
        /// </summary>
        private async Task<byte[]> RawInquire(
            EnapiDongleCommand dongleCommand,
            byte[] data,
            bool awaitAck,
            bool waitForResponse,
            int nbrOfDongleNotReadyRetries)
        {
            Logger.Info($"Raw inquiry of dongle command {dongleCommand.ToString()} with data =  {data?.Length ?? 0} bytes ({nbrOfDongleNotReadyRetries} retries to dongle-ack)");

            // Only one inquiry at a time: a second caller gets an exception instead of waiting.
            if (State != EnapiProtocolState.IDLE)
            {
                throw new Exception("Protocol busy; already processing an inquiry");
            }

            // Create a package
            // ------------------------
            var packetBytesStream = new MemoryStream();
            // The command byte always comes first. Without data, the packet is just that byte,
            // with no length or CRC.
            packetBytesStream.WriteByte((byte)dongleCommand);
            if (data != null)
            {
                var dataLength = data.Length;
                // Older dongle firmware (SVN 1522 and below) expects the data length to include 2 extra bytes
                if (dongleCommand == EnapiDongleCommand.CMD_DATA &&
                    DongleVersion?.Svn <= 1522)
                {
                    dataLength += 2;
                }
                // The check applies to the length value after the +2 adjustment, not to the number
                // of bytes written.
                if (dataLength > DATA_PAYLOAD_MAXLENGTH)
                {
                    throw new Exception($"Too much data -- exceeds max limit of {DATA_PAYLOAD_MAXLENGTH} bytes");
                }
                // Convert.ToByte cannot overflow here, because the check above limits the value to
                // 100.
                packetBytesStream.WriteByte(Convert.ToByte(dataLength));
                packetBytesStream.Write(data, 0, data.Length);

                // Generate CRC over currently written packetStream
                var unencodedBytes = packetBytesStream.ToArray();
                // The CRC covers the command, length and data bytes, that is, everything written
                // so far.
                var crc = Convert.ToUInt16(CalcCrc(unencodedBytes, unencodedBytes.Length, 0));
                var crcBytes = crc.UnsignedShortToBytes(true);
                packetBytesStream.Write(crcBytes, 0, crcBytes.Length);
            }
            var packetBytes = packetBytesStream.ToArray();

            // Trigger event
            OnPacketSentEvent?.Invoke(this, new EnapiProtocolPacketSentEventArgs { PacketBytes = packetBytes });

            // Encode package
            var encodedPacketBytes = EnapiHelper.EncodePacket(packetBytes);
            Logger.Debug($"--> {encodedPacketBytes.ByteArrayToHexString(0, "0x", " ", "[", "]")}");

            // Results of any earlier inquiry are cleared before the first write, so they cannot be
            // returned or thrown for this one.
            ResponseException = null;
            ResponseDecodedPacket = null;
            // The count is total attempts, not extra ones. With 1, a single failed ACK ends the
            // loop; with 5, at most five writes are made.
            DongleNotReadyRetriesLeft = nbrOfDongleNotReadyRetries;
            do
            {
                // Reset internal state
                State = EnapiProtocolState.INQUIRY_PENDING_DONGLE_READY;

                // Write packet bytes to transport
                Logger.Info($"Writing packet bytes to transport");
                // Every pass writes the same encoded bytes. State was just set to
                // INQUIRY_PENDING_DONGLE_READY, the only state in which ProcessDecodedDongleAnswer
                // acts on an ACK or NACK.
                await Transport.WriteTransportData(encodedPacketBytes);

                // Wait for Dongle ACK
                if (awaitAck)
                {
                    Logger.Info($"Awaiting dongle ACK");
                    // The receive side sets this event when it handles a 1- or 4-byte ACK or NACK
                    // while pending, and State tells the two apart. On timeout, State becomes
                    // INQUIRY_TIMEOUT.
                    if (!InquireAckReceived.WaitOne(TimeSpan.FromMilliseconds(TIMEOUT_DONGLE_ACK_MILLIS)))
                    {
                        Logger.Warn($"Awaiting dongle ACK timedout");
                        ResponseException = new TimeoutException("Timeout awaiting dongle ACK");
                        State = EnapiProtocolState.INQUIRY_TIMEOUT;
                    }
                    // A NACK and a timeout both count as a failed attempt.
                    if (State != EnapiProtocolState.INQUIRY_DONGLE_READY_ACK)
                    {
                        DongleNotReadyRetriesLeft--;
                        Logger.Warn($"Dongle said; {State.ToString()}, and there's {DongleNotReadyRetriesLeft} reties left...");
                        if (DongleNotReadyRetriesLeft > 0)
                        {
                            Logger.Info($"There are more attempts left -- wait a while and then let's try again!");
                            // Cleared so that the error of an attempt that will be retried is not
                            // thrown; only the last attempt's error survives the loop.
                            ResponseException = null;
                            Thread.Sleep(TimeSpan.FromMilliseconds(DONGLE_RETRY_DELAY_MILLIS));
                        }
                    }
                }
                else
                {
                    Logger.Info("SKIP DONGLE ack");
                    // With no ACK expected, the loop ends after one write. A version reply
                    // arriving while State is still pending is also accepted by
                    // ProcessDecodedDongleVersion.
                    State = EnapiProtocolState.INQUIRY_DONGLE_READY_ACK;
                }
            } while (State != EnapiProtocolState.INQUIRY_DONGLE_READY_ACK && DongleNotReadyRetriesLeft > 0);

            if (State == EnapiProtocolState.INQUIRY_DONGLE_READY_ACK)
            {
                if (waitForResponse)
                {
                    Logger.Info($"Awaiting a response");
                    // Set by ProcessDecodedDongleVersion, or by ProcessDecodedData when a reply
                    // matched; both update State before setting it.
                    if (!InquireResponseReceived.WaitOne(TimeSpan.FromMilliseconds(TIMEOUT_QUERY_DATA_MILLIS)))
                    {
                        Logger.Warn($"Awaiting response timedout");
                        ResponseException = new TimeoutException("Timeout awaiting data response");
                        State = EnapiProtocolState.INQUIRY_TIMEOUT;
                    }
                    // A matched reply whose processing failed leaves State at INQUIRY_FAILED with
                    // ResponseException already set, and that exception is kept here.
                    if (State == EnapiProtocolState.INQUIRY_SUCCSESSFUL)
                    {
                        Logger.Info($"Done -- we got the response!");
                    }
                    else if (ResponseException == null)
                    {
                        // Fallback so that a wait which did not end in success is never returned
                        // as a normal result.
                        ResponseException = new Exception("Data response failed for unknown reason");
                    }
                }
                else
                {
                    Logger.Info($"Done -- no object query respons to wait for since we didn't send any request...");
                }
            }
            else if (ResponseException == null)
            {
                // Reached when the attempts ran out without an ACK and no specific error was kept.
                ResponseException = new Exception("Dongle ACK failed for unknown reason");
            }

            Logger.Info($"Inquire finished -- State = {State}, Exception = {ResponseException?.ToString()}");
            // Reset before throwing, so the next inquiry is accepted even after a failure.
            State = EnapiProtocolState.IDLE;
            if (ResponseException != null)
            {
                throw ResponseException;
            }
            // For CMD_DATA this is the whole decoded reply packet; the parsed values are already
            // inside the query objects.
            return ResponseDecodedPacket;
        }

        /// <summary>
        /// Signalled by the receive side for the ACK phase; as an AutoResetEvent, each Set lets one
        /// WaitOne through.
        /// </summary>
        private readonly AutoResetEvent InquireAckReceived = new AutoResetEvent(false);
        /// <summary>
        /// Signalled once a version reply or a matching data reply has been processed.
        /// </summary>
        private readonly AutoResetEvent InquireResponseReceived = new AutoResetEvent(false);

        /// <summary>
        /// Appends incoming bytes to ResponseBuffer, decodes as many packets as it can, and
        /// dispatches each one by its first byte. The semaphore lets only one call work on the
        /// buffer and the shared state at a time, so overlapping deliveries queue up instead of
        /// interleaving.
        /// </summary>
        private void Transport_ReceivedTransportData(
            object sender,
            byte[] data)
        {
            Logger.Info($"Data received!");

            // -------------------------------------------------
            Logger.Info($"Trying to get access to semaphore!");
            // Waits until the previous call releases in its finally block, which happens even if
            // that call threw.
            ProcessingReceivedData.WaitOne();
            Logger.Info($"Entered semaphore safe-zone!");
            try
            {
                // -------------------------------------------------
                if (data != null &&
                    data.Length > 0)
                {
                    Logger.Info($"Appending {data.Length} bytes to the buffer...");
                    ResponseBuffer.Write(data, 0, data.Length);
                    Logger.Info($"ResponseBuffer now has {ResponseBuffer.Length} bytes;");
                    Logger.Debug($"--> {ResponseBuffer.ToArray().ByteArrayToHexString(0, "0x", " ", "[", "]")}");

                    byte[] decodedBytes = null;
                    do
                    {
                        Logger.Info($"Try to decode a full packet ({ResponseBuffer.Length}) bytes left");
                        // DecodePacket is called again and again on the same buffer until it
                        // yields null, so several packets delivered in one chunk are all handled
                        // in this call.
                        decodedBytes = EnapiHelper.DecodePacket(ResponseBuffer);

                        if (decodedBytes != null &&
                            decodedBytes.Length > 0)
                        {
                            // Raise OnPacketReceivedEvent event
                            OnPacketReceivedEvent?.Invoke(this, new EnapiProtocolPacketReceivedEventArgs { PacketBytes = decodedBytes });

                            // Let's see what we've got...
                            var dongleCmd = (EnapiDongleCommand)decodedBytes[0];
                            Logger.Info($"Found decoded packet with dongle cmd; {dongleCmd} consisting of {decodedBytes.Length} bytes ({ResponseBuffer.Length} bytes left in buffer)");
                            Logger.Debug($"--> {decodedBytes.ByteArrayToHexString(0, "0x", " ", "[", "]")}");

                            // A failure while processing one packet is logged, and the loop goes
                            // on to the next packet.
                            try
                            {
                                // Command bytes not listed here are still reported through
                                // OnPacketReceivedEvent but are otherwise ignored.
                                switch (dongleCmd)
                                {
                                    case EnapiDongleCommand.CMD_NACK:
                                    case EnapiDongleCommand.CMD_ACK:
                                        ProcessDecodedDongleAnswer(decodedBytes);
                                        break;
                                    case EnapiDongleCommand.CMD_VERSION_LONG:
                                    case EnapiDongleCommand.CMD_VERSION:
                                        ProcessDecodedDongleVersion(decodedBytes);
                                        break;
                                    case EnapiDongleCommand.CMD_DATA:
                                        ProcessDecodedData(decodedBytes);
                                        break;
                                }
                            }
                            catch (Exception e)
                            {
                                Logger.Warn($"Opps... processing of decoded packet failed: {e.Message}");
                            }
                        }
                    }
                    while (decodedBytes != null);
                }
            }
            finally
            {
                Logger.Info($"Releasing semaphore -- we're done...");
                ProcessingReceivedData.Release();
                Logger.Info($"Semaphore released!");
            }
        }

        /// <summary>
        /// Acts only on packets of 1 or 4 bytes; other lengths are dropped without signalling, so
        /// RawInquire runs into its ACK timeout. Outside INQUIRY_PENDING_DONGLE_READY the answer
        /// only records an exception. A running RawInquire then throws it when it finishes; when
        /// idle, the next RawInquire clears it.
        /// </summary>
        private void ProcessDecodedDongleAnswer(byte[] decodedBytes)
        {
            Logger.Info($"Processing decoded dongle answer ({decodedBytes.Length} decoded bytes)");
            if (decodedBytes != null &&
                (decodedBytes.Length == 1 ||
                 decodedBytes.Length == 4))
            {
                if (State == EnapiProtocolState.INQUIRY_PENDING_DONGLE_READY)
                {
                    var responseCode = (EnapiDongleCommand)decodedBytes[0];
                    switch (responseCode)
                    {
                        case EnapiDongleCommand.CMD_NACK:
                            State = EnapiProtocolState.INQUIRY_FAILED;
                            ResponseException = new Exception("Dongle NOT ready");
                            break;
                        case EnapiDongleCommand.CMD_ACK:
                            State = EnapiProtocolState.INQUIRY_DONGLE_READY_ACK;
                            break;
                        default:
                            State = EnapiProtocolState.INQUIRY_FAILED;
                            ResponseException = new Exception("Unexpected dongle response when awaiting ACK");
                            break;
                    }
                    // Signalled for every answer in the pending state, NACK included, so
                    // RawInquire wakes at once instead of waiting out the timeout.
                    InquireAckReceived.Set();
                }
                else
                {
                    ResponseException = new Exception("Unexpected dongle ACK/NACK response");
                }
            }
        }

        /// <summary>
        /// Table-driven 16-bit CRC over the first len bytes, starting from zero. For each byte, the
        /// high byte of the running value is XORed with the input byte to pick a table entry, and
        /// that entry is XORed with the value shifted left by 8. The result is inverted, so len 0
        /// gives 0xFFFF.
        /// </summary>
        public ushort CalcCrc(byte[] bytes, int len, ushort startVal)
        {
            ushort crc = 0x0000;

            for (int i = 0; i < len; i++)
            {
                crc = (ushort)((crc << 8) ^ crc_table[(crc >> 8) ^ bytes[i]]);
            }
            crc = (ushort)(~crc);

            return (ushort)crc;
        }

        /// <summary>
        /// Compares the CRC of the bytes before indexCrc with the two bytes at indexCrc, read high
        /// byte first (0xCC 0x85 gives 0xCC85). It reports only through crcOK and useCRC, and
        /// callers drop a packet when useCRC is true and crcOK is 0. Until more than five packets
        /// in a row have matched, mismatching packets still pass. For example, after six matches
        /// crcOK is 6 and useCRC turns true; the next mismatch sets crcOK to 0 and the packet is
        /// dropped.
        /// </summary>
        private void ProcessCrcCheck(byte[] bytes,int indexCrc)
        {
            // Verify CRC on decodedBytes
            var crc = Convert.ToUInt16(CalcCrc(bytes, indexCrc, 0x0000));
            var actualCrc = (ushort)(Convert.ToUInt16(bytes[indexCrc] << 8) + Convert.ToUInt16(bytes[indexCrc+1]));
            if (actualCrc != crc)
            {
                crcOK = 0;
                if (useCRC)
                {
                    Logger.Warn($"Decoded packet is invalid (invalid CRC)");
                    return;
                }
            }
            else
            {
                crcOK++;
                if (crcOK > 5)
                {
                    useCRC = true;
                }
            }
        }

        /// <summary>
        /// Needs at least 9 bytes, a CRC that passes the gate, and a pending or ACKed inquiry. Then
        /// the whole packet becomes the response and RawInquire is woken; in any other state the
        /// packet is ignored.
        /// </summary>
        private void ProcessDecodedDongleVersion(byte[] decodedBytes)
        {
            Logger.Info($"Processing decoded dongle version ({decodedBytes.Length} decoded bytes)");
            if (decodedBytes == null ||
                decodedBytes.Length < 9)
            {
                Logger.Warn($"Decoded packet is invalid (too short)");
                return;
            }

            // The last two bytes are the CRC.
            ProcessCrcCheck(decodedBytes, decodedBytes.Length - 2);
            if (useCRC && crcOK == 0)
            {
                return;
            }

            if (State != EnapiProtocolState.INQUIRY_PENDING_DONGLE_READY &&
                State != EnapiProtocolState.INQUIRY_DONGLE_READY_ACK)
            {
                Logger.Info($"Ignored version packet - we're not expecting anything right now...");
                return;
            }

            ResponseDecodedPacket = decodedBytes;
            State = EnapiProtocolState.INQUIRY_SUCCSESSFUL;
            InquireResponseReceived.Set();
        }

        /// <summary>
        /// Splits a CMD_DATA packet into M-Bus link and transport headers, payload, and trailing
        /// extras (routing data, RSSI, CRC). It then checks whether the packet answers the current
        /// query and publishes it. Packets under 12 bytes, packets stopped by the CRC gate and
        /// packets whose lengths contradict each other are dropped with a warning and raise no
        /// event.
        /// </summary>
        private void ProcessDecodedData(byte[] decodedBytes)
        {
            if (decodedBytes == null ||
                decodedBytes.Length < 12)
            {
                Logger.Warn($"Decoded packet is invalid (too short)");
                return;
            }

            ProcessCrcCheck(decodedBytes, decodedBytes.Length - 2);
            if (useCRC && crcOK == 0)
            {
                return;
            }

            // -------------------------------------------------
            // First remove the leading decoded dongle command byte (all bytes thereafter)
            // -------------------------------------------------
            byte[] decodedBytesWithoutCrc = new byte[decodedBytes.Length - 4];
            // Copies Length - 4 bytes starting at index 1, so the result drops the command byte
            // and the last three bytes. A 40-byte packet gives 36 bytes taken from indices 1 to
            // 36. This array is used only as RawBytes in the event.
            Array.Copy(decodedBytes, 1, decodedBytesWithoutCrc, 0, decodedBytes.Length - 4);
            decodedBytesWithoutCrc[0]--; // remove pseudo/reserved byte from length byte

            // -------------------------------------------------
            // Then remove the first decodedBytes[0] which represents
            // the "length-byte" -- we expect the total stripped decodedBytes to contain at least
            // decodedBytes[0]+1 bytes (all raw mbus bytes + 1 length byte)
            // -------------------------------------------------
            byte[] decodedBytesWithLengthByteRemoved = new byte[decodedBytes.Length - 1];
            // This array drops only the command byte: element 0 is the first byte after the
            // command, and the last two bytes are still the CRC. A 40-byte packet gives 39 bytes.
            Array.Copy(decodedBytes, 1, decodedBytesWithLengthByteRemoved, 0, decodedBytes.Length - 1);

            Logger.Info($"Processing decoded data ({decodedBytes.Length} decoded bytes)");

            var expectedBytesInPacket = Convert.ToUInt32(decodedBytesWithLengthByteRemoved[0]);
            Logger.Info($"Extracted packet length (excluding the length-byte itself); {expectedBytesInPacket}");
            // Example: a first byte of 0x2C (44) needs at least 45 bytes here, and fewer drops the
            // packet.
            if (decodedBytesWithLengthByteRemoved.Length < (expectedBytesInPacket + 1))
            {
                Logger.Warn($"Decoded packet is invalid (the nbr of decoded bytes: {decodedBytesWithLengthByteRemoved.Length} is less than the extracted packet length {(expectedBytesInPacket + 1)})");
                return;
            }

            // -------------------------------------------------
            // Extract mbus headers (works for both MODE S and MODE T -- but not for MODE C since mbus headers are removed as they're encrypted in that case)
            // -------------------------------------------------
            var linkHeader = MbusHelper.DecodeLinkHeader(decodedBytesWithLengthByteRemoved, 0);
            Logger.Info($"Extracted data MBUS header: {linkHeader}");
            // The transport header is decoded right after the link header, at offset HeaderSize. A
            // null result skips payload extraction and leaves mbusContentBytes null.
            var transportHeader = MbusHelper.DecodeTransportHeader(decodedBytesWithLengthByteRemoved, linkHeader.HeaderSize);
            Logger.Info($"Extracted data transport header: {transportHeader}");

            byte[] mbusContentBytes = null;
            if (transportHeader != null)
            {
                // -------------------------------------------------
                // Extract any remaining device content within the following "remaining" bytes
                // NOTE: This is also where an "secure" MODE C-message typically resides
                // -------------------------------------------------
                if ((linkHeader.HeaderSize + transportHeader.HeaderSize) > decodedBytesWithLengthByteRemoved.Length)
                {
                    Logger.Warn($"Decoded packet is invalid (headers exceed the nbr of decoded bytes: {decodedBytesWithLengthByteRemoved.Length})");
                    return;
                }
                // Everything after both headers, extras and CRC included, before it is trimmed to
                // the M-Bus length below.
                var headerLessDataBytes = new byte[decodedBytesWithLengthByteRemoved.Length - (linkHeader.HeaderSize + transportHeader.HeaderSize)];
                Array.Copy(decodedBytesWithLengthByteRemoved, (linkHeader.HeaderSize + transportHeader.HeaderSize), headerLessDataBytes, 0, headerLessDataBytes.Length);
                Logger.Info($"Found {headerLessDataBytes.Length} headerLessDataBytes");

                // -------------------------------------------------
                // Take the full mbus length and remove counted header stuff to get the actual MBUS packet packetLength (e.g. without any DongleVersion-time appended RSSI, CRC, UNIX-timestamps etc.)
                // -------------------------------------------------
                var nbrOfBytesLeftInMbusPacket = linkHeader.PacketLength - 1 - linkHeader.HeaderSize - transportHeader.HeaderSize;
                Logger.Info($"- linkHeader.PacketLength: {linkHeader.PacketLength}");
                Logger.Info($"- linkHeader.HeaderSize: {linkHeader.HeaderSize}");
                Logger.Info($"- transportHeader.HeaderSize: {transportHeader.HeaderSize}");
                Logger.Info($"- nbrOfBytesLeftInMbusPacket: {nbrOfBytesLeftInMbusPacket}");
                // PacketLength - 1 - both header sizes is the payload length. For example,
                // PacketLength 44 with headers of 10 and 2 gives 44 - 1 - 10 - 2 = 31 payload
                // bytes, and those must fit in headerLessDataBytes.
                if (nbrOfBytesLeftInMbusPacket < 0 ||
                    nbrOfBytesLeftInMbusPacket > headerLessDataBytes.Length)
                {
                    Logger.Warn($"Decoded packet is invalid (packet length {linkHeader.PacketLength} does not fit the {headerLessDataBytes.Length} headerLessDataBytes)");
                    return;
                }
                mbusContentBytes = new byte[nbrOfBytesLeftInMbusPacket];
                Array.Copy(headerLessDataBytes, 0, mbusContentBytes, 0, mbusContentBytes.Length);
                Logger.Info($"Found {mbusContentBytes.Length} packetBytes");
            }

            // -------------------------------------------------
            // Extract any extra DongleMbus-version and/or CMD_VERSION_MBUS_STARTS-time specific bytes like RSSI & UNIX timestamps etc.
            // -------------------------------------------------
            byte[] extraBytes = null;
            // Bytes past index PacketLength - 1 are extras appended after the M-Bus frame. With 39
            // bytes and PacketLength 31, the 9 bytes from index 30 onward are extras, ending with
            // the two CRC bytes.
            var extraBytesLength = (decodedBytesWithLengthByteRemoved.Length - (linkHeader.PacketLength - 1));
            // PacketLength 0 would give a negative copy offset, so such packets get no extras.
            if (extraBytesLength > 0 &&
                linkHeader.PacketLength >= 1)
            {
                extraBytes = new byte[extraBytesLength];
                Array.Copy(decodedBytesWithLengthByteRemoved, (linkHeader.PacketLength - 1), extraBytes, 0, extraBytesLength);
                Logger.Info($"Found {extraBytes.Length} extraBytes");
            }

            // -------------------------------------------------
            // Extract RSSI 
            // -------------------------------------------------
            int rssi = 0;
            if (extraBytes != null &&
                extraBytes.Length >= 3)
            {
                // The byte just before the two CRC bytes, read as signed; 0xB5 gives -75.
                rssi = Convert.ToInt32((sbyte)extraBytes[extraBytes.Length - 3]);
                Logger.Info($"Extracted RSSI: {rssi}");
            }

            // -------------------------------------------------
            // Extract trace route history!
            // -------------------------------------------------
            EnapiDataExtraRoutingHeader routingHeader = null;
            if (extraBytes != null &&
                extraBytes.Length >= 5)
            {
                // Drops the RSSI and CRC bytes so only the leading extras reach the routing
                // decoder; 7 extras leave 4. With 3 or 4 extras there is an RSSI but no routing
                // header.
                Array.Resize<byte>(ref extraBytes, extraBytes.Length - 3);
                routingHeader = EnapiHelper.DecodeDataExtraRoutingHeader(extraBytes, 0);
                Logger.Info($"Extracted data routing header: {routingHeader}");
            }

            // Stays true for unsolicited packets; it is cleared only when the packet matched the
            // current query.
            var isEvent = true;

            // -------------------------------------------------
            // Attempt to process this as a response to our query!
            // -------------------------------------------------
            if (ProcessDecodedResponseData(linkHeader, transportHeader, mbusContentBytes, rssi))
            {
                // This must be a response!
                isEvent = false;

                // Resolve it for the awaiting await
                ResponseDecodedPacket = decodedBytes;
                // Set whenever ProcessDecodedResponseData returned true, including for a matched
                // reply that failed, so RawInquire wakes and throws instead of timing out.
                InquireResponseReceived.Set();
            }

            // -------------------------------------------------
            try
            {
                // This builds upon any converted mbus bytes
                OnDataReceivedEvent?.Invoke(this, new EnapiProtocolDataReceivedEventArgs
                {
                    IsEvent = isEvent,

                    LinkHeader = linkHeader,
                    TransportHeader = transportHeader,
                    RoutingHeader = routingHeader,
                    RSSI = rssi,
                    PayloadBytes = mbusContentBytes,
                    ExtraBytes = extraBytes,
                    RawBytes = decodedBytesWithoutCrc
                });
            }
            catch (Exception e)
            {
                // A throwing subscriber is only logged; the packet has already been matched and
                // signalled above.
                Logger.Warn($"Opps -- failed publishing event!",e);
            }
        }

        /// <summary>
        /// Returns true when the packet answers the current CMD_DATA query, whether its processing
        /// succeeded or not, and false so it is treated as an unsolicited event. It acts only in
        /// INQUIRY_DONGLE_READY_ACK and reads fixed payload offsets: ID at 4..7, the echoed
        /// sequence bytes at 8..9, the object-response length at 10, and object bytes from 11.
        /// </summary>
        private bool ProcessDecodedResponseData(
            MbusLinkHeader header,
            MbusTransportHeader transportHeader,
            byte[] dataBytes,
            int rssi)
        {
            Logger.Info($"Processing data as if it's a response...");

            if (State == EnapiProtocolState.INQUIRY_DONGLE_READY_ACK)
            {
                // CMD_DATA response body has the following content:
                // ---------------------------------------------
                // 4 bytes; IdentificationNumber
                // .....................
                var identificationNumber = dataBytes.BytesToIdentificationNumber(4, 4); // id-number bytes are 4..7
                Logger.Info($"Extracted repeater ID: {identificationNumber}");
                // The ID inside the payload must equal the sender ID in the link header.
                if (identificationNumber.Equals(header.IdentificationNumber))
                {
                    Logger.Info($"ID match!");
                    // 2 bytes; ResponseKey (we send this key first in the CMD_DATA packet towards the dongle itself). This way we can confirm we got the response we were waiting for...
                    // --------------
                    if (!dataBytes.MatchesSubArray(8, LastQueriedSequenceNumber))
                    {
                        Logger.Debug($"Decoded packet has a different sequence number -- ignore");
                        return false;
                    }

                    // ---------------------------------------------
                    // Got response form the CMD_DATA!
                    Logger.Info($"Sequence number match -- this response is for OUR request!");
                    var queryObjectResponseBytesLength = Convert.ToUInt32(dataBytes[10]);
                    Logger.Info($"Extracted object response length; {queryObjectResponseBytesLength}");
                    // Example: a length byte of 20 needs at least 11 + 20 = 31 payload bytes;
                    // fewer fails the query.
                    if (dataBytes.Length < 11 + queryObjectResponseBytesLength)
                    {
                        Logger.Warn($"Object response length {queryObjectResponseBytesLength} exceeds the {dataBytes.Length} data bytes received");
                        ResponseException = new Exception("Object response length exceeds received data");
                        State = EnapiProtocolState.INQUIRY_FAILED;
                        return true;
                    }
                    var queryObjectResponseBytes = new byte[queryObjectResponseBytesLength];
                    Array.Copy(dataBytes, 11, queryObjectResponseBytes, 0, queryObjectResponseBytesLength);

                    // Process the object request
                    try
                    {
                        int bytesConsumed = 0;
                        // Each object reads from the shared buffer at the running offset and
                        // returns how many bytes it used, and the next object starts where the
                        // previous one stopped. Objects using 5 and 7 bytes cover offsets 0..4 and
                        // 5..11.
                        foreach (var queryObject in LastQueriedObjects)
                        {
                            // Query objects process their response themselves and consume remaining object bytes (they're sent sequentially in the order (the basic) query objects were sent)
                            var count = queryObject.ProcessResponse(queryObjectResponseBytes, bytesConsumed);
                            Logger.Info($"Consumed {count} bytes processing query object");
                            bytesConsumed += count;
                        }
                        // Leftover bytes are only logged; they do not fail the query.
                        if (queryObjectResponseBytesLength != bytesConsumed)
                        {
                            Logger.Warn($"There are {(queryObjectResponseBytesLength - bytesConsumed)} bytes left unprocessed in the total object response!");
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Error($"Crash trying to recover/process response data!", e);
                        ResponseException = e;
                    }
                    // An exception recorded earlier, such as from an ACK or NACK that arrived
                    // while this reply was awaited, also marks the inquiry as failed.
                    if (ResponseException != null)
                    {
                        State = EnapiProtocolState.INQUIRY_FAILED;
                    }
                    else
                    {
                        State = EnapiProtocolState.INQUIRY_SUCCSESSFUL;
                    }

                    return true;
                }
                Logger.Info($"Ignored packet - not intended for us/our request");
            }
            else
            {
                Logger.Info($"Ignored packet - we're not expecting anything right now...");
            }
            return false;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Written by RawInquire on the caller's side and by the packet handlers on the receive
        /// side; it is the handshake between them. IDLE means no inquiry is running.
        /// </summary>
        private EnapiProtocolState State;

        /// <summary>
        /// Set by QueryDataObjects; its order must match the order of the object responses in the
        /// reply.
        /// </summary>
        private AbstractEnapiQueryObject[] LastQueriedObjects;
        private byte[] LastQueriedIdentificationNumber;
        /// <summary>
        /// The two random response-key bytes of the latest query, compared at offset 8 of a reply's
        /// payload.
        /// </summary>
        private byte[] LastQueriedSequenceNumber;
        /// <summary>
        /// Remaining ACK attempts for the running inquiry.
        /// </summary>
        private int DongleNotReadyRetriesLeft;
        /// <summary>
        /// Written by the receive handlers and by RawInquire's timeouts. RawInquire clears it at
        /// the start and between retries, then throws whatever is left at the end.
        /// </summary>
        private Exception ResponseException;
        /// <summary>
        /// Shared across all received chunks for the lifetime of the object. Only the receive
        /// handler uses it, and only under the semaphore.
        /// </summary>
        private MemoryStream ResponseBuffer;
        /// <summary>
        /// Filled by the version and data handlers and returned by RawInquire.
        /// </summary>
        private byte[] ResponseDecodedPacket;

        private System.Timers.Timer FloodTimer { get; set; }

        /// <summary>
        /// Initial and maximum count of 1, so it works as a lock around the receive handler. As a
        /// Semaphore it has no thread affinity.
        /// </summary>
        private readonly Semaphore ProcessingReceivedData = new Semaphore(initialCount: 1, maximumCount: 1);

        #endregion

        #endregion
    }
}
