using System;

namespace Velsavo.Mbus.Models
{
    /// <summary>
    /// Long transport header of 13 bytes, which adds meter identity fields to the short header.
    /// </summary>
    public class MbusLongTransportHeader : MbusTransportHeader
    {
        public override UInt32 HeaderSize { get; set; } = 13;

        /// <summary>Short header (5 bytes): NWK, access number, status, configuration.</summary>
        public const byte NWK_SHORT = 0x7A;
        /// <summary>Long header (13 bytes), as received from a meter.</summary>
        public const byte NWK_LONG = 0x72;
        /// <summary>Long header (13 bytes), as WmbusPacketizer writes it towards a device.</summary>
        public const byte NWK_LONG_E5 = 0x5B;

        /// <summary>
        /// Network Layer (NWK)
        /// </summary>
        public override byte NWK { get; set; } = 0x72;

        public string IdentificationNumber { get; set; }
        public string ManufacturerCode { get; set; }
        public byte Version { get; set; }
        public MbusDeviceType DeviceType { get; set; }

        public override string ToString()
        {
            return
                $"Long Transport header; " +
                $"NWK: {NWK}, " +
                $"IdentNo: {IdentificationNumber}, ManufacturerCode: {ManufacturerCode}, Version: {Version}, DeviceType: {DeviceType}, " +
                $"AccessNumber: {AccessNumber}, Status: {Status}, Accessability: {Accessability}, Synchronised: {Synchronised}, Mode: {Mode}, NbrOfEncryptedBlocks: {NbrOfEncryptedBlocks}, ContentOfMessage: {ContentOfMessage}, " +
                $"RepeaterAccess: {RepeaterAccess}, Accessability: {Accessability}, HopCounter: {HopCounter}";
        }
    }
}
