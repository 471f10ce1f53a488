using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Velsavo.Helpers
{
    /// <summary>
    /// Conversions between bytes, numbers and hexadecimal, binary and BCD strings.
    /// </summary>
    public static class ByteHelper
    {
        /// <summary>
        /// Format bytes as hexadecimal text, from an offset to the end.
        /// </summary>
        /// <param name="bytes">Bytes to format.</param>
        /// <param name="offset">Index of the first byte.</param>
        /// <param name="prefix">Text before each byte (eg. "0x").</param>
        /// <param name="separator">Text between two bytes.</param>
        /// <param name="start">Text before the first byte.</param>
        /// <param name="end">Text after the last byte.</param>
        public static string ByteArrayToHexString(this byte[] bytes, long offset = 0, string prefix = "", string separator = "", string start = "", string end = "")
        {
            if (bytes == null) return string.Empty;
            var hex = bytes.Skip((int)offset).Select(b => prefix + b.ToString("X2"));
            return start + string.Join(separator, hex) + end;
        }

        /// <summary>
        /// Format a byte as hexadecimal text, padded on the left to a number of characters.
        /// </summary>
        public static string ByteToHexString(this byte value, string prefix = "", char LeadingChar = '0', int NbrOfChars = 2) =>
            prefix + value.ToString("X").PadLeft(NbrOfChars, LeadingChar);

        /// <summary>
        /// Format a byte as 8 binary digits, most significant bit first.
        /// </summary>
        public static string ByteToBinaryString(this byte value) =>
            Convert.ToString(value, 2).PadLeft(8, '0');

        /// <summary>
        /// Parse hexadecimal text (white space, brackets and "0x" prefixes, as ByteArrayToHexString
        /// writes them, are ignored) into bytes.
        /// </summary>
        public static byte[] HexStringToBytes(this string hex)
        {
            var text = new string(hex.Where(c => !char.IsWhiteSpace(c) && c != '[' && c != ']').ToArray());
            text = text.Replace("0x", "").Replace("0X", "");
            if (text.Length % 2 != 0) throw new FormatException($"Odd number of hexadecimal digits: {hex}");
            var bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(text.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }

        /// <summary>
        /// Pack a string of BCD digits, two digits a byte, the first digit in the high nibble.
        /// </summary>
        public static byte[] BcdStringToBytes(string bcd)
        {
            if (bcd == null || bcd.Length == 0 || bcd.Length % 2 != 0) throw new FormatException($"Invalid BCD string: {bcd}");
            return HexStringToBytes(bcd);
        }

        /// <summary>
        /// Unpack a number of BCD bytes from an offset, the high nibble first.
        /// </summary>
        public static string BytesToBcdString(byte[] bytes, int length, long offset)
        {
            var sb = new StringBuilder();
            for (long i = offset; i < offset + length; i++) sb.Append(bytes[i].ToString("X2"));
            return sb.ToString();
        }

        private static ulong BytesToNumber(byte[] bytes, long offset, int size, bool bigEndian)
        {
            ulong value = 0;
            for (int i = 0; i < size; i++)
            {
                var b = bytes[offset + (bigEndian ? i : size - 1 - i)];
                value = (value << 8) | b;
            }
            return value;
        }

        private static byte[] NumberToBytes(ulong value, int size, bool bigEndian)
        {
            var bytes = new byte[size];
            for (int i = 0; i < size; i++)
            {
                bytes[bigEndian ? size - 1 - i : i] = (byte)(value >> (8 * i));
            }
            return bytes;
        }

        /// <summary>Read an unsigned 16-bit number (little endian unless told).</summary>
        public static ushort BytesToUnsignedShort(this byte[] bytes, long offset = 0, bool bigEndian = false) =>
            (ushort)BytesToNumber(bytes, offset, 2, bigEndian);

        /// <summary>Read a signed 16-bit number (little endian unless told).</summary>
        public static short BytesToSignedShort(this byte[] bytes, long offset = 0, bool bigEndian = false) =>
            unchecked((short)BytesToNumber(bytes, offset, 2, bigEndian));

        /// <summary>Read an unsigned 32-bit number (little endian unless told).</summary>
        public static uint BytesToUnsignedInt(this byte[] bytes, long offset = 0, bool bigEndian = false) =>
            (uint)BytesToNumber(bytes, offset, 4, bigEndian);

        /// <summary>Read an unsigned 64-bit number (little endian unless told).</summary>
        public static ulong BytesToUnsignedLong(this byte[] bytes, long offset = 0, bool bigEndian = false) =>
            BytesToNumber(bytes, offset, 8, bigEndian);

        /// <summary>Write an unsigned 16-bit number (little endian unless told).</summary>
        public static byte[] UnsignedShortToBytes(this ushort value, bool bigEndian = false) =>
            NumberToBytes(value, 2, bigEndian);

        /// <summary>Write an unsigned 32-bit number (little endian unless told).</summary>
        public static byte[] UnsignedIntToBytes(this uint value, bool bigEndian = false) =>
            NumberToBytes(value, 4, bigEndian);

        /// <summary>
        /// True when the bytes from an offset begin with the whole of another array.
        /// </summary>
        public static bool MatchesSubArray(this byte[] bytes, long offset, byte[] subArray)
        {
            if (bytes == null || subArray == null || offset < 0 || offset + subArray.Length > bytes.Length) return false;
            for (int i = 0; i < subArray.Length; i++)
            {
                if (bytes[offset + i] != subArray[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// Read a 32-bit big-endian count of seconds since 1970-01-01 UTC at an offset, as local time.
        /// </summary>
        public static DateTime BytesToDateTimeWithOffset(byte[] bytes, long offset) =>
            DateTimeOffset.FromUnixTimeSeconds(BytesToUnsignedInt(bytes, offset, true)).LocalDateTime;
    }
}
