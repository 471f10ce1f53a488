/*
 * Describes a firmware version in short form (version and Svn) or long form (version, major, minor
 * and Svn), plus a device type. The short form parsed from bytes can also carry a hardware model,
 * hardware version and CPU index. It is built from values or parsed from a byte buffer. The
 * schedule and routing models compare its Version, HwModel, HwVersion and Svn to decide which
 * fields to serialize. FwVersion and ToString render it as dotted text.
 */
using System;

using Velsavo.Helpers;
using Velsavo.Mbus.Models;

namespace Velsavo.Enapi.Models
{
    public class EnapiVersion
    {
        public byte Version { get; set; }

        public byte Major { get; set; }

        public byte Minor { get; set; }

        public ushort Svn { get; set; }

        public bool IsLong { get; set; }

        public MbusDeviceType DeviceType { get; set; }

        public ushort? HwModel { get; set; }

        public ushort? HwVersion { get; set; }

        public byte? CpuIndex { get; set; }

        /// <summary>
        /// Short form with all zeros; HwModel stays null, so hardware-model checks elsewhere fail.
        /// </summary>
        public EnapiVersion() : this(0, 0, 0) { }

        public EnapiVersion(byte version, ushort svn, MbusDeviceType deviceType)
        {
            this.IsLong = false;

            this.Version = version;
            this.Svn = svn;
            this.DeviceType = deviceType;
        }

        /// <summary>
        /// Short form even though hardware fields are given; IsLong stays false.
        /// </summary>
        public EnapiVersion(byte version, ushort svn, MbusDeviceType deviceType, ushort hwModel, ushort hwVersion, byte cpuIndex)
        {
            this.IsLong = false;

            this.Version = version;
            this.Svn = svn;
            this.DeviceType = deviceType;
            this.HwModel = hwModel;
            this.HwVersion = hwVersion;
            this.CpuIndex = cpuIndex;
        }

        public EnapiVersion(byte version, byte major, byte minor, ushort svn, MbusDeviceType deviceType)
        {
            this.IsLong = true;

            this.Version = version;
            this.Major = major;
            this.Minor = minor;
            this.Svn = svn;
            this.DeviceType = deviceType;
        }

        /// <summary>
        /// Long layout: version +0, major +1, minor +2, Svn +3..+4, optional device type +5. Short
        /// layout: version +0, Svn +1..+2, then optional device type +3, hardware model +4..+5,
        /// hardware version +6..+7 and CPU index +8.
        /// </summary>
        public EnapiVersion(bool isLong, byte[] dataBytes, uint dataBytesOffset = 0)
        {
            this.IsLong = isLong;

            if (isLong)
            {
                if (dataBytes.Length < dataBytesOffset + 5) throw new Exception("Too few bytes to extract long version");

                this.Version = dataBytes[dataBytesOffset];
                this.Major = dataBytes[dataBytesOffset + 1];
                this.Minor = dataBytes[dataBytesOffset + 2];
                this.Svn = ByteHelper.BytesToUnsignedShort(dataBytes, dataBytesOffset + 3, true);

                if (dataBytes.Length > dataBytesOffset + 5) this.DeviceType = (MbusDeviceType)dataBytes[dataBytesOffset + 5];
            }
            else
            {
                if (dataBytes.Length < dataBytesOffset + 3) throw new Exception("Too few bytes to extract version");

                this.Version = dataBytes[dataBytesOffset];
                this.Svn = ByteHelper.BytesToUnsignedShort(dataBytes, dataBytesOffset + 1, true);
                if (dataBytes.Length > dataBytesOffset + 3) this.DeviceType = (MbusDeviceType)dataBytes[dataBytesOffset + 3];

                // Each optional field is read only if the buffer extends past its last byte; with
                // offset 0 and 6 bytes, the model at 4-5 is read but the hardware version is not.
                if (dataBytes.Length > dataBytesOffset + 5) this.HwModel = ByteHelper.BytesToUnsignedShort(dataBytes, dataBytesOffset + 4, true);
                if (dataBytes.Length > dataBytesOffset + 7) this.HwVersion = ByteHelper.BytesToUnsignedShort(dataBytes, dataBytesOffset + 6, true);
                if (dataBytes.Length > dataBytesOffset + 8) this.CpuIndex = dataBytes[dataBytesOffset + 8];
            }
        }

        /// <summary>
        /// Long form 3, 1, 2 with Svn 1012 gives "3.1.2.1012"; short form 30 with Svn 1012 gives
        /// "30.1012".
        /// </summary>
        public string FwVersion
        {
            get
            {
                if (this.IsLong) return $"{Version}.{Major}.{Minor}.{Svn}";
                return $"{Version}.{Svn}";
            }
        }

        /// <summary>
        /// Adds the hardware model only when it is known, for example "30.1012, HW model: 1".
        /// </summary>
        public override string ToString()
        {
            var str = $"{FwVersion}";
            if (HwModel.HasValue) str += $", HW model: {HwModel}";

            return str;
        }
    }
}
