using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the listen and pause timers (2 bytes each, big-endian), in the device's timer units.
    /// </summary>
    internal class GetEnapiListenTimer : AbstractEnapiQueryObject
    {
        #region Properties
        public ushort ListenTimer { get; protected set; }
        public ushort PauseTimer { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_LISTEN_TIMER, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_LISTEN_TIMER), out var payloadOffset, 4);
            ListenTimer = dataBytes.BytesToUnsignedShort(payloadOffset, true);
            PauseTimer = dataBytes.BytesToUnsignedShort(payloadOffset + 2, true);
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the listen and pause timers together; the device answers with the get command and the
    /// values it keeps.
    /// </summary>
    internal class SetEnapiListenTimer : GetEnapiListenTimer
    {
        internal SetEnapiListenTimer(ushort listenTimer, ushort pauseTimer)
        {
            ListenTimer = listenTimer;
            PauseTimer = pauseTimer;
        }
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_LISTEN_TIMER, 4));
            stream.Write(ListenTimer.UnsignedShortToBytes(true), 0, 2);
            stream.Write(PauseTimer.UnsignedShortToBytes(true), 0, 2);
            return stream.ToArray();
        }
    }
}
