using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the listen before talk setting of a Mioty bridge (one byte). Listen before talk of a Mioty bridge.
    /// </summary>
    internal class GetEnapiLbtMiotyBridge : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiLbtMiotyBridge Lbt { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_LBT_MIOTY_BRIDGE, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_LBT_MIOTY_BRIDGE), out var payloadOffset, 1);
            Lbt = (EnapiLbtMiotyBridge)dataBytes[payloadOffset];
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the listen before talk setting of a Mioty bridge; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiLbtMiotyBridge : GetEnapiLbtMiotyBridge
    {
        internal SetEnapiLbtMiotyBridge(EnapiLbtMiotyBridge lbt) => Lbt = lbt;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_LBT_MIOTY_BRIDGE, 1));
            stream.WriteByte((byte)Lbt);
            return stream.ToArray();
        }
    }
}
