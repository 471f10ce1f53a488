using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the encryption mode (one byte). wM-Bus encryption mode of the device. Its reply command is the same byte as the "encryption key required" answer; the validation takes it as the answer here because it is the expected command.
    /// </summary>
    internal class GetEnapiEncryptionMode : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiEncryptionMode Mode { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_ENCRYPTION, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_ENCRYPTION), out var payloadOffset, 1);
            Mode = (EnapiEncryptionMode)dataBytes[payloadOffset];
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the encryption mode; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiEncryptionMode : GetEnapiEncryptionMode
    {
        internal SetEnapiEncryptionMode(EnapiEncryptionMode mode) => Mode = mode;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_ENCRYPTION, 1));
            stream.WriteByte((byte)Mode);
            return stream.ToArray();
        }
    }
}
