namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// Sub-Commands related to the debugging app note. Only for extended commands.
    /// </summary>
    public enum EnapiExtendedCommandDebug : byte
    {
        /// <summary>
        /// Modem - Tx debugging
        /// </summary>
        ENAPI_MODEM_TX_INFO                     = 0x00,
        /// <summary>
        /// Modem - Rx debugging
        /// </summary>
        ENAPI_MODEM_RX_INFO                     = 0x01,
        /// <summary>
        /// General debug command.
        /// </summary>
        ENAPI_GENERAL_DBG_INFO                  = 0x02,
        /// <summary>
        /// D-bus - Receive data over DBUS since RX data is logged
        /// </summary>
        ENAPI_DATA_FROM_WMBUS                   = 0x03,
        /// <summary>
        /// D-bus - Send data over DBUS since RX data is logged
        /// </summary>
        ENAPI_DATA_TO_WMBUS                     = 0x04,
    }
    }
