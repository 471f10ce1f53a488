namespace Velsavo.Mqtt
{
    /// <summary>
    /// The four topics of an MqttConfiguration; UNKNOWN when a received topic matches none of them.
    /// </summary>
    public enum MqttConfigurationTopicType
    {
        UNKNOWN,
        DATA,
        INDICATION,
        CONFIG,
        RESPONSE
    }

    /// <summary>
    /// MQTT quality of service used for subscribing and publishing.
    /// </summary>
    public enum MqttConfigurationQoS
    {
        [System.ComponentModel.Description("QoS 0 - At most once")]
        AtMostOnce = 0,
        [System.ComponentModel.Description("QoS 1 - At least once")]
        AtLeastOnce = 1,
        [System.ComponentModel.Description("QoS 2 - Exactly once")]
        ExactlyOnce = 2
    }

    /// <summary>
    /// TLS version of the broker connection. The communicator calls "no TLS" DISABLED, the
    /// connection form None: both name the same value.
    /// </summary>
    public enum MqttConfigurationTls
    {
        [System.ComponentModel.Description("None")]
        DISABLED = 0,
        [System.ComponentModel.Description("None")]
        None = DISABLED,
        [System.ComponentModel.Description("TLS 1.0")]
        TLS1_0 = 1,
        [System.ComponentModel.Description("TLS 1.1")]
        TLS1_1 = 2,
        [System.ComponentModel.Description("TLS 1.2")]
        TLS1_2 = 3,
        [System.ComponentModel.Description("TLS 1.3")]
        TLS1_3 = 4
    }
}
