using Velsavo.Enapi.Models;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the device's own wM-Bus identity. The reply payload is laid out as the wM-Bus link
    /// header: manufacturer code (2, little-endian), identification number (4, BCD little-endian),
    /// version, device type.
    /// </summary>
    internal class GetEnapiDeviceId : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiDeviceId DeviceId { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_DEVICE_ID, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_DEVICE_ID), out var payloadOffset, 8);
            DeviceId = new EnapiDeviceId
            {
                ManufacturerCode = MbusHelper.BytesToManufacturerCode(dataBytes, payloadOffset),
                IdentificationNumber = MbusHelper.BytesToIdentificationNumber(dataBytes, payloadOffset + 2, 4),
                Version = dataBytes[payloadOffset + 6],
                DeviceType = (MbusDeviceType)dataBytes[payloadOffset + 7]
            };
            return processedPacketLength;
        }
        #endregion
    }
}
