using System;
using System.IO;
using System.Text.RegularExpressions;
using log4net;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus;

namespace Velsavo.Enapi
{
    /// <summary>
    /// Static helpers for the serial framing, where 126 delimits a frame and 125 escapes a data
    /// byte. Also decodes the extra routing header.
    /// </summary>
    public static class EnapiHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EnapiHelper));

        public const byte PACKET_START_STOP_BYTE = 126;
        public const byte ENCODED_BYTE = 125;

        // ---

        public static bool IsValidIdentifier(string identifier)
        {
            // Actually we want an int (positive or negative), but that is SO much more awkward (hex leading 0x adds complexity)
            // Lets just treat the special 0xFFFF and 0xFFFFFFFF hex values (which aren't recognized by TryParse) so they can be entered
            if (Regex.IsMatch(identifier, RegExHelper.Numeric()) && identifier != "FFFFFFFF" && identifier != "FFFF")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the routing header at bytesOffset. The base part is 8 bytes: version, 4-byte
        /// address, info byte and a 2-byte time. Version 9 headers carry a length-prefixed
        /// extension after it, and HeaderSize reports the total.
        /// </summary>
        public static EnapiDataExtraRoutingHeader DecodeDataExtraRoutingHeader(byte[] bytes, UInt32 bytesOffset)
        {
            var extraRoutingHeader = new EnapiDataExtraRoutingHeader();
            extraRoutingHeader.Version = Convert.ToByte(bytes[bytesOffset]);
            var pos = bytesOffset + 1;
            extraRoutingHeader.FromAddress = MbusHelper.BytesToIdentificationNumber(bytes, pos, 4);
            pos += 4;
            extraRoutingHeader.InfoData = bytes[pos];
            // Bits 4-6 of the info byte hold a quality level from 0 to 7. Each step lowers the
            // relative value by 3, so a level of 2 gives 94 and a level of 7 gives 79.
            var radioQuality = (extraRoutingHeader.InfoData & 0x70) >> 4;
            extraRoutingHeader.RelativeRssi = Convert.ToByte(100 - (radioQuality * 3));
            // The low nibble is the hop count (0-15) and the top bit is the listening flag.
            extraRoutingHeader.HopCount = Convert.ToByte(extraRoutingHeader.InfoData & 0xF);
            extraRoutingHeader.ListeningNow = Convert.ToBoolean((extraRoutingHeader.InfoData & 0x80) >> 7);
            extraRoutingHeader.TimeToChange = ByteHelper.BytesToUnsignedShort(bytes, ++pos, true);
            // The raw field is doubled, so a raw 30 becomes 60.
            extraRoutingHeader.TimeToChange *= 2;   // This is represented in halv seconds
            extraRoutingHeader.HeaderSize = 8;

            // These defaults stay in place when there is no version 9 extension, or when the
            // extension is too short for a field.
            extraRoutingHeader.ListenDaysOfWeek = null;
            extraRoutingHeader.DataFromMicroRepeater = false;
            extraRoutingHeader.MainsConnected = false;
            extraRoutingHeader.ListenActiveReason = 0;

            extraRoutingHeader.CurrentTime = DateTime.MinValue;
            // 0xFFFF means no start time was received.
            extraRoutingHeader.StartTime = 0xFFFF;

            // The length check only ensures the extension length byte exists. The fields after it
            // are read as far as that length claims.
            if (extraRoutingHeader.Version == 9 && bytes.Length > (bytesOffset + 8))     // Version 9 adds more fields
            {
                bytesOffset += 8;    // Move over the header already read

                // The extension length byte sets which optional fields follow, and it is added to
                // HeaderSize.
                var additionalFieldsExtLength = Convert.ToByte(bytes[bytesOffset]);

                // Extended header to version 7
                if (additionalFieldsExtLength >= 2)
                {
                    var extendedData1 = ByteHelper.BytesToUnsignedShort(bytes, bytesOffset + 1, true);
                    // Bits 1-7 are a mask of listen days. Bit d maps to DayOfWeek d, so 0 is
                    // Sunday.
                    var listenDaysBits = Convert.ToByte((extendedData1 & 0xFE) >> 1);
                    extraRoutingHeader.DataFromMicroRepeater = Convert.ToBoolean((extendedData1 & 0x100) >> 8);
                    extraRoutingHeader.MainsConnected = Convert.ToBoolean((extendedData1 & 0x200) >> 9);
                    extraRoutingHeader.ListenActiveReason = Convert.ToByte((extendedData1 & 0xFC00) >> 10);

                    // Convert days to InstallationDays
                    var tmp = new System.Collections.Generic.List<DayOfWeek>();
                    for (int d = 0; d < 7; d++)
                    {
                        if ((((byte)1 << d) & listenDaysBits) != 0)
                        {
                            tmp.Add((DayOfWeek)d);
                        }
                    }
                    // If no day bit is set, ListenDaysOfWeek stays null instead of becoming an
                    // empty array.
                    if (tmp.Count > 0)
                    {
                        extraRoutingHeader.ListenDaysOfWeek = tmp.ToArray();
                    }
                }
                // Extended header to version 9
                if (additionalFieldsExtLength >= 6)
                {
                    extraRoutingHeader.CurrentTime = ByteHelper.BytesToDateTimeWithOffset(bytes, bytesOffset + 3);
                }
                // Extended header to version 11
                if (additionalFieldsExtLength >= 8)
                {
                    extraRoutingHeader.StartTime = ByteHelper.BytesToUnsignedShort(bytes, bytesOffset + 7, true);
                }

                // For example, an extension length of 8 gives a HeaderSize of 16.
                extraRoutingHeader.HeaderSize += additionalFieldsExtLength;     // So far added  
            }

            return extraRoutingHeader;
        }

        /// <summary>
        /// Wraps a payload in 126 delimiters. Any payload byte equal to 126 or 125 is written as
        /// 125 followed by the byte minus 32. So 126 becomes 125,94 and 125 becomes 125,93.
        /// </summary>
        public static byte[] EncodePacket(byte[] packetBytes)
        {
            var packetBytesWithStuffing = new MemoryStream();

            // Frame start
            packetBytesWithStuffing.WriteByte(PACKET_START_STOP_BYTE);

            // Encode with stuffing
            foreach (var b in packetBytes)
            {
                if (b == PACKET_START_STOP_BYTE || b == ENCODED_BYTE)
                {
                    packetBytesWithStuffing.WriteByte(ENCODED_BYTE);
                    packetBytesWithStuffing.WriteByte(Convert.ToByte(b - 32));
                    continue;
                }
                packetBytesWithStuffing.WriteByte(b);
            }

            // Frame end
            packetBytesWithStuffing.WriteByte(126);

            return packetBytesWithStuffing.ToArray();
        }

        /// <summary>
        /// Scans the buffered stream for one complete frame. Bytes before the first 126 are
        /// dropped. It returns null while no closing delimiter has arrived, and then the stream is
        /// left untouched.
        /// </summary>
        public static byte[] DecodePacket(MemoryStream dataStream)
        {
            var dataBytes = dataStream.ToArray();

            MemoryStream decodedPacket = null;

            // A 126 with nothing decoded yet is treated as a start delimiter. Because of this,
            // back-to-back frames sharing a delimiter still split correctly.
            for (var n = 0; n < dataBytes.Length; n++)
            {
                if (decodedPacket == null)
                {
                    // Look for start of header
                    if (dataBytes[n] == PACKET_START_STOP_BYTE)
                    {
                        decodedPacket = new MemoryStream();
                    }
                    continue;
                }

                switch (dataBytes[n])
                {
                    case ENCODED_BYTE:
                        if ((n + 1) >= dataBytes.Length)
                        {
                            // Incomplete...break and wait for more data
                            break;
                        }
                        // This is the reverse of the stuffing in EncodePacket: 94 + 32 gives 126
                        // back.
                        n++;
                        // Add 32 to decode
                        decodedPacket.WriteByte((byte)(dataBytes[n] + 32));
                        break;

                    case PACKET_START_STOP_BYTE:
                        // Look for start of header
                        if (decodedPacket.Length <= 0)
                        {
                            break;
                        }
                        // Let the caller know to delete the parsed (done for us here) data by setting the stream length to 0
                        dataStream.SetLength(0);
                        // If there are any remaining bytes after the stop char, we'll move them to the start of the buffer (relieves multiple messages arrive in the same buffer)
                        if ((n + 1) < dataBytes.Length)
                        {
                            dataStream.Write(dataBytes, n + 1, (dataBytes.Length - (n + 1)));
                        }
                        return decodedPacket.ToArray();

                    default:
                        decodedPacket.WriteByte(dataBytes[n]);
                        break;
                }
            }

            return null;
        }
    }
}
