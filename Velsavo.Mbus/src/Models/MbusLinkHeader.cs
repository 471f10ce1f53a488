/*
 * Holds the wireless link header fields; its CompareTo decides which frames WmbusPacketizer treats
 * as coming from the same meter.
 */
using System;

namespace Velsavo.Mbus.Models
{
    public class MbusLinkHeader : MbusGenericHeader, IComparable<MbusLinkHeader>
    {
        /// <summary>
        /// Ten bytes, counting the length byte that PacketLength leaves out.
        /// </summary>
        public override UInt32 HeaderSize { get; set; } = 10;

        public UInt32 PacketLength { get; set; }

        public byte ControlField { get; set; }

        public string ManufacturerCode { get; set; }

        public string IdentificationNumber { get; set; }

        public byte Version { get; set; }

        public MbusDeviceType DeviceType { get; set; }

        public override string ToString()
        {
            return
                $"Link header; Length: {PacketLength}, C-Field: {ControlField.ToString("X2")}, " +
                $"ManufacturerCode: {ManufacturerCode}, IdentificationNumber: {IdentificationNumber}, Version: {Version}, Device-type: {DeviceType}";
        }

        /// <summary>
        /// Orders by manufacturer code, then by identification number, and ignores every other
        /// field. When this header's own field is null, that step is skipped, so the two compare
        /// equal on it.
        /// </summary>
        public int CompareTo(MbusLinkHeader other)
        {
            if (ManufacturerCode != null && ManufacturerCode.CompareTo(other.ManufacturerCode) != 0)
            {
                return ManufacturerCode.CompareTo(other.ManufacturerCode);
            }
            if (IdentificationNumber != null && IdentificationNumber.CompareTo(other.IdentificationNumber) != 0)
            {
                return IdentificationNumber.CompareTo(other.IdentificationNumber);
            }

            return 0;
        }
    }
}
