namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// Command bytes of the base ENAPI table (no extension prefix). Values come from the older
    /// EnapiQueryCommand and EnapiDongleCommand enums and from the literal bytes of the older query
    /// objects; names that stand for the same command share its value. A SET and its GET sit next
    /// to each other, and a device answers both with the GET (query) command unless a separate
    /// response member is listed. 0xFA-0xFD are never command bytes: they start an extension table.
    /// </summary>
    public enum EnapiBaseCommand : byte
    {
        ENAPI_AVAILABLE = 1,
        ENAPI_VERSION_LONG = 2,
        ENAPI_SET_ACCEPT = 3,
        ENAPI_STATUS = 4,
        ENAPI_DATA = 6,
        /// <summary>
        /// Data packet forwarded by the dongle (CMD_DATA).
        /// </summary>
        DATA = 6,
        ENAPI_ONLY_ROUTE_REPEATER_DATA = 7,
        ENAPI_SET_MAX_HOPS = 8,
        ENAPI_MAX_HOPS = 9,
        ENAPI_VERSION = 13,
        /// <summary>
        /// Version request; the reply is ENAPI_VERSION or ENAPI_VERSION_LONG.
        /// </summary>
        ENAPI_VERSION_GET = 13,
        ENAPI_MAX_HOPS_DUMMY = 15,
        ENAPI_NACK = 16,
        ENAPI_ACK = 17,
        ENAPI_MBUS_MODE = 20,
        ENAPI_SET_MBUS_MODE = 21,
        ENAPI_SET_DEBUG = 23,
        ENAPI_DEBUG = 24,
        ENAPI_SET_SERIAL_OUTPUT = 26,
        ENAPI_SET_LISTEN_TIMER = 27,
        ENAPI_SET_MESSAGE_SUPRESS_TIMER = 28,
        ENAPI_LISTEN_TIMER = 30,
        ENAPI_MESSAGE_SUPRESSION_TIMER = 31,
        ENAPI_SET_ENCRYPTION = 35,
        ENAPI_ENCRYPTION = 36,
        ENAPI_SET_MIN_RSSI = 41,
        ENAPI_MIN_RSSI = 42,
        ENAPI_SET_POLL_TIME = 43,
        ENAPI_SET_STARTUP_REED_TIMER = 44,
        ENAPI_STARTUP_REED_TIMER = 45,
        ENAPI_SET_APPEND_RSSI = 46,
        ENAPI_APPEND_RSSI = 47,
        ENAPI_USED_SENSOR_ROUTING_SLOTS = 48,
        ENAPI_SENSOR_ROUTING_TABLE = 49,
        ENAPI_SET_AUTOMATIC_METER_INSTALLATION = 50,
        ENAPI_AUTOMATIC_METER_INSTALLATION = 51,
        ENAPI_SENSOR_ROUTING_TABLE_RESPONSE = 52,
        ENAPI_SET_MANUFACTURES_TO_ROUTE = 53,
        ENAPI_SET_NEXT_HOP_REPEATER = 54,
        ENAPI_NEXT_HOP_REPEATER = 55,
        ENAPI_SET_REPEATERS = 56,
        ENAPI_REPEATERS = 57,
        ENAPI_MANUFACTURES_TO_ROUTE = 63,
        ENAPI_SET_ONLY_ROUTE_LONGEST_PACKETS = 65,
        ENAPI_ONLY_ROUTE_LONGEST_PACKETS = 66,
        ENAPI_MESSAGE_NOT_SUPPORTED = 67,
        ENAPI_SET_TX_INTERVAL = 70,
        ENAPI_TXINTERVAL_SET = 70,
        ENAPI_TX_INTERVAL = 71,
        ENAPI_TXINTERVAL_GET = 71,
        ENAPI_SET_AES_KEY = 72,
        /// <summary>
        /// AES key request; the device answers with ENAPI_AES_KEY or ENAPI_AES_KEY_CHANGED.
        /// </summary>
        ENAPI_AES_KEY = 72,
        ENAPI_SET_DIF = 74,
        ENAPI_DIF = 75,
        ENAPI_SET_VIF = 76,
        ENAPI_VIF_SET = 76,
        ENAPI_VIF = 77,
        ENAPI_VIF_GET = 77,
        ENAPI_SET_NODE_TYPE = 78,
        ENAPI_NODE_TYPE = 79,
        ENAPI_SET_PULSE = 80,
        ENAPI_PULSE = 81,
        ENAPI_SET_METER_ID = 91,
        ENAPI_METER_ID = 92,
        ENAPI_SET_RADIO_ON_OFF = 93,
        ENAPI_RADIO_ON_OFF = 94,
        ENAPI_GET_ALARM = 95,
        ENAPI_ALARM = 95,
        ENAPI_CLEAR_ALARM = 96,
        ENAPI_ALARM_CLEAR = 96,
        ENAPI_SET_DUE_DATE = 97,
        ENAPI_DUE_DATE = 98,
        ENAPI_SET_CLOCK = 101,
        ENAPI_CLOCK = 102,
        ENAPI_SET_START_TIME = 103,
        ENAPI_START_TIME = 104,
        ENAPI_SET_PULSE_FACTOR = 105,
        ENAPI_PULSE_FACTOR = 106,
        ENAPI_AES_KEY_CHANGED = 107,
        ENAPI_SET_ROUTE_ALL_MESSAGES = 128,
        ENAPI_ROUTE_ALL_MESSAGES = 129,
        ENAPI_SET_ONCE_START_TIME = 130,
        ENAPI_ONCE_START_TIME = 131,
        ENAPI_SET_ANTENNA_GAIN = 132,
        ENAPI_ANTENNA_GAIN = 133,
        ENAPI_SET_MQTT_SETTINGS = 142,
        ENAPI_MQTT_SETTINGS = 143,
        ENAPI_SET_MQTT_ALWAYS_ONLINE = 147,
        ENAPI_MQTT_ALWAYS_ONLINE = 148,
        ENAPI_UARTMODE_SET = 150,
        ENAPI_UARTMODE_GET = 151,
        ENAPI_WMBUS_ANTENNA_SET = 152,
        ENAPI_WMBUS_ANTENNA_GET = 153,
        ENAPI_SET_TLS = 154,
        ENAPI_GET_TLS = 155,
        ENAPI_SET_MIN_MODEM_UPLOAD_INTERVAL = 156,
        ENAPI_GET_MIN_MODEM_UPLOAD_INTERVAL = 157,
        ENAPI_SET_MQTT_TOPIC_PREFIX = 158,
        ENAPI_GET_MQTT_TOPIC_PREFIX = 159,
        ENAPI_MQTT_TOPIC_PREFIX = 160,
        ENAPI_APPLY_MQTT_SETTINGS = 161,
        ENAPI_MQTT_SETTINGS_APPLIED = 162,
        ENAPI_CMD_APPLY_MODEM_COMM_SETTINGS = 163,
        ENAPI_CMD_APPLY_MODEM_COMM_SETTINGS_OK = 164,
        ENAPI_UPGRADE_BRIDGE = 165,
        ENAPI_UPGRADE_BRIDGE_STARTED = 166,
        ENAPI_UPGRADE_BRIDGE_MODEM = 167,
        ENAPI_UPGRADE_BRIDGE_MODEM_STARTED = 168,
        ENAPI_CHECK_AUTOLOCK = 169,
        GetAutoLock = 169,
        ENAPI_RESTART_AUTOLOCK = 170,
        /// <summary>
        /// Reply instead of the requested one: the device is auto-locked.
        /// </summary>
        ENAPI_AUTOLOCK = 171,
        ChangePassword = 172,
        ChangePasswordResponse = 173,
        /// <summary>
        /// Reply instead of the requested one: a password is required; the first payload byte
        /// holds the access groups as bits.
        /// </summary>
        ENAPI_PASSWORD_REQUIRED = 174,
        /// <summary>
        /// Reply instead of the requested one: the device must be factory reset.
        /// </summary>
        ENAPI_DO_FACTORY_RESET = 175,
        /// <summary>
        /// Packet from a bridge that carries a wireless M-Bus packet (its L-field doubles as the
        /// length field).
        /// </summary>
        QUERY_OBJECTS_RESPONSE = 176,
        /// <summary>
        /// Raw wireless M-Bus packet for the dongle to send; the packet's own L-field stands in for
        /// the length field.
        /// </summary>
        RAW_MBUS = 177,
        ENAPI_RESTART_CPU = 240,
        // Identity, radio and routing settings
        /// <summary>
        /// Read-only: manufacturer (2), identification number (4), version and device type, as in
        /// the wM-Bus link header.
        /// </summary>
        ENAPI_DEVICE_ID = 178,
        ENAPI_SET_SOUND_INDICATIONS = 179,
        ENAPI_SOUND_INDICATIONS = 180,
        ENAPI_SET_MAX_DEVICES = 181,
        ENAPI_MAX_DEVICES = 182,
        ENAPI_SET_IGNORE_DUTY_CYCLE = 183,
        ENAPI_IGNORE_DUTY_CYCLE = 184,
        ENAPI_SET_AUTOMATIC_METER_LIST_CLEAR = 185,
        ENAPI_AUTOMATIC_METER_LIST_CLEAR = 186,
        ENAPI_SET_MIOTY_FORMAT = 187,
        ENAPI_MIOTY_FORMAT = 188,
        ENAPI_SET_LBT_MIOTY_BRIDGE = 189,
        ENAPI_LBT_MIOTY_BRIDGE = 190,
        ENAPI_SEND_MIOTY_TEST_PACKET = 191,
        ENAPI_MIOTY_TEST_PACKET_SENT = 192,
        // Timers, schedules, suppression timers and clock
        /// <summary>
        /// Listen timer settings: minimum interval and maximum value (one byte each).
        /// </summary>
        ENAPI_SET_LISTEN_TIMER_SETTINGS = 194,
        ENAPI_LISTEN_TIMER_SETTINGS = 195,
        /// <summary>
        /// Monthly reading: start day of month (1), start time in minutes (2, BE), listen time (2, BE).
        /// </summary>
        ENAPI_SET_MONTHLY_READING = 196,
        ENAPI_MONTHLY_READING = 197,
        // Modem, internet, Ethernet, certificates and firmware upgrade
        ENAPI_MODEM_VERSION = 206,
        ENAPI_SET_MODEM_SETTINGS = 207,
        ENAPI_MODEM_SETTINGS = 208,
        ENAPI_SET_MODEM_TRANSPORT_TYPE = 209,
        ENAPI_MODEM_TRANSPORT_TYPE = 210,
        ENAPI_SET_MODEM_UPLOAD_TIME = 211,
        ENAPI_MODEM_UPLOAD_TIME = 212,
        ENAPI_SET_RANDOM_MODEM_UPLOAD_TIME = 213,
        ENAPI_RANDOM_MODEM_UPLOAD_TIME = 214,
        ENAPI_SET_MODEM_ANTENNA = 215,
        ENAPI_MODEM_ANTENNA = 216,
        ENAPI_SET_MODEM_CONFIG_UPTIME = 217,
        ENAPI_MODEM_CONFIG_UPTIME = 218,
        ENAPI_SET_INTERNET_SETTINGS = 219,
        ENAPI_INTERNET_SETTINGS = 220,
        ENAPI_SET_NETWORK_INTERFACE_POLICY = 223,
        ENAPI_NETWORK_INTERFACE_POLICY = 224,
        ENAPI_NETWORK_INTERFACE_TYPE = 225,
        ENAPI_USED_NETWORK_INTERFACE_TYPE = 226,
        // Tables, access, pulse and Modbus devices, restart, custom query, debug
        /// <summary>
        /// Manual meters (sensor routing table): add / delete the listed meters, delete all; each is
        /// answered with ENAPI_SENSOR_ROUTING_TABLE_RESPONSE listing the meters concerned.
        /// </summary>
        ENAPI_ADD_SENSOR_ROUTING_METERS = 58,
        ENAPI_DELETE_SENSOR_ROUTING_METERS = 59,
        ENAPI_DELETE_ALL_SENSOR_ROUTING_METERS = 60,
        ENAPI_EXTENSION_CARD_TYPE = 82,
        ENAPI_SET_EXTENSION_CARD_READ_INTERVAL = 83,
        ENAPI_EXTENSION_CARD_READ_INTERVAL = 84,
        ENAPI_SET_PULSE_LENGTH = 85,
        ENAPI_PULSE_LENGTH = 86,
        ENAPI_SET_PULSE_PULLUP = 87,
        ENAPI_PULSE_PULLUP = 88,
        ENAPI_SET_PULSE_VOLTAGE = 89,
        ENAPI_PULSE_VOLTAGE = 90,
        ENAPI_SET_MODBUS_MASTER_SETTING = 134,
        ENAPI_MODBUS_MASTER_SETTING = 135,
        ENAPI_MODBUS_MASTER_USED_SETTING_INDEXES = 136,
        /// <summary>
        /// Restores the factory settings; answered with the same command.
        /// </summary>
        ENAPI_FACTORY_RESET = 241,
    }
}
