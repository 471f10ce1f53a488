using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the sound indications (one byte). Sound indications of a bridge.
    /// </summary>
    internal class GetEnapiSoundIndications : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiSoundIndications SoundIndications { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SOUND_INDICATIONS, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_SOUND_INDICATIONS), out var payloadOffset, 1);
            SoundIndications = (EnapiSoundIndications)dataBytes[payloadOffset];
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the sound indications; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiSoundIndications : GetEnapiSoundIndications
    {
        internal SetEnapiSoundIndications(EnapiSoundIndications soundIndications) => SoundIndications = soundIndications;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_SOUND_INDICATIONS, 1));
            stream.WriteByte((byte)SoundIndications);
            return stream.ToArray();
        }
    }
}
