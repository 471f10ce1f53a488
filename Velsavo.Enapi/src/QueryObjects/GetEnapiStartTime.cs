using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the reading start time; the payload is laid out as EnapiStartTime reads it (2, 3, 7 or
    /// 8 bytes, by firmware).
    /// </summary>
    internal class GetEnapiStartTime : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiStartTime StartTime { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_START_TIME, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_START_TIME), out var payloadOffset, out var payloadLength, 2);
            StartTime = EnapiStartTime.CreateFromBytes(version, dataBytes, payloadOffset, payloadLength);
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the reading start time (as many fields as the device's version takes); the device
    /// answers with the get command and the start time it keeps.
    /// </summary>
    internal class SetEnapiStartTime : GetEnapiStartTime
    {
        internal SetEnapiStartTime(EnapiStartTime startTime) => StartTime = startTime;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var payload = StartTime.ToBytes(version);
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_START_TIME, (uint)payload.Length));
            stream.Write(payload, 0, payload.Length);
            return stream.ToArray();
        }
    }
}
