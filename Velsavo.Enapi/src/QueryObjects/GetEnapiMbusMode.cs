using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the M-Bus mode: input mode, output mode and output frame format, one byte each.
    /// </summary>
    internal class GetEnapiMbusMode : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiMbusMode MbusMode { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MBUS_MODE, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MBUS_MODE), out var payloadOffset, 3);
            // The bytes are cast to the enums unchecked, as the device sent them.
            MbusMode = new EnapiMbusMode
            {
                InputMode = (EnapiMbusModeInputType)dataBytes[payloadOffset],
                OutputMode = (EnapiMbusModeOutputType)dataBytes[payloadOffset + 1],
                OutputModeFormat = (EnapiMbusFrameOutputFormat)dataBytes[payloadOffset + 2]
            };
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the M-Bus mode; the device answers with the get command and the mode it keeps.
    /// </summary>
    internal class SetEnapiMbusMode : GetEnapiMbusMode
    {
        internal SetEnapiMbusMode(EnapiMbusModeInputType inputMode, EnapiMbusModeOutputType outputMode, EnapiMbusFrameOutputFormat outputModeFormat)
            => MbusMode = new EnapiMbusMode { InputMode = inputMode, OutputMode = outputMode, OutputModeFormat = outputModeFormat };
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MBUS_MODE, 3));
            stream.WriteByte((byte)MbusMode.InputMode);
            stream.WriteByte((byte)MbusMode.OutputMode);
            stream.WriteByte((byte)MbusMode.OutputModeFormat);
            return stream.ToArray();
        }
    }
}
