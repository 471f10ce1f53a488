/*
 * Event data pairing a client ID with its MQTT configuration; both are settable after
 * construction.
 */
using System;

namespace Velsavo.Mqtt
{
    public class EnapiMqttConnectedEventArgs : EventArgs
    {
        public string ClientId { get; set; }
        public MqttConfiguration Configuration { get; set; }
    }
}
