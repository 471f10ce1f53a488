using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Applies new Mqtt settings (trigs the device to restart).
    /// </summary>
    class EnapiApplyMqttSettings : AbstractEnapiQueryObject
    {
        /// <summary>
        /// Builds the request according to the protocol.
        /// </summary>
        /// <returns></returns>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            // The request has only the command header with no payload; the device restarts once
            // the settings are applied.
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_APPLY_MQTT_SETTINGS)).ToArray();
        }

        /// <summary>
        /// Parses response and updates inner memeber.
        /// </summary>
        /// <returns></returns>
        /// <param name="dataBytes"></param>
        /// <param name="dataBytesOffset"></param>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // Validate that response is complete, and commandes are correct.
            var nrOfBytesRead = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MQTT_SETTINGS_APPLIED));
            // The answer comes under a different command code than the request, so it is checked
            // against the applied code, and no payload is read.
            return nrOfBytesRead;
        }
    }
    }
