using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the minimum RSSI (one byte). Minimum RSSI a received packet must have to be routed.
    /// </summary>
    internal class GetEnapiMinRssi : AbstractEnapiQueryObject
    {
        #region Properties
        public byte RSSI { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MIN_RSSI, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MIN_RSSI), out var payloadOffset, 1);
            RSSI = dataBytes[payloadOffset];
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the minimum RSSI; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiMinRssi : GetEnapiMinRssi
    {
        internal SetEnapiMinRssi(byte rssi) => RSSI = rssi;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MIN_RSSI, 1));
            stream.WriteByte(RSSI);
            return stream.ToArray();
        }
    }
}
