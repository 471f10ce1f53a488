namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// The first byte(s) of a command that is read in an extension table (see EnapiCommand).
    /// </summary>
    public enum EnapiExtensionTable : byte
    {
        ENAPI_EXTENSION_TABLE_1 = 0xFA,
        ENAPI_EXTENSION_TABLE_2 = 0xFB,
        ENAPI_EXTENSION_TABLE_3 = 0xFC,
        /// <summary>
        /// Followed by a second table byte; selects a 16-bit length field.
        /// </summary>
        ENAPI_EXTENSION_TABLE_4 = 0xFD,
    }

    /// <summary>
    /// Size of the length field that follows the command byte.
    /// </summary>
    public enum EnapiLengthField
    {
        ENAPI_LENGTH_FIELD_8BIT = 1,
        ENAPI_LENGTH_FIELD_16BIT = 2,
    }

    /// <summary>
    /// Commands of extension table 1 (prefix 0xFA).
    /// </summary>
    public enum EnapiExtentionTable1Command : byte
    {
        ENAPI_CMD_ASYNC_SYNC_SUPRESSION_SET = 0x01,
        ENAPI_CMD_ASYNC_SYNC_SUPRESSION = 0x02,
    }

    /// <summary>
    /// Commands of extension table 2 (prefix 0xFB), the ethernet app note (EnapiExtendedCommandEthernet).
    /// </summary>
    public enum EnapiExtentionTable2Command : byte
    {
        ENAPI_SET_IP_ADDRESS = 0x01,
        ENAPI_GET_IP_ADDRESS = 0x02,
        ENAPI_SET_NW_MASK = 0x03,
        ENAPI_GET_NW_MASK = 0x04,
        ENAPI_SET_STD_GATEWAY_ADDRESS = 0x07,
        ENAPI_GET_STD_GATEWAY_ADDRESS = 0x08,
        ENAPI_SET_DHCP = 0x09,
        ENAPI_GET_DHCP = 0x0A,
        ENAPI_GET_MAC_ADDRESS = 0x0C,
        ENAPI_GET_NW_STATUS = 0x0E,
        ENAPI_CMD_APPLY_ETHERNET_SETTINGS = 0x17,
        ENAPI_CMD_APPLY_ETHERNET_SETTINGS_OK = 0x18,
        ENAPI_SET_DNS_ADDRESS = 0x19,
        ENAPI_GET_DNS_ADDRESS = 0x1A,
    }

    /// <summary>
    /// Commands of extension table 3 (prefix 0xFC), the general app note (EnapiExtendedCommandGeneral).
    /// </summary>
    public enum EnapiExtentionTable3Command : byte
    {
        ENAPI_DEVICE_TYPE_SUPPRESSION_TIMER = 0x01,
        ENAPI_USED_DEVICE_TYPE_SUPPRESSION_TIMER_SLOTS = 0x02,
        ENAPI_SET_CUSTOM_METER_SUPPRESSION_TIMER = 0x03,
        ENAPI_CUSTOM_METER_SUPPRESSION_TIMER = 0x04,
        ENAPI_SUPPRESSION_TIMER_SET = 0x05,
        ENAPI_SUPPRESSION_TIMER = 0x06,
        ENAPI_SET_CA_FILE_HEADER = 0x07,
        ENAPI_CA_FILE_HEADER = 0x08,
        ENAPI_SEND_CA_FILE_BODY = 0x09,
        ENAPI_CA_FILE_BODY_RESP = 0x0A,
        ENAPI_APPLY_CA_FILES = 0x0B,
        ENAPI_APPLY_CA_FILES_RESP = 0x0C,
        ENAPI_CA_FILE_TIMESTAMPS = 0x0D,
        ENAPI_SET_INTERNAL_SUPPRESSION_TIMER = 0x0E,
        ENAPI_GET_INTERNAL_SUPPRESSION_TIMER = 0x0F,
    }

    /// <summary>
    /// Commands of extension table 4.1 (prefix 0xFD 0xFA, 16-bit length), the debugging app note
    /// (EnapiExtendedCommandDebug).
    /// </summary>
    public enum EnapiExtentionTable41Command : byte
    {
        ENAPI_MODEM_TX_INFO = 0x00,
        ENAPI_MODEM_RX_INFO = 0x01,
        ENAPI_GENERAL_DBG_INFO = 0x02,
        ENAPI_DATA_FROM_WMBUS = 0x03,
        ENAPI_DATA_TO_WMBUS = 0x04,
    }
}
