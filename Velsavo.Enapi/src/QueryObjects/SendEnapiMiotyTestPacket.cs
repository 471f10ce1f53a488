using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Asks a Mioty bridge to send a test packet; the bridge confirms with an empty
    /// ENAPI_MIOTY_TEST_PACKET_SENT.
    /// </summary>
    internal class SendEnapiMiotyTestPacket : AbstractEnapiQueryObject
    {
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SEND_MIOTY_TEST_PACKET, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
            => ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MIOTY_TEST_PACKET_SENT));
    }
}
