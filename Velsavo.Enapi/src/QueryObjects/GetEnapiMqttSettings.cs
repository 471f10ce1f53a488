using System;
using System.Text;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Represents a class for querying the Enapi for the MQTT settings.
    /// </summary>
    internal class GetEnapiMqttSettings : AbstractEnapiQueryObject
    {
        /// <summary>
        /// Gets or sets the MQTT host.
        /// </summary>
        public String Host { get; protected set; }

        /// <summary>
        /// Gets or sets the MQTT port.
        /// </summary>
        public String Port { get; protected set; }

        /// <summary>
        /// Gets or sets the MQTT user.
        /// </summary>
        public String User { get; protected set; }

        /// <summary>
        /// Gets or sets the MQTT password.
        /// </summary>
        public String Password { get; protected set; }

        /// <summary>
        /// Generates the request byte array to be sent to the Enapi.
        /// </summary>
        /// <returns>Returns an array of bytes to be sent to the Enapi.</returns>
        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MQTT_SETTINGS)).ToArray();
        }

        /// <summary>
        /// Processes an array of bytes that was sent by the Enapi.
        /// </summary>
        /// <param name="dataBytes">The bytes to process.</param>
        /// <param name="dataBytesOffset">The offset of where the actual data is.</param>
        /// <returns>Returns how many bytes was processed.</returns>
        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            // No fixed length is passed because the reply carries variable-length strings.
            var packetLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MQTT_SETTINGS));

            // The text after the command and length bytes, up to the NUL that ends the password,
            // is split on NUL into at most four parts.
            var values = Encoding.UTF8.GetString(dataBytes, (Int32)dataBytesOffset + 2, (Int32)packetLength - 3).Split(new Char[] { (Char)0x00 }, 4);

            // A reply with fewer than three NULs gives fewer than four parts and is rejected
            // below.
            if (values != null && values.Length == 4)
            {
                Host = values[0];
                Port = values[1];
                User = values[2];
                Password = values[3];

                // The count starts at 2 for the command and length bytes and adds each value plus
                // one separator. For example, "h","1","u","p" gives 2+2+2+2+2 = 10. Lengths are
                // counted in chars, so they match the byte count only for single-byte UTF-8 text.
                Int32 index = 2;
                foreach (var value in values)
                {
                    index += value.Length + 1;
                }

                return Convert.ToUInt32(index);
            }

            throw new Exception(Resources.Enapi.MissingOrInvalidMqttSettingsResponseData);
        }
    }

    /// <summary>
    /// Represents a class for setting the Enapi MQTT settings.
    /// </summary>
    internal class SetEnapiMqttSettings : GetEnapiMqttSettings
    {
        /// <summary>
        /// Instantiates a new object.
        /// </summary>
        /// <param name="host">The host to set.</param>
        /// <param name="port">The port to set.</param>
        /// <param name="user">The user to set.</param>
        /// <param name="password">The password to set.</param>
        internal SetEnapiMqttSettings(String host, String port, String user, String password)
        {
            Host = host;
            Port = port;
            User = user;
            Password = password;
        }

        /// <summary>
        /// Generates the request byte array to be sent to the Enapi.
        /// </summary>
        /// <returns>Returns an array of bytes to be sent to the Enapi.</returns>
        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // Layout is the command byte, a total length byte, then host, port, user and password,
            // each ending in NUL.
            var stream = new System.IO.MemoryStream();

            stream.WriteByte((Byte)EnapiBaseCommand.ENAPI_SET_MQTT_SETTINGS);

            // Null or whitespace values become empty so the concatenation still emits all four
            // separators. Whitespace-only input is not sent as is.
            if (String.IsNullOrWhiteSpace(Host)) Host = String.Empty;
            if (String.IsNullOrWhiteSpace(Port)) Port = String.Empty;
            if (String.IsNullOrWhiteSpace(User)) User = String.Empty;
            if (String.IsNullOrWhiteSpace(Password)) Password = String.Empty;

            var valueString = Host + (Char)0x00 + Port + (Char)0x00 + User + (Char)0x00 + Password + (Char)0x00;

            var valueBytes = Encoding.UTF8.GetBytes(valueString);
            // The length is cast to a byte, so a value block longer than 253 bytes wraps around.
            stream.WriteByte((Byte)(valueBytes.Length + 2)); // +2 reflecting on the 2 bytes indicating the command and value length itself
            stream.Write(valueBytes, 0, valueBytes.Length);

            return stream.ToArray();
        }
    }
}
