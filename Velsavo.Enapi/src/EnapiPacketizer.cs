/*
 * Builds outgoing ENAPI byte sequences and interprets incoming packets, reporting both through
 * events. Each generate method calls PublishGeneratedPacket, so subscribers see every generated
 * packet or query payload. The two GenerateQueryObjectsPayload overloads store the query objects,
 * plus the meter id and a random sequence number for the addressed form, in fields. A later
 * matching call to ProcessQueryObjectsPayloadResponse uses those objects to parse the reply in the
 * same order and then clears them. So a query must be generated before its response is processed,
 * and a new query replaces any outstanding one. ProcessReceivedPacket splits received packets into
 * header and payload and routes them either to extended-debug or to plain packet subscribers.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;
using Velsavo.Helpers;
using Velsavo.Mbus;

namespace Velsavo.Enapi
{
    // -------------------------------------------------------------
    #region EventArgs

    public class EnapiPacketizerGeneratedPacketEventArgs : EventArgs
    {
        /// <summary>
        /// For query-object payloads this is the first query object's RequestedCommand, or null
        /// when the array is empty.
        /// </summary>
        public EnapiCommand Command { get; set; }
        /// <summary>
        /// These are the exact bytes the generating method returns. For GeneratePacket they are
        /// header plus data; for query objects they are only the payload, with no header.
        /// </summary>
        public byte[] PacketBytes { get; set; }
    }

    /// <summary>
    /// Raised once for each response that matched the stored query state, after that state has been
    /// cleared.
    /// </summary>
    public class EnapiPacketizerReceivedResponsePacketEventArgs : EventArgs
    {
        public byte[] PacketBytes { get; set; }
        public Exception ResponseParseException { get; set; }   // Null if no error
    }

    public class EnapiPacketizerReceivedPacketEventArgs : EventArgs
    {
        /// <summary>
        /// Parsed from the start of PacketBytes; its HeaderLength and PayloadLength decide where
        /// PayloadBytes is cut.
        /// </summary>
        public EnapiCommand Command { get; set; }
        /// <summary>
        /// A copy of PayloadLength bytes taken right after the header.
        /// </summary>
        public byte[] PayloadBytes { get; set; }
        public byte[] PacketBytes { get; set; }
    }


    public class EnapiPacketizerReceivedExtendedDebugPacketEventArgs : EventArgs
    {
        /// <summary>
        /// The command byte of the received packet, read as an extension-table value.
        /// </summary>
        public EnapiExtentionTable41Command Command { get; set; }
        /// <summary>
        /// Built by EnapiExtendedDebugData.Create from the payload slice.
        /// </summary>
        public EnapiExtendedDebugData ExtendedDebugData { get; set; }
        public byte[] PacketBytes { get; set; }
    }

    /// <summary>
    /// Raised only when a GetEnapiVersion was among the queried objects and the response data
    /// passed the length check.
    /// </summary>
    public class EnapiPacketizerReceivedResponseVersionEventArgs : EventArgs
    {
        /// <summary>
        /// The Version held by the GetEnapiVersion object after it parsed its part of the response.
        /// </summary>
        public EnapiVersion Version { get; set; }
        public byte[] PacketBytes { get; set; }
    }

    #endregion EventArgs

    // -------------------------------------------------------------
    #region EnapiPacketizer

    /// <summary>
    /// ENAPI packet creator and interpreter
    /// </summary>
    public class EnapiPacketizer : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EnapiPacketizer));

        // ---

        #region Events

        public event EventHandler<EnapiPacketizerGeneratedPacketEventArgs> OnGeneratedPacketEvent;

        /// <summary>
        /// Raised for every received packet whose command byte is not an extension-table command.
        /// </summary>
        public event EventHandler<EnapiPacketizerReceivedPacketEventArgs> OnReceivedPacketEvent;

        /// <summary>
        /// Raised whether parsing the response succeeded or failed; on failure the exception is
        /// passed along in the event args.
        /// </summary>
        public event EventHandler<EnapiPacketizerReceivedResponsePacketEventArgs> OnReceivedResponsePacketEvent;

        /// <summary>
        /// Raised before OnReceivedResponsePacketEvent for the same response.
        /// </summary>
        public event EventHandler<EnapiPacketizerReceivedResponseVersionEventArgs> OnReceivedResponseVersionEvent;

        /// <summary>
        /// Raised for packets whose command byte reads as an EnapiExtentionTable41Command.
        /// </summary>
        public event EventHandler<EnapiPacketizerReceivedExtendedDebugPacketEventArgs> OnReceivedExtendedDebugPacketEvent;

        #endregion Events

        /// <summary>
        /// The outstanding query, in request order. Null means no query is pending, and both
        /// response overloads then return false.
        /// </summary>
        private AbstractEnapiQueryObject[] LastQueriedObjects;

        /// <summary>
        /// Holds the addressed meter's id bytes after an addressed query. It is null after an
        /// unaddressed query and after any matched response.
        /// </summary>
        private byte[] LastQueriedIdentificationNumber;
        /// <summary>
        /// Non-null only while an addressed query is outstanding; the addressed response overload
        /// matches against it.
        /// </summary>
        private byte[] LastQueriedSequenceNumber;

        //--

        public EnapiPacketizer()
        {
            // Starts with no outstanding query.
            LastQueriedObjects = null;
            LastQueriedIdentificationNumber = null;
            LastQueriedSequenceNumber = null;
        }

        #region IDisposable

        /// <summary>
        /// Detaches all subscribers, so later publishes reach no one. The stored query state is
        /// left as it is.
        /// </summary>
        public void Dispose()
        {
            OnGeneratedPacketEvent = null;
            OnReceivedPacketEvent = null;
            OnReceivedResponsePacketEvent = null;
            OnReceivedResponseVersionEvent = null;
            OnReceivedExtendedDebugPacketEvent = null;
        }

        #endregion IDisposable

        #region Public encode methods

        /// <summary>
        /// Build a Enapi data packet
        /// </summary>
        /// <param name="payloadBytes">The payload data bytes</param>
        /// <param name="keyBytes">Optional encryption key bytes</param>
        /// <returns>The complete Enapi packet</returns>
        public byte[] GenerateDataPacket(byte[] payloadBytes, byte[] keyBytes = null)
        {
            // The data part is 16 key bytes followed by the payload.
            var packetBytesStream = new MemoryStream();

            // As a minimum space for encryption must be reserved
            if (keyBytes != null)
            {
                // Only a 16-byte key is accepted; a 32-byte key, for example, throws
                // ArgumentException.
                if (keyBytes.Length != 16)
                {
                    throw new ArgumentException(Resources.Enapi.InvalidEncryptionKeyLength);
                }
            }
            else
            {
                // Without a key, 16 zero bytes fill the key slot, so the payload still starts at
                // offset 16.
                keyBytes = new byte[16];
                for (int n = 0; n < keyBytes.Length; n++)
                {
                    keyBytes[n] = 0;
                }
            }
            packetBytesStream.Write(keyBytes, 0, keyBytes.Length);

            packetBytesStream.Write(payloadBytes, 0, payloadBytes.Length);

            // The command length covers key slot plus payload; a 10-byte payload gives a length of
            // 26.
            return GeneratePacket(EnapiCommand.Create(EnapiBaseCommand.DATA, Convert.ToUInt32(packetBytesStream.Length)), packetBytesStream.ToArray());
        }

        public byte[] GenerateRawMbusDataPacket(byte[] wmbusPacketBytes, byte[] keyBytes = null)
        {
            // The length goes into the command, but the header is written without a length field.
            // The bytes are sent as they are, with no key slot.
            return GeneratePacket(EnapiCommand.Create(EnapiBaseCommand.RAW_MBUS, Convert.ToUInt32(wmbusPacketBytes.Length)), wmbusPacketBytes, skipLengthField: true);
        }

        /// <summary>
        /// Build a Enapi query objects payload
        /// </summary>
        /// <param name="version">Enapi version the request is based on</param>
        /// <param name="queryObjects">One or more query objects</param>
        /// <returns>Bytes representing one or more query objects</returns>
        public byte[] GenerateQueryObjectsPayload(EnapiVersion version, AbstractEnapiQueryObject[] queryObjects)
        {
            var queryObjectsByteStream = new MemoryStream();

            foreach (var queryObject in queryObjects)
            {
                // Each object encodes its own request for the given version. They are joined in
                // array order, and the response parser walks them in that same order.
                var requestBytes = queryObject.GenerateRequest(version);
                queryObjectsByteStream.Write(requestBytes, 0, requestBytes.Length);
            }

            // Save what we requested for the response parser
            LastQueriedSequenceNumber = null;
            LastQueriedIdentificationNumber = null;
            // An unaddressed query clears the sequence number, so only the unaddressed response
            // overload can match its reply.
            LastQueriedObjects = queryObjects;

            // Only the payload is returned, without a header, so the caller still has to wrap it
            // in a packet.
            return PublishGeneratedPacket(queryObjects.FirstOrDefault()?.RequestedCommand, queryObjectsByteStream.ToArray());
        }

        public byte[] GenerateQueryObjectsPayload(EnapiVersion version, string identificationNumber, AbstractEnapiQueryObject[] queryObjects)
        {
            var payloadByteStream = new MemoryStream();

            // The meter ID (whom should respond)
            var identificationNumberBytes = MbusHelper.IdentificationNumberToBytes(identificationNumber);
            // The meter id comes first in the payload; the response overload reads it back from
            // payload offset 4.
            payloadByteStream.Write(identificationNumberBytes, 0, identificationNumberBytes.Length);

            // Create a 'sequence number' used to filter out meter packets not responding to OUR request
            var sequenceNumber = new byte[2];
            var rnd = new Random();
            // These two random bytes are echoed by the meter and compared at payload offset 8 of
            // the response.
            rnd.NextBytes(sequenceNumber);

            // This should not be a special char (br 'stuffing')
            if (sequenceNumber[0] == EnapiHelper.ENCODED_BYTE || sequenceNumber[0] == EnapiHelper.PACKET_START_STOP_BYTE)
            {
                // Shifting by 5 moves 125 to 130 and 126 to 131, so neither byte is a framing
                // value afterwards.
                sequenceNumber[0] += 5;
            }
            if (sequenceNumber[1] == EnapiHelper.ENCODED_BYTE || sequenceNumber[1] == EnapiHelper.PACKET_START_STOP_BYTE)
            {
                sequenceNumber[1] += 5;
            }

            // Payload layout: id bytes, two sequence bytes, one length byte, then the query
            // objects.
            payloadByteStream.Write(sequenceNumber, 0, sequenceNumber.Length);

            // Create the query part
            var objectsPayloadByteStream = new MemoryStream();
            foreach (var queryObject in queryObjects)
            {
                var requestBytes = queryObject.GenerateRequest(version);
                objectsPayloadByteStream.Write(requestBytes, 0, requestBytes.Length);
            }

            // Now we add length and payload!
            var objectsPayload = objectsPayloadByteStream.ToArray();
            // The length is cast to one byte, so object data longer than 255 bytes wraps; 300
            // bytes would be stated as 44.
            payloadByteStream.WriteByte((byte)objectsPayload.Length);
            payloadByteStream.Write(objectsPayload, 0, objectsPayload.Length);

            // Save what we requested for the response parser
            LastQueriedSequenceNumber = sequenceNumber;
            LastQueriedIdentificationNumber = identificationNumberBytes;
            // This state is what ProcessQueryObjectsPayloadResponse checks when a reply arrives.
            LastQueriedObjects = queryObjects;

            // As in the unaddressed overload, the result is a payload with no packet header.
            return PublishGeneratedPacket(queryObjects.FirstOrDefault()?.RequestedCommand, payloadByteStream.ToArray());
        }

        /// <summary>
        /// Reports generated bytes (a packet or a query objects payload) to the generated-packet
        /// subscribers and returns them; an exception from a subscriber is only logged.
        /// </summary>
        private byte[] PublishGeneratedPacket(EnapiCommand command, byte[] packetBytes)
        {
            try
            {
                OnGeneratedPacketEvent?.Invoke(this, new EnapiPacketizerGeneratedPacketEventArgs() { Command = command, PacketBytes = packetBytes });
            }
            catch (Exception ex)
            {
                Logger.Warn("Opps -- failed publishing event!", ex);
            }
            return packetBytes;
        }

        /// <summary>
        /// The header comes from command.ToBytes, and the data is appended unchanged. When
        /// skipLengthField is set, the header carries no length field.
        /// </summary>
        private byte[] GeneratePacket(EnapiCommand command, byte[] data = null, bool skipLengthField = false)
        {
            var generatedPacketByteStream = new MemoryStream();

            // Create the header (with correct length)
            var commandBytes = command.ToBytes(skipLengthField: skipLengthField);
            generatedPacketByteStream.Write(commandBytes, 0, commandBytes.Length);

            // Next is the command data (should already contain correct length)
            if (data != null)
            {
                // Null data gives a header-only packet.
                generatedPacketByteStream.Write(data, 0, data.Length);
            }

            return PublishGeneratedPacket(command, generatedPacketByteStream.ToArray());
        }

        #endregion Public encode methods

        // --- //

        #region Public decode methods

        public void ProcessReceivedPacket(byte[] packetBytes) 
        {
            // Not Valid?
            if (packetBytes == null || packetBytes.Length == 0)
            {
                // Null or empty input is ignored silently.
                return;
            }

            // The header is parsed outside the try, so an exception from EnapiCommand.Create
            // reaches the caller instead of being logged.
            var command = EnapiCommand.Create(packetBytes);
            try 
            {
                // This an extended debug commnad?
                if (command.TryGetCommandByteAsEnum<EnapiExtentionTable41Command>() != null)
                {
                    // Extension-table commands take the debug path; every other command is
                    // published as a plain packet.
                    ProcessDecodedExtendedDebugPacket(command, packetBytes);
                }
                else 
                {
                    ProcessDecodedPacket(command, packetBytes);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged and the packet is dropped; any exception from the two
                // processing paths ends up here.
                Logger.Warn($"Opps... processing of decoded packet failed: {ex.Message}");
            }

        }

        private void ProcessDecodedPacket(EnapiCommand command, byte[] packetBytes)
        {
            // The payload starts right after the header. If the packet is shorter than header plus
            // payload, Array.Copy throws, and ProcessReceivedPacket logs that.
            var dataOffset = command.HeaderLength;
            var dataLenth = command.PayloadLength;

            var payloadBytes = new byte[dataLenth];
            Array.Copy(packetBytes, dataOffset, payloadBytes, 0, dataLenth);

            try
            {
                // An exception from a subscriber is logged, so one failing handler cannot stop
                // packet processing.
                OnReceivedPacketEvent?.Invoke(this, new EnapiPacketizerReceivedPacketEventArgs() { Command = command, PayloadBytes = payloadBytes, PacketBytes = packetBytes });
            }
            catch (Exception ex)
            {
                Logger.Warn($"Opps -- failed publishing base packet event!", ex);
            }
        }

        private void ProcessDecodedExtendedDebugPacket(EnapiCommand command, byte[] packetBytes)
        {
            var extendedCommand = command.GetCommandByteAsEnum<EnapiExtentionTable41Command>();

            var dataOffset = command.HeaderLength;
            var dataLenth = command.PayloadLength;

            var payloadBytes = new byte[dataLenth];
            Array.Copy(packetBytes, dataOffset, payloadBytes, 0, dataLenth);

            // This runs outside the local try, so a parse failure goes up to
            // ProcessReceivedPacket's catch and no event is raised.
            var extendedDebugData = EnapiExtendedDebugData.Create(payloadBytes);

            try
            {
                OnReceivedExtendedDebugPacketEvent?.Invoke(this, new EnapiPacketizerReceivedExtendedDebugPacketEventArgs() { Command = extendedCommand, ExtendedDebugData = extendedDebugData, PacketBytes = packetBytes });
            }
            catch (Exception ex)
            {
                Logger.Warn($"Opps -- failed publishing event!", ex);
            }
        }

        /// <summary>
        /// With an outstanding query, any payload is taken as its response, parsed from offset 0
        /// over its full length, and true is returned. Otherwise false is returned and nothing
        /// changes.
        /// </summary>
        public bool ProcessQueryObjectsPayloadResponse(EnapiVersion version, byte[] payloadBytes, byte[] packetBytes)
        {
            if (LastQueriedObjects != null && LastQueriedObjects.Length > 0)
            {
                var exception = default(Exception);

                var payloadLength = Convert.ToUInt32(payloadBytes.Length);
                try
                {
                    ProcessQueryObjectsPayloadResponse(version, payloadBytes, 0, payloadLength, packetBytes);
                }
                catch (Exception ex)
                {
                    Logger.Warn($"Failed parsing query object(s)", ex);

                    exception = ex;
                }

                // The state is cleared whether parsing succeeded or not, so each query is answered
                // at most once.
                LastQueriedObjects = null;
                LastQueriedIdentificationNumber = null;
                LastQueriedSequenceNumber = null;

                try
                {
                    // Subscribers learn of parse failures only through ResponseParseException.
                    OnReceivedResponsePacketEvent?.Invoke(this, new EnapiPacketizerReceivedResponsePacketEventArgs() { PacketBytes = packetBytes, ResponseParseException = exception });
                }
                catch (Exception ex)
                {
                    Logger.Warn($"Opps -- failed publishing event!", ex);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// This overload matches only when an addressed query is outstanding and the payload's id
        /// (bytes 4 to 7) equals identificationNumber. The payload's bytes 8 and 9 must also equal
        /// the stored sequence number. Object data length is at byte 10, and the data starts at
        /// byte 11.
        /// </summary>
        public bool ProcessQueryObjectsPayloadResponse(EnapiVersion version, string identificationNumber, byte[] payloadBytes, byte[] packetBytes)
        {
            if (LastQueriedSequenceNumber != null)
            {
                // The id bytes are turned into the same string form as the argument, and the two
                // strings are compared.
                var identificationNumberInPacket = MbusHelper.BytesToIdentificationNumber(payloadBytes, 4, 4);
                if (identificationNumber.Equals(identificationNumberInPacket))
                {
                    // Try to locate our queriedIdentificationNumberAndSequenceNumberBytes containad in the response
                    if (ByteHelper.MatchesSubArray(payloadBytes, 8, LastQueriedSequenceNumber))
                    {
                        var exception = default(Exception);

                        // For example, a value of 6 at byte 10 means 6 object bytes from offset
                        // 11, so the payload must be at least 17 bytes long.
                        var payloadLength = Convert.ToUInt32(payloadBytes[10]);
                        try
                        {
                            // A false result, from too-short data or no stored objects, is turned
                            // into an exception so subscribers see it as a failure.
                            if (!ProcessQueryObjectsPayloadResponse(version, payloadBytes, 11, payloadLength, packetBytes))
                            {
                                throw new InvalidDataException("Query object response data is shorter than its stated length");
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn($"Failed parsing query object(s)", ex);

                            exception = ex;
                        }

                        // The state is cleared for success and failure alike, as in the
                        // unaddressed overload.
                        LastQueriedObjects = null;
                        LastQueriedIdentificationNumber = null;
                        LastQueriedSequenceNumber = null;

                        try
                        {
                            OnReceivedResponsePacketEvent?.Invoke(this, new EnapiPacketizerReceivedResponsePacketEventArgs() { PacketBytes = packetBytes, ResponseParseException = exception });
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn($"Opps -- failed publishing event!", ex);
                        }

                        return true;
                    }
                }
            }

            // False when no addressed query is outstanding or the id or sequence number differ.
            // The state is kept, so a later matching packet can still complete the query.
            return false;
        }

        /// <summary>
        /// Each stored object parses from the running offset and returns the number of bytes it
        /// used, which moves the offset on. For example, from offset 11 a first object using 3
        /// bytes makes the second start at 14.
        /// </summary>
        private bool ProcessQueryObjectsPayloadResponse(EnapiVersion version, byte[] dataBytes, uint offset, uint nbrOfBytes, byte[] packetBytes)
        {
            if (LastQueriedObjects != null)
            {
                // False when no query is stored or the data is shorter than offset plus the stated
                // length. The shown callers either ignore this result or turn it into an
                // exception.
                if (dataBytes != null && dataBytes.Length >= (offset + nbrOfBytes))
                {
                    UInt32 bytesParsed = 0;
                    foreach (var queryObject in LastQueriedObjects)
                    {
                        var parsedBytes = queryObject.ProcessResponse(version, dataBytes, offset + bytesParsed);
                        bytesParsed += parsedBytes;
                    }

                    // A mismatch is only logged. A stated length of 6 with 4 bytes used reports 2
                    // bytes left.
                    if (nbrOfBytes != bytesParsed)
                    {
                        Logger.Warn($"There are {(nbrOfBytes - bytesParsed)} bytes left unprocessed in the total object response!");
                    }

                    // Catch a Get version response
                    var getVersionObject = LastQueriedObjects.Where(t => t is GetEnapiVersion).FirstOrDefault() as GetEnapiVersion;
                    // Only the first GetEnapiVersion in the array publishes a version event.
                    if (getVersionObject != null)
                    {
                        try
                        {
                            OnReceivedResponseVersionEvent?.Invoke(this, new EnapiPacketizerReceivedResponseVersionEventArgs() { Version = getVersionObject.Version, PacketBytes = packetBytes });
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn($"Opps -- failed publishing event!", ex);
                        }
                    }

                    // True means the length check passed and every object was asked to parse; it
                    // does not mean every byte was used.
                    return true;
                }
            }

            return false;
        }

        #endregion Public decode methods

    }

    #endregion EnapiPacketizer
}
