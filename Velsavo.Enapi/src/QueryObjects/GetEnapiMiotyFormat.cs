using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the Mioty format (one byte). Format in which a Mioty bridge forwards its packets.
    /// </summary>
    internal class GetEnapiMiotyFormat : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiMiotyFormat Format { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MIOTY_FORMAT, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MIOTY_FORMAT), out var payloadOffset, 1);
            Format = (EnapiMiotyFormat)dataBytes[payloadOffset];
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the Mioty format; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiMiotyFormat : GetEnapiMiotyFormat
    {
        internal SetEnapiMiotyFormat(EnapiMiotyFormat format) => Format = format;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MIOTY_FORMAT, 1));
            stream.WriteByte((byte)Format);
            return stream.ToArray();
        }
    }
}
