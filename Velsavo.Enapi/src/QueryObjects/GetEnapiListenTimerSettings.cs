using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the listen timer settings: minimum interval and maximum value (one byte each).
    /// </summary>
    internal class GetEnapiListenTimerSettings : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiListenTimerSettings ListenTimerSettings { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_LISTEN_TIMER_SETTINGS, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_LISTEN_TIMER_SETTINGS), out var payloadOffset, 2);
            ListenTimerSettings = new EnapiListenTimerSettings { MinInterval = dataBytes[payloadOffset], MaxValue = dataBytes[payloadOffset + 1] };
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the listen timer settings; the device answers with the get command and the values it
    /// keeps (it may also change the listen and pause timers to fit them).
    /// </summary>
    internal class SetEnapiListenTimerSettings : GetEnapiListenTimerSettings
    {
        internal SetEnapiListenTimerSettings(EnapiListenTimerSettings listenTimerSettings) => ListenTimerSettings = listenTimerSettings;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_LISTEN_TIMER_SETTINGS, 2));
            stream.WriteByte(ListenTimerSettings.MinInterval);
            stream.WriteByte(ListenTimerSettings.MaxValue);
            return stream.ToArray();
        }
    }
}
