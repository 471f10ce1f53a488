/*
 * Byte-stuffed framing for the dongle link. Each frame is wrapped in 0x7E delimiters, and any 0x7E
 * or 0x7D inside it is sent as 0x7D followed by the byte minus 0x20. EncodePacket builds one frame
 * from a payload. DecodePacket pulls the first complete frame out of a receive buffer and rewrites
 * that buffer in place to hold only the unread remainder.
 */
using System.Collections.Concurrent;
using System.IO;
using Velsavo.Helpers;
using Velsavo.Serial;
using log4net;

namespace Velsavo.Enapi
{
    public static class DongleHelper 
    {
        private static readonly ILog Logger
         = LogManager.GetLogger(typeof(DongleHelper));

        public const byte PACKET_START_STOP_BYTE = 0x7E;
        public const byte ENCODED_BYTE = 0x7D;

        public static byte[] EncodePacket(byte[] packetBytes)
        {
            const byte encodeOffset = 0x20;
            
            var stream = new MemoryStream();
            stream.WriteByte(PACKET_START_STOP_BYTE);

            // Example: payload 01 7E 7D is encoded as 7E 01 7D 5E 7D 5D 7E.
            foreach( byte b in packetBytes) {
                switch(b) {
                    case PACKET_START_STOP_BYTE:
                    case ENCODED_BYTE:
                        stream.WriteByte(ENCODED_BYTE);
                        stream.WriteByte((byte)(b-encodeOffset));
                        break;
                    default:
                        stream.WriteByte(b);
                        break;
                }
            }


            

            stream.WriteByte(PACKET_START_STOP_BYTE);

            return stream.ToArray();
        }

        public static byte[] DecodePacket(MemoryStream dataStream)
        {
            // Works on a copy, so the buffer changes only at a closing or repeated delimiter. With
            // no complete frame it is left as it was, leading noise included.
            byte[] packetBytes = dataStream.ToArray();

            const byte encodeOffset = 0x20;

            MemoryStream packetStream = null;

            for(int i=0; i<packetBytes.Length; i++)
            {
                // Bytes before the first 0x7E are skipped while searching, but they are removed
                // from the buffer only once a later 0x7E is reached.
                if(packetStream == null)
                {
                    if(packetBytes[i] == PACKET_START_STOP_BYTE) {
                        packetStream = new MemoryStream();
                    } else {
                        continue;
                    }
                }
                else
                {
                    switch(packetBytes[i])
                    {
                        case ENCODED_BYTE:
                            // An escape byte at the very end of the data is passed over. The
                            // partial frame stays in the buffer and is decoded again from its
                            // start once the escaped byte arrives.
                            if(i+1 < packetBytes.Length)
                            {
                                ++i;
                                packetStream.WriteByte((byte)(packetBytes[i] + encodeOffset));
                            }
                            continue;
                        case PACKET_START_STOP_BYTE:
                            // Example: buffer 7E 01 02 7E 7E 03 returns 01 02 and leaves 7E 03 for
                            // the next call.
                            if(packetStream.Length > 0) {
                                dataStream.SetLength(0);

                                if(i+1 < packetBytes.Length)
                                {
                                    dataStream.Write(packetBytes, i + 1, packetBytes.Length - (i+1));
                                }
                                return packetStream.ToArray();
                            }
                            
                            // Two adjacent delimiters with nothing between them: the second
                            // becomes the start of a new frame, everything before it is discarded,
                            // and null is returned for this call.
                            dataStream.SetLength(0);
                            dataStream.Write(packetBytes, i, packetBytes.Length - i);
                            return null;
                        default:
                            packetStream.WriteByte(packetBytes[i]);
                            break;
                    }
                }
                
            }

            return null;
        }
    }
}
