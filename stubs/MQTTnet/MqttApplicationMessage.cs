// Small stand-in for the MQTTnet 4.x client (see README, Stand-ins): only the members Velsavo.Mqtt
// uses. This file: messages, topic filters, QoS levels, topic matching and the client event args.
using System;
using System.Text;
using MQTTnet.Packets;
using MQTTnet.Protocol;

namespace MQTTnet.Protocol
{
    public enum MqttQualityOfServiceLevel
    {
        AtMostOnce = 0,
        AtLeastOnce = 1,
        ExactlyOnce = 2
    }
}

namespace MQTTnet.Packets
{
    public sealed class MqttTopicFilter
    {
        public string Topic { get; set; }
        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
    }
}

namespace MQTTnet
{
    public sealed class MqttApplicationMessage
    {
        public string Topic { get; set; }
        public ArraySegment<byte> PayloadSegment { get; set; } = new ArraySegment<byte>(new byte[0]);
        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
    }

    public sealed class MqttApplicationMessageBuilder
    {
        private readonly MqttApplicationMessage message = new MqttApplicationMessage();

        public MqttApplicationMessageBuilder WithTopic(string topic) { message.Topic = topic; return this; }

        public MqttApplicationMessageBuilder WithPayload(byte[] payload)
        {
            message.PayloadSegment = new ArraySegment<byte>(payload ?? new byte[0]);
            return this;
        }

        public MqttApplicationMessageBuilder WithQualityOfServiceLevel(MqttQualityOfServiceLevel qos) { message.QualityOfServiceLevel = qos; return this; }

        /// <summary>
        /// Build hands out the builder's single message object, so builder calls made after Build
        /// change a message already built; MQTTnet's builder creates a new message on each Build.
        /// </summary>
        public MqttApplicationMessage Build()
        {
            if (string.IsNullOrEmpty(message.Topic)) throw new ArgumentException("The topic is not set.");
            return message;
        }
    }

    public sealed class MqttTopicFilterBuilder
    {
        private readonly MqttTopicFilter filter = new MqttTopicFilter();

        public MqttTopicFilterBuilder WithTopic(string topic) { filter.Topic = topic; return this; }
        public MqttTopicFilterBuilder WithQualityOfServiceLevel(MqttQualityOfServiceLevel qos) { filter.QualityOfServiceLevel = qos; return this; }

        /// <summary>
        /// As with the message builder, every Build returns the same filter object, whereas
        /// MQTTnet's builder creates a new filter on each Build.
        /// </summary>
        public MqttTopicFilter Build()
        {
            if (string.IsNullOrEmpty(filter.Topic)) throw new ArgumentException("The topic filter is not set.");
            return filter;
        }
    }

    public enum MqttTopicFilterCompareResult
    {
        NoMatch,
        IsMatch,
        FilterInvalid
    }

    /// <summary>
    /// Matches a topic name against a subscription filter with the MQTT wildcards '+' (one level)
    /// and '#' (this and all lower levels, last level only).
    /// </summary>
    public static class MqttTopicFilterComparer
    {
        public static MqttTopicFilterCompareResult Compare(string topic, string filter)
        {
            if (string.IsNullOrEmpty(topic) || string.IsNullOrEmpty(filter)) return MqttTopicFilterCompareResult.FilterInvalid;

            string[] topicLevels = topic.Split('/');
            string[] filterLevels = filter.Split('/');

            for (int i = 0; i < filterLevels.Length; i++)
            {
                string level = filterLevels[i];
                if (level.Length > 1 && (level.Contains("#") || level.Contains("+"))) return MqttTopicFilterCompareResult.FilterInvalid;
                if (level == "#" && i != filterLevels.Length - 1) return MqttTopicFilterCompareResult.FilterInvalid;
            }

            // Wildcards at the first level do not match topics starting with '$' (e.g. $SYS).
            if (topic.StartsWith("$") && (filterLevels[0] == "#" || filterLevels[0] == "+")) return MqttTopicFilterCompareResult.NoMatch;

            for (int i = 0; i < filterLevels.Length; i++)
            {
                if (filterLevels[i] == "#") return MqttTopicFilterCompareResult.IsMatch;
                if (i >= topicLevels.Length) return MqttTopicFilterCompareResult.NoMatch;
                if (filterLevels[i] != "+" && filterLevels[i] != topicLevels[i]) return MqttTopicFilterCompareResult.NoMatch;
            }

            return topicLevels.Length == filterLevels.Length ? MqttTopicFilterCompareResult.IsMatch : MqttTopicFilterCompareResult.NoMatch;
        }
    }
}

namespace MQTTnet.Client
{
    /// <summary>
    /// These args carry only the message: a handler cannot hold back the acknowledgement here,
    /// unlike MQTTnet, whose args offer AutoAcknowledge and AcknowledgeAsync.
    /// </summary>
    public sealed class MqttApplicationMessageReceivedEventArgs : EventArgs
    {
        public MqttApplicationMessageReceivedEventArgs(MqttApplicationMessage applicationMessage)
        {
            ApplicationMessage = applicationMessage;
        }

        public MqttApplicationMessage ApplicationMessage { get; }
    }

    public sealed class MqttClientDisconnectedEventArgs : EventArgs
    {
        public MqttClientDisconnectedEventArgs(string reasonString, Exception exception)
        {
            ReasonString = reasonString;
            Exception = exception;
        }

        public string ReasonString { get; }
        public Exception Exception { get; }
    }
}
