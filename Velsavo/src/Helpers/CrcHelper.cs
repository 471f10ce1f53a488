using System;

namespace Velsavo.Helpers
{
    /// <summary>
    /// Checksums used by the protocols.
    /// </summary>
    public static class CrcHelper
    {
        /// <summary>
        /// The checksum algorithms.
        /// </summary>
        public enum Algorithm
        {
            /// <summary>16-bit CRC, polynomial 0x3D65, initial value 0, result inverted (the ENAPI CRC).</summary>
            Generic16BitCrc,
            /// <summary>CRC-16/EN-13757 (M-Bus): the same polynomial and inversion.</summary>
            Crc16Mbus
        }

        private static readonly ushort[] Table = CreateTable(0x3D65);

        private static ushort[] CreateTable(ushort polynomial)
        {
            var table = new ushort[256];
            for (int i = 0; i < 256; i++)
            {
                ushort crc = (ushort)(i << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ polynomial) : (ushort)(crc << 1);
                }
                table[i] = crc;
            }
            return table;
        }

        /// <summary>
        /// Calculate a checksum over a part of the bytes.
        /// </summary>
        public static ushort Calc(Algorithm algorithm, byte[] bytes, uint offset, uint length)
        {
            ushort crc = 0x0000;
            for (uint i = offset; i < offset + length; i++)
            {
                crc = (ushort)((crc << 8) ^ Table[((crc >> 8) ^ bytes[i]) & 0xFF]);
            }
            return (ushort)~crc;
        }

        /// <summary>
        /// Calculate a checksum over all the bytes.
        /// </summary>
        public static ushort Calc(Algorithm algorithm, byte[] bytes) =>
            Calc(algorithm, bytes, 0, Convert.ToUInt32(bytes.Length));
    }
}
