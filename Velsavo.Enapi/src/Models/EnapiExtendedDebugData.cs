/*
 * Holds extended debug data from a packet: a format-flags byte followed by the raw debug bytes.
 */
using System;

namespace Velsavo.Enapi.Models
{
    public class EnapiExtendedDebugData
    {
        public enum DebugDataFormatType : byte {
            Ascii = 0x01,
            Hex = 0x02
        };

        public byte DebugDataFormat { get; private set; }
        public byte[] DebugData { get; private set; }

        EnapiExtendedDebugData()
        {
        }

        /// <summary>
        /// Reads the format byte at the offset and copies every byte after it. It throws
        /// ArgumentException for null data or an offset at or past the end. A lone format byte
        /// gives empty debug data.
        /// </summary>
        public static EnapiExtendedDebugData Create(byte[] dataBytes, uint dataBytesOffset = 0)
        {
            if (null == dataBytes || dataBytesOffset + 1 > dataBytes.Length)
                throw new ArgumentException("Missing data");

            byte format = dataBytes[dataBytesOffset];
            Int64 dataBytesLeft = dataBytes.Length - (dataBytesOffset + 1);
            byte[] debugData = new byte[dataBytesLeft];

            Array.Copy(dataBytes, dataBytesOffset + 1, debugData, 0, dataBytesLeft);
            return new EnapiExtendedDebugData() { DebugDataFormat = format, DebugData = debugData };
        }

        /// <summary>
        /// Tests a flag bit, so a format byte of 0x03 supports both Ascii and Hex.
        /// </summary>
        public bool SupportsFormat(DebugDataFormatType format) { return 0 != (this.DebugDataFormat & ((byte)format)); }
    }
}
