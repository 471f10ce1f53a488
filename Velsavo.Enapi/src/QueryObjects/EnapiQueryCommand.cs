/*
 * Names a set of numeric command codes, each with an explicit integer value. The values are not
 * contiguous and run from 2 to 240, so every one fits in a single unsigned byte.
 */
namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// No member has the value 0, so default(EnapiQueryCommand) or an uninitialized field matches
    /// no name. Because of the gaps, a number cast to this enum should be checked with
    /// Enum.IsDefined before it is trusted.
    /// </summary>
    public enum EnapiQueryCommand
    {
        /// <summary>
        /// Every value is explicit, so reordering these members is harmless, but editing a number
        /// changes what that member converts to.
        /// </summary>
        ENAPI_VERSION_LONG = 2,
        ENAPI_SET_ACCEPT = 3,
        ENAPI_STATUS = 4,
        ENAPI_DATA = 6,
        ENAPI_ONLY_ROUTE_REPEATER_DATA = 7,
        ENAPI_SET_MAX_HOPS = 8,
        ENAPI_MAX_HOPS = 9,
        ENAPI_VERSION = 13,
        ENAPI_MAX_HOPS_DUMMY = 15,
        ENAPI_NACK = 16,
        ENAPI_ACK = 17,
        ENAPI_MBUS_MODE = 20,
        ENAPI_SET_MBUS_MODE = 21,
        ENAPI_SET_DEBUG = 23,
        ENAPI_DEBUG = 24,
        ENAPI_SET_SERIAL_OUTPUT = 26,
        /// <summary>
        /// The SET_ code is not always the plain code minus one. For example, SET_LISTEN_TIMER is
        /// 27 but LISTEN_TIMER is 30, so one code cannot be derived from the other.
        /// </summary>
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
        /// <summary>
        /// SET_MANUFACTURES_TO_ROUTE is 53, while its counterpart MANUFACTURES_TO_ROUTE is 63.
        /// </summary>
        ENAPI_SET_MANUFACTURES_TO_ROUTE = 53,
        ENAPI_SET_NEXT_HOP_REPEATER = 54,
        ENAPI_NEXT_HOP_REPEATER = 55,
        ENAPI_MANUFACTURES_TO_ROUTE = 63,
        ENAPI_SET_ONLY_ROUTE_LONGEST_PACKETS = 65,
        ENAPI_ONLY_ROUTE_LONGEST_PACKETS = 66,
        ENAPI_MESSAGE_NOT_SUPPORTED = 67,
        ENAPI_SET_TX_INTERVAL = 70,
        ENAPI_TX_INTERVAL = 71,
        ENAPI_SET_AES_KEY = 72,
        ENAPI_SET_DIF = 74,
        ENAPI_DIF = 75,
        ENAPI_SET_VIF = 76,
        ENAPI_VIF = 77,
        ENAPI_SET_NODE_TYPE = 78,
        ENAPI_NODE_TYPE = 79,
        ENAPI_SET_PULSE = 80,
        ENAPI_PULSE = 81,
        ENAPI_SET_METER_ID = 91,
        ENAPI_METER_ID = 92,
        ENAPI_SET_RADIO_ON_OFF = 93,
        ENAPI_RADIO_ON_OFF = 94,
        ENAPI_GET_ALARM = 95,
        ENAPI_CLEAR_ALARM = 96,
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
        /// <summary>
        /// At 240, this is the largest value and stands well apart from the others.
        /// </summary>
        ENAPI_RESTART_CPU = 240,
    }
}
