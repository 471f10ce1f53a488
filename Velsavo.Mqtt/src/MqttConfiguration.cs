/*
 * Holds the broker connection settings and the four topic strings, and maps received topics back
 * to a topic type. GetTopic selects one topic property by type, and HasTopic builds on it.
 * GetTopicType chains HasTopic and GetTopic and compares each configured filter with MQTTnet's
 * MqttTopicFilterComparer. Apart from the static logger, the only state is the public properties,
 * so the methods need no call order. Clone copies every property into a separate instance, and
 * ToString gives a short summary for logs.
 */
using log4net;
using Velsavo.Helpers;
using MQTTnet;
using System;

namespace Velsavo.Mqtt
{
    /// <summary>
    /// Broker connection settings plus the four topic filters: DATA, INDICATION and RESPONSE are
    /// subscribed, CONFIG is published to.
    /// </summary>
    public class MqttConfiguration : ICloneable
    {
        private readonly static ILog Logger = LogManager.GetLogger(typeof(MqttConfiguration));

        public string Host { get; set; }
        public int Port { get; set; }
        public MqttConfigurationTls Tls { get; set; }
        public string CertificatePfxFile { get; set; }
        public string CertificatePfxPassword { get; set; }
        public MqttConfigurationQoS QoS { get; set; }
        public string IdentificationNumber { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string DataTopic { get; set; }
        public string IndicationTopic { get; set; }
        public string ConfigTopic { get; set; }
        public string ResponseTopic { get; set; }

        /// <summary>
        /// Returns null for UNKNOWN or any unlisted type.
        /// </summary>
        public string GetTopic(MqttConfigurationTopicType type)
        {
            string topic = null;

            switch (type)
            {
                case MqttConfigurationTopicType.DATA:
                    {
                        topic = DataTopic;
                        break;
                    }
                case MqttConfigurationTopicType.INDICATION:
                    {
                        topic = IndicationTopic;
                        break;
                    }
                case MqttConfigurationTopicType.CONFIG:
                    {
                        topic = ConfigTopic;
                        break;
                    }
                case MqttConfigurationTopicType.RESPONSE:
                    {
                        topic = ResponseTopic;
                        break;
                    }
            }

            return topic;
        }

        public bool HasTopic(MqttConfigurationTopicType type)
        {
            // A null topic and an empty string are treated alike, so a topic set to "" is neither
            // subscribed nor matched against incoming messages.
            return !string.IsNullOrEmpty(GetTopic(type));
        }

        /// <summary>
        /// Matches a received topic against the configured filters, wildcards included, in the
        /// order RESPONSE, INDICATION, DATA; the first match wins when filters overlap. Returns
        /// false with UNKNOWN when nothing matches.
        /// </summary>
        public bool GetTopicType(string topic, out MqttConfigurationTopicType foundTopicType)
        {
            foundTopicType = MqttConfigurationTopicType.UNKNOWN;

            // Each block runs only while no type has been found. Example: with RESPONSE
            // "meters/+/resp" and DATA "meters/#", the topic "meters/7/resp" resolves to RESPONSE,
            // and DATA is never compared.
            if (foundTopicType == MqttConfigurationTopicType.UNKNOWN && HasTopic(MqttConfigurationTopicType.RESPONSE))
            {
                string t = GetTopic(MqttConfigurationTopicType.RESPONSE);
                // Any result other than IsMatch counts as no match and leaves the type unchanged;
                // this includes an invalid filter or topic.
                if (MqttTopicFilterComparer.Compare(topic, t) == MqttTopicFilterCompareResult.IsMatch)
                {
                    foundTopicType = MqttConfigurationTopicType.RESPONSE;
                }
            }

            if (foundTopicType == MqttConfigurationTopicType.UNKNOWN && HasTopic(MqttConfigurationTopicType.INDICATION))
            {
                string t = GetTopic(MqttConfigurationTopicType.INDICATION);
                if (MqttTopicFilterComparer.Compare(topic, t) == MqttTopicFilterCompareResult.IsMatch)
                {
                    foundTopicType = MqttConfigurationTopicType.INDICATION;
                }
            }

            if (foundTopicType == MqttConfigurationTopicType.UNKNOWN && HasTopic(MqttConfigurationTopicType.DATA))
            {
                string t = GetTopic(MqttConfigurationTopicType.DATA);
                if (MqttTopicFilterComparer.Compare(topic, t) == MqttTopicFilterCompareResult.IsMatch)
                {
                    foundTopicType = MqttConfigurationTopicType.DATA;
                }
            }

            // CONFIG is never tested here, so a message that matches only the config topic returns
            // false.
            bool found = foundTopicType != MqttConfigurationTopicType.UNKNOWN;
            return found;
        }

        public override string ToString()
        {
            // Example: IdentificationNumber "12345678", Host "broker" and Port 8883 give
            // "12345678@broker:8883, " followed by the QoS description. A null
            // IdentificationNumber formats as empty text. Username, Password and the PFX fields
            // are left out of the summary.
            string text = string.Format("{0}@{1}:{2}, {3}", IdentificationNumber, Host, Port, EnumHelper.GetDescriptionFromEnumValue(QoS));

            // The TLS description is appended only when TLS is enabled, so a plain connection
            // shows just the address and QoS.
            if (Tls != MqttConfigurationTls.DISABLED)
            {
                text += ", " + EnumHelper.GetDescriptionFromEnumValue(Tls);
            }

            return text;
        }

        /// <summary>
        /// CertificatePfxFile and CertificatePfxPassword are copied as well, so a clone connects with
        /// the same client certificate.
        /// </summary>
        public object Clone()
        {
            // All 13 properties are copied. Strings are immutable, so changing a property on the
            // clone never alters the original, which keeps a cloned configuration independent of
            // the one a communicator is using.
            MqttConfiguration clone = new MqttConfiguration()
            {
                Host = Host,
                Port = Port,
                Tls = Tls,
                CertificatePfxFile = CertificatePfxFile,
                CertificatePfxPassword = CertificatePfxPassword,
                QoS = QoS,

                IdentificationNumber = IdentificationNumber,
                Username = Username,
                Password = Password,

                DataTopic = DataTopic,
                IndicationTopic = IndicationTopic,
                ConfigTopic = ConfigTopic,
                ResponseTopic = ResponseTopic,
            };

            return clone;
        }
    }
}
