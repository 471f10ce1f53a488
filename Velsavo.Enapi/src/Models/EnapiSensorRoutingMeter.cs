/*
 * Represents one sensor routing entry: an index plus an M-Bus manufacturer code and identification
 * number, with an optional version, device type and suppression-timer byte. CreateFromBytes parses
 * an entry whose trailing fields are read only when the payload is long enough. ToBytes writes the
 * entry back, puts 0xFF filler in place of absent values, and adds version and device type only
 * when the hardware and Svn check allows. Two index values are reserved, and entries that carry
 * them get no meter identity when parsed. Equality compares only identification number and
 * manufacturer code, ignoring case and the index.
 */
using System;
using System.IO;

using Velsavo.Enapi.Resources;
using Velsavo.Helpers;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;

namespace Velsavo.Enapi.Models
{
    public class EnapiSensorRoutingMeter : IEquatable<EnapiSensorRoutingMeter>
    {
        /// <summary>
        /// Filler patterns written in place of fields that have no value.
        /// </summary>
        private static readonly byte[] MANUFACTURER_CODE_UNUSED = new byte[] { 0xFF, 0xFF };

        private static readonly byte[] IDENTIFICATION_NUMBER_UNUSED = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };

        private static readonly byte[] VERSION_UNUSED = new byte[] { 0xFF };

        private static readonly byte[] DEVICE_TYPE_UNUSED = new byte[] { 0xFF };

        private static readonly byte[] UNUSED = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };

        /// <summary>
        /// Reserved index for a slot with no meter; it is the default for the parameterless and
        /// identity-only constructors.
        /// </summary>
        public static readonly ushort INDEX_UNUSED = 0xFFFF;

        /// <summary>
        /// Second reserved index, which IsValidMeter also rejects.
        /// </summary>
        public static readonly ushort INDEX_MORE = 0xFFFE;

        public ushort Index { get; set; }

        public string ManufacturerCode { get; set; }

        public string IdentificationNumber { get; set; }

        public byte? Version { get; set; }

        public MbusDeviceType? DeviceType { get; set; }

        public byte? SuppressionTimerIndexValue { get; set; }

        /// <summary>
        /// Low seven bits of the raw byte, so 0x85 gives 5; null when the raw byte is absent.
        /// </summary>
        public byte? SuppressionTimerIndex { get => SuppressionTimerIndexValue.HasValue ? Convert.ToByte(SuppressionTimerIndexValue.Value & 0x7F) : (byte?)null; }

        /// <summary>
        /// True only when the raw byte is present and its top bit is set, as in 0x85 but not 0x05.
        /// </summary>
        public bool HasCustomSuppressionTimerIndex
        {
            get
            {
                if (!SuppressionTimerIndexValue.HasValue) return false;
                return (SuppressionTimerIndexValue.Value & 0x80) == 0x80;
            }
        }

        public EnapiSensorRoutingMeter() : this(EnapiSensorRoutingMeter.INDEX_UNUSED) { }

        public EnapiSensorRoutingMeter(ushort index) : this(index, null, null) { }

        public EnapiSensorRoutingMeter(string manufacurerCode, string identificationNumber) : this(EnapiSensorRoutingMeter.INDEX_UNUSED, manufacurerCode, identificationNumber) { }

        public EnapiSensorRoutingMeter(ushort index, string manufacurerCode, string identificationNumber)
        {
            this.Index = index;
            this.ManufacturerCode = manufacurerCode;
            this.IdentificationNumber = identificationNumber;
        }

        /// <summary>
        /// Returns null when the payload is shorter than 8 bytes. The layout is index at +0..+1,
        /// manufacturer at +2..+3, identification at +4..+7, then optional version at +8, device
        /// type at +9 and suppression byte at +10.
        /// </summary>
        public static EnapiSensorRoutingMeter CreateFromBytes(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset, uint payloadLength)
        {
            if (dataBytes == null) throw new Exception(Resources.Enapi.MissingDataPacket);
            if (dataBytes.Length - dataBytesOffset < payloadLength) throw new Exception(Resources.Enapi.DataPacketTooShort);

            EnapiSensorRoutingMeter ret = null;

            if (payloadLength >= 8)
            {
                var idxValue = ByteHelper.BytesToUnsignedShort(dataBytes, dataBytesOffset, true);

                string manufacturerCode = null;
                string identificationNumber = null;

                // For the two reserved indices the identity bytes are skipped, so both strings
                // stay null even though the bytes are present.
                if (IsValidMeter(idxValue))
                {
                    manufacturerCode = MbusHelper.BytesToManufacturerCode(dataBytes, dataBytesOffset + 2);
                    identificationNumber = MbusHelper.BytesToIdentificationNumber(dataBytes, dataBytesOffset + 4, 4);
                }

                ret = new EnapiSensorRoutingMeter
                {
                    Index = idxValue,
                    ManufacturerCode = manufacturerCode,
                    IdentificationNumber = identificationNumber
                };

                if (payloadLength >= 9)
                {
                    ret.Version = dataBytes[dataBytesOffset + 8];
                }

                if (payloadLength >= 10)
                {
                    // The cast does no range check, so a byte that is not an enum member is kept
                    // as a raw value.
                    ret.DeviceType = (MbusDeviceType)dataBytes[dataBytesOffset + 9];
                }

                if (payloadLength >= 11)
                {
                    ret.SuppressionTimerIndexValue = dataBytes[dataBytesOffset + 10];
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns 8 bytes, or 10 when version and device type are appended. The version argument
        /// is dereferenced directly and must not be null. The suppression-timer byte read by
        /// CreateFromBytes is not written.
        /// </summary>
        public byte[] ToBytes(EnapiVersion version)
        {
            var ms = new MemoryStream();

            ms.Write(ByteHelper.UnsignedShortToBytes(this.Index, true), 0, 2);

            // A null or empty code writes two 0xFF bytes so the field still takes its place in the
            // record.
            if (!string.IsNullOrEmpty(this.ManufacturerCode))
            {
                var manufacturerBytes = MbusHelper.ManufacturerCodeToBytes(this.ManufacturerCode);
                ms.Write(manufacturerBytes, 0, manufacturerBytes.Length);
            }
            else ms.Write(MANUFACTURER_CODE_UNUSED, 0, MANUFACTURER_CODE_UNUSED.Length);

            // A null or empty identification number writes four 0xFF bytes in its place.
            if (!string.IsNullOrEmpty(this.IdentificationNumber))
            {
                var identificationBytes = MbusHelper.IdentificationNumberToBytes(this.IdentificationNumber);
                ms.Write(identificationBytes, 0, identificationBytes.Length);
            }
            else ms.Write(IDENTIFICATION_NUMBER_UNUSED, 0, IDENTIFICATION_NUMBER_UNUSED.Length);

            //
            // Sensor version and device type is NOT supported for HW model 1 (SPT).
            // Version is not supported for Omnipower
            //
            if (version.HwModel == 1 && version.HwVersion == 1) { }
            else if (version.Svn >= 1006)
            {
                // Reached only when the hardware is not both model 1 and version 1 and Svn is at
                // least 1006; for example, model 1 version 2 with Svn 1006 gets both bytes.
                if (Version.HasValue) ms.WriteByte(Version.Value);
                else ms.Write(VERSION_UNUSED, 0, VERSION_UNUSED.Length);

                if (this.DeviceType.HasValue) ms.WriteByte((byte)this.DeviceType.Value);
                else ms.Write(DEVICE_TYPE_UNUSED, 0, DEVICE_TYPE_UNUSED.Length);
            }

            return ms.ToArray();
        }

        /// <summary>
        /// Every index other than 0xFFFF and 0xFFFE counts as a meter, including 0.
        /// </summary>
        public static bool IsValidMeter(int index) => index != INDEX_UNUSED && index != INDEX_MORE;

        public bool IsValidMeter() => IsValidMeter(this.Index);

        /// <summary>
        /// Delegates to the string overload with the other entry's identity; index, version, device
        /// type and suppression byte play no part.
        /// </summary>
        public bool Equals(EnapiSensorRoutingMeter other)
        {
            if (other == null) return false;
            return Equals(other.ManufacturerCode, other.IdentificationNumber);
        }

        /// <summary>
        /// An entry without an identification number never matches. When its manufacturer code is
        /// empty, it matches only a null or empty code. Comparison uses the current culture and
        /// ignores case, so ("ABC", "12345678") matches ("abc", "12345678") but not (null,
        /// "12345678").
        /// </summary>
        public bool Equals(string manufacturerCode, string identificationNumber)
        {
            bool isEqual = false;

            //
            // Check for identification number, which is required
            //
            if (!string.IsNullOrEmpty(this.IdentificationNumber) && this.IdentificationNumber.Equals(identificationNumber, StringComparison.CurrentCultureIgnoreCase))
            {
                if (!string.IsNullOrEmpty(this.ManufacturerCode)) isEqual = this.ManufacturerCode.Equals(manufacturerCode, StringComparison.CurrentCultureIgnoreCase);
                else isEqual = string.IsNullOrEmpty(manufacturerCode);
            }

            return isEqual;
        }
    }
}
