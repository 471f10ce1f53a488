/*
 * Holds the MQTT, wired serial and dongle serial settings last used for a connection, and whether
 * credentials should be saved.
 */
using Velsavo.Mqtt;
using Velsavo.Serial;

namespace Velsavo.Applications.Configurator
{
	class LastConnectionConfiguration
	{
		public MqttConfiguration LastUsedMqttConfiguration { get; set; }
		public SerialConfiguration LastUsedWiredSerialConfiguration { get; set; }
		public SerialConfiguration LastUsedDongleSerialConfiguration { get; set; }

		public bool SaveCredentials { get; set; } = true; // default to true
	}
}
