using System;

namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// Represents an Enapi MQTT Settings.
    /// </summary>
    public class EnapiMqttSettings
    {
        /// <summary>
        /// Get or set the MQTT server host.
        /// </summary>
        public String Host { get; set; }

        /// <summary>
        /// Get or set the MQTT server port.
        /// </summary>
        public String Port { get; set; }

        /// <summary>
        /// Get or set the MQTT server username.
        /// </summary>
        public String Username { get; set; }

        /// <summary>
        /// Get or set the MQTT server Password.
        /// </summary>
        public String Password { get; set; }

        /// <summary>
        /// Every property starts out null. The set request converts null or whitespace values to
        /// empty strings before sending.
        /// </summary>
        public EnapiMqttSettings() { }
    }
}
