/*
 * Models the wireless M-Bus transport header and its status byte. MbusTransportHeader keeps the
 * configuration word as separate fields, packs and unpacks them through Configuration, and orders
 * headers by access number alone. MbusTransportStatus reads flags out of a single status byte
 * without changing it.
 */
using System;

namespace Velsavo.Mbus.Models
{
    public class MbusTransportHeader : MbusGenericHeader, IComparable<MbusTransportHeader>
    {
        /// <summary>
        /// Size of the short header; MbusLongTransportHeader overrides it with 13.
        /// </summary>
        public override UInt32 HeaderSize { get; set; } = 5;

        /// <summary>
        /// First bytes of the lower-layer headers that DecodeTransportHeader reads as status, then
        /// access number (EN 13757-4 extended link layer CI fields 0x8C..0x8F).
        /// </summary>
        public const byte NWK_LOWER_0 = 0x8C;
        public const byte NWK_LOWER_1 = 0x8D;
        public const byte NWK_LOWER_2 = 0x8E;
        public const byte NWK_LOWER_3 = 0x8F;

        /// <summary>
        /// Values of Mode (bits 8 to 11 of the configuration word).
        /// </summary>
        public static class CryptoMode
        {
            /// <summary>No encryption.</summary>
            public const byte None = 0;
            /// <summary>AES-128 in CBC mode with the IV from GenerateIV (security mode 5).</summary>
            public const byte AES = 5;
        }

        /// <summary>
        /// Network Layer (NWK)
        /// </summary>
        public virtual byte NWK { get; set; }

        /// <summary>
        /// The only field CompareTo looks at.
        /// </summary>
        public byte AccessNumber { get; set; }

        public MbusTransportStatus Status { get; set; }

        public bool Accessability { get; set; }

        public bool Synchronised { get; set; }

        public byte Mode { get; set; }

        public byte NbrOfEncryptedBlocks { get; set; }

        public byte ContentOfMessage { get; set; }

        public bool RepeaterAccess { get; set; }

        public bool HopCounter { get; set; }

        /// <summary>
        /// Bit layout: 14 accessibility, 13 synchronised, 8 to 11 mode, 4 to 7 encrypted blocks, 2
        /// to 3 content, 1 repeater access, 0 hop counter. Bits 15 and 12 are written as zero and
        /// ignored when set. Mode 5 with 2 blocks and accessibility gives 0x4000 | 0x500 | 0x20 =
        /// 0x4520.
        /// </summary>
        public ushort Configuration
        {
            get
            {
                ushort configuration = 0;
                if (Accessability)
                {
                    configuration |= 1 << 14;
                }
                if (Synchronised)
                {
                    configuration |= 1 << 13;
                }
                // The masks keep only each field's low bits, so a Mode or block count above 15
                // loses its upper bits; for example, 17 blocks encode as 1.
                configuration |= (ushort)(Mode << 8 & 0xf00);
                configuration |= (ushort)(NbrOfEncryptedBlocks << 4 & 0xf0);
                configuration |= (ushort)(ContentOfMessage << 2 & 0xc);
                if (RepeaterAccess)
                {
                    configuration |= 1 << 1;
                }
                if (HopCounter)
                {
                    configuration |= 1;
                }
                return configuration;
            }
            // Reverses the getter: setting 0x4520 sets Accessability, Mode 5 and
            // NbrOfEncryptedBlocks 2, and clears every other field.
            set
            {
                Accessability = Convert.ToBoolean((value & 0x4000) >> 14);
                Synchronised = Convert.ToBoolean((value & 0x2000) >> 13);
                Mode = Convert.ToByte((value & 0xf00) >> 8);
                NbrOfEncryptedBlocks = Convert.ToByte((value & 0xf0) >> 4);
                ContentOfMessage = Convert.ToByte((value & 0xc) >> 2);
                RepeaterAccess = Convert.ToBoolean((value & 0x2) >> 1);
                HopCounter = Convert.ToBoolean((value & 0x1));
            }
        }

        public override string ToString()
        {
            return
                $"Transport header; " +
                $"NWK: {NWK}, " +
                $"AccessNumber: {AccessNumber}, Status: {Status}, Accessability: {Accessability}, Synchronised: {Synchronised}, Mode: {Mode}, NbrOfEncryptedBlocks: {NbrOfEncryptedBlocks}, ContentOfMessage: {ContentOfMessage}, " +
                $"RepeaterAccess: {RepeaterAccess}, Accessability: {Accessability}, HopCounter: {HopCounter}";
        }

        /// <summary>
        /// Compares access numbers only, so headers that differ in any other field can compare
        /// equal.
        /// </summary>
        public int CompareTo(MbusTransportHeader other)
        {
            return AccessNumber.CompareTo(other.AccessNumber);
        }
    }

    /// <summary>
    /// Read-only view of one status byte; each property masks its own bits out of Value.
    /// </summary>
    public class MbusTransportStatus
    {
        public byte Value { get; private set; }

        public MbusTransportStatus(byte value)
        {
            Value = value;
        }

        /// <summary>
        /// Values of the two low status bits.
        /// </summary>
        public enum StatusApplicationError : byte
        {
            NoError = 0,
            Busy = 1,
            AnyError = 2,
            AbnormalCondition = 3,
            /// <summary>
            /// A transceiver placed in test mode during production test reports the abnormal
            /// condition value.
            /// </summary>
            TransceiverTestMode = 3,
        }

        /// <summary>
        /// Reads bits 0 to 1. A value of 3 maps to both AbnormalCondition and TransceiverTestMode,
        /// which share that number.
        /// </summary>
        public StatusApplicationError ApplicationError
        {
            get { return (StatusApplicationError)Convert.ToByte(Value & 0x03); }
        }

        /// <summary>
        /// Bits 2, 3 and 4 are the power low, permanent error and temporary error flags, each read
        /// on its own.
        /// </summary>
        public bool PowerLow
        {
            get { return Convert.ToByte(Value & 0x04) == 0x04; }
        }

        public bool PermanentError
        {
            get { return Convert.ToByte(Value & 0x08) == 0x08; }
        }
        public bool TemporaryError
        {
            get { return Convert.ToByte(Value & 0x10) == 0x10; }
        }

        /// <summary>
        /// Bits 5 to 7 shifted down, so the result is 0 to 7.
        /// </summary>
        public byte ManufacturerSpecificStatus
        {
            get
            {
                return Convert.ToByte((Value & 0xe0) >> 5);
            }
        }

        /// <summary>
        /// Shows the raw byte as a binary string with a trailing b, not the decoded flags.
        /// </summary>
        public override string ToString()
        {
            return $"{Helpers.ByteHelper.ByteToBinaryString(Value)}b";
        }
    }
}
