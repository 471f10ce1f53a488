using System;
using System.Text;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.Resources;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Request the Mqtt topic prefix.
    /// </summary>
    class GetMqttTopicPrefix : AbstractEnapiQueryObject
    {
        /// <summary>
        /// The topic prefix (string).
        /// </summary>
        /// <value></value>
        public string Prefix { get; protected set; }

        /// <summary>
        /// Builds the request according to the protocol.
        /// </summary>
        /// <returns></returns>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_GET_MQTT_TOPIC_PREFIX)).ToArray();
        }

        /// <summary>
        /// Parses response and updates inner member.
        /// </summary>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // Validate that response is complete, and commandes are correct.
            uint startByte;
            // Passing null leaves the payload length to the response itself, since the prefix has
            // no fixed size.
            var nrOfBytesRead = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MQTT_TOPIC_PREFIX), out startByte, null);

            // The payload spans startByte to the end of the bytes read; for example with offset 0,
            // 20 bytes read and startByte 4, the decoded length is 16. A split count of 1 gives
            // back one string; its terminating null is cut off below.
            var dataStrings = System.Text.Encoding.UTF8.GetString(dataBytes, Convert.ToInt32(startByte), Convert.ToInt32(dataBytesOffset + nrOfBytesRead - startByte)).Split(new[] { '\0' }, 1);
            // With a count of 1 the split always gives exactly one element, so this branch is the
            // one taken.
            if(dataStrings != null && dataStrings.Length == 1)
            {
                this.Prefix = dataStrings[0].TrimEnd('\0');
            }
            else
            {
                // The exception text comes from the resource strings, so its wording is changed
                // there.
                throw new Exception(Resources.Enapi.MissingOrInvalidResponseData);
            }

            return nrOfBytesRead;
        }
    }

    /// <summary>
    /// Primary to be used when sending alarms.
    /// The MQTT topic is fetched from this prefix, and a container is appended in runtime.
    /// Example: "<pre>/ent-your-mqtt-topic/type"</pre>
    /// </summary>
    class SetMqttTopicPrefix : GetMqttTopicPrefix
    {
        /// <summary>
        /// Primary to be used when sending alarms.
        /// The MQTT topic is fetched from this prefix, and a container is appended in runtime.
        /// Example: "<pre>/ent-your-mqtt-topic/type"</pre>
        /// </summary>
        /// <param name="prefix"></param>
        internal SetMqttTopicPrefix(string prefix)
        {
            Prefix = prefix;
        }

        /// <summary>
        /// Builds the request according to the protocol.
        /// The first byte will be the length of the command broken into uint32. The contained data will be end-term by one blank byte.
        /// </summary>
        /// <returns></returns>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            // Get bytes from string and terminate string.
            string prepareString = Prefix.Trim() + '\0';
            // The length is counted from the UTF-8 bytes and not from the characters, since
            // non-ASCII characters take more than one byte each.
            Byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(prepareString);
            // The declared length includes the terminating null byte; "abc" gives 4.
            var msg = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MQTT_TOPIC_PREFIX, Convert.ToUInt32(strBytes.Length)));
            // The string bytes must follow the header directly for the length field to match.
            msg.Write(strBytes, 0, strBytes.Length);
            return msg.ToArray();
        }
    }
    }
