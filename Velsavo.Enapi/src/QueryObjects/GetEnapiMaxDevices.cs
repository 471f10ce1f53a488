using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the maximum number of devices a Mioty bridge serves (2 bytes, big-endian like the
    /// transmit interval).
    /// </summary>
    internal class GetEnapiMaxDevices : AbstractEnapiQueryObject
    {
        #region Properties
        public ushort MaxDevices { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MAX_DEVICES, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MAX_DEVICES), out var payloadOffset, 2);
            MaxDevices = ByteHelper.BytesToUnsignedShort(dataBytes, payloadOffset, true);
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the maximum number of devices; the device answers with the get command and the value
    /// it keeps.
    /// </summary>
    internal class SetEnapiMaxDevices : GetEnapiMaxDevices
    {
        internal SetEnapiMaxDevices(ushort maxDevices) => MaxDevices = maxDevices;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MAX_DEVICES, 2));
            var bytes = MaxDevices.UnsignedShortToBytes(true);
            stream.Write(bytes, 0, bytes.Length);
            return stream.ToArray();
        }
    }
}
