using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Represents a class for querying the Enapi for the MQTT AlwaysOnline setting.
    /// </summary>
    internal class GetEnapiMqttAlwaysOnline : AbstractEnapiQueryObject
    {
        /// <summary>
        /// Gets or sets whether MQTT AlwaysOnline is enabled or not.
        /// </summary>
        public Boolean Enabled { get; protected set; }

        /// <summary>
        /// Generates the request byte array to be sent to the Enapi.
        /// </summary>
        /// <returns>Returns an array of bytes to be sent to the Enapi.</returns>
        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // The length byte counts the whole request including itself, so a request with no
            // value is 2.
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MQTT_ALWAYS_ONLINE)).ToArray();
        }

        /// <summary>
        /// Processes an array of bytes that was sent by the Enapi.
        /// </summary>
        /// <param name="dataBytes">The bytes to process.</param>
        /// <param name="dataBytesOffset">The offset of where the actual data is.</param>
        /// <returns>Returns how many bytes was processed.</returns>
        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {

            // The reply is three bytes: command, length and a single flag byte.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MQTT_ALWAYS_ONLINE), 1);

            // Any non-zero flag byte reads as enabled.
            Enabled = Convert.ToBoolean(dataBytes[dataBytesOffset + 2]);

            return processedPacketLength;
        }
    }

    /// <summary>
    /// Represents a class for setting the Enapi MQTT AlwaysOnline setting.
    /// </summary>
    internal class SetEnapiMqttAlwaysOnline : GetEnapiMqttAlwaysOnline
    {
        /// <summary>
        /// Instantiates a new object.
        /// </summary>
        /// <param name="enabled">The setting to set.</param>
        internal SetEnapiMqttAlwaysOnline(Boolean enabled)
        {
            // The value is kept in the inherited property so that parsing the echoed reply
            // overwrites it with what the module reports.
            Enabled = enabled;
        }

        /// <summary>
        /// Generates the request byte array to be sent to the Enapi.
        /// </summary>
        /// <returns>Returns an array of bytes to be sent to the Enapi.</returns>
        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // Length 3 covers command, length and the flag, where true is sent as 1 and false
            // as 0.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MQTT_ALWAYS_ONLINE, 1));
            stream.WriteByte(Convert.ToByte(Enabled));
            return stream.ToArray();
        }
    }
}
