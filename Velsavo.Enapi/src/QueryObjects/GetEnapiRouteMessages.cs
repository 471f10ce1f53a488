using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the route messages mode (one byte). Which messages a repeater routes.
    /// </summary>
    internal class GetEnapiRouteMessages : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiRouteMessagesMode Mode { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_ROUTE_ALL_MESSAGES, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_ROUTE_ALL_MESSAGES), out var payloadOffset, 1);
            Mode = (EnapiRouteMessagesMode)dataBytes[payloadOffset];
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the route messages mode; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiRouteMessages : GetEnapiRouteMessages
    {
        internal SetEnapiRouteMessages(EnapiRouteMessagesMode mode) => Mode = mode;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_ROUTE_ALL_MESSAGES, 1));
            stream.WriteByte((byte)Mode);
            return stream.ToArray();
        }
    }
}
