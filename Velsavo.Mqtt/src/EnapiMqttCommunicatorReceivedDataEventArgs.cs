/*
 * Adds the bridge identification number to the common received-data event arguments.
 */
using Velsavo.Enapi;

namespace Velsavo.Mqtt
{
    public class EnapiMqttCommunicatorReceivedDataEventArgs : EnapiCommunicatorReceivedDataEventArgs
    {
        public string BridgerIdentificationNumber { get; set; }
    }
}
