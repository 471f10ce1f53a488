namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// Sub-Commands related to the ethernet app note. Only for extended commands.
    /// </summary>
    public enum EnapiExtendedCommandEthernet : byte
    {
        /// <summary>
        /// Sub-Commands ENAPI_SET_IP_ADDRESS,ENAPI_GET_IP_ADDRESS,ENAPI_SET_NW_MASK,ENAPI_GET_NW_MASK are deprecated, put IP configuration data in
        /// ENAPI_APPLY_ETH_SETTINGS
        /// ENAPI_SET_IP_ADDRESS is deprecated.
        /// </summary>
        ENAPI_SET_IP_ADDRESS                  = 0x01,
        /// <summary>
        /// Sub-Commands ENAPI_SET_IP_ADDRESS,ENAPI_GET_IP_ADDRESS,ENAPI_SET_NW_MASK,ENAPI_GET_NW_MASK are deprecated, put IP configuration data in
        /// ENAPI_APPLY_ETH_SETTINGS
        /// ENAPI_GET_IP_ADDRESS is deprecated.
        /// </summary>
        ENAPI_GET_IP_ADDRESS                    = 0x02,
        /// <summary>
        /// Sub-Commands ENAPI_SET_IP_ADDRESS,ENAPI_GET_IP_ADDRESS,ENAPI_SET_NW_MASK,ENAPI_GET_NW_MASK are deprecated, put IP configuration data in
        /// ENAPI_APPLY_ETH_SETTINGS
        /// ENAPI_SET_NW_MASK is deprecated.
        /// </summary>
        ENAPI_SET_NW_MASK                    = 0x03,
        /// <summary>
        /// Sub-Commands ENAPI_SET_IP_ADDRESS,ENAPI_GET_IP_ADDRESS,ENAPI_SET_NW_MASK,ENAPI_GET_NW_MASK are deprecated, put IP configuration data in
        /// ENAPI_APPLY_ETH_SETTINGS
        /// ENAPI_GET_NW_MASK is deprecated.
        /// </summary>
        ENAPI_GET_NW_MASK                   = 0x04,
        /// <summary>
        /// Sub-Commands ENAPI_SET_STD_GATEWAY_ADDRESS, ENAPI_GET_STD_GATEWAY_ADDRESS are deprecated, put IP configuration data in
        /// ENAPI_APPLY_ETH_SETTINGS
        /// ENAPI_SET_STD_GATEWAY_ADDRESS is deprecated.
        /// </summary>
        ENAPI_SET_STD_GATEWAY_ADDRESS           = 0x07,
        /// <summary>
        /// Sub-Commands ENAPI_SET_STD_GATEWAY_ADDRESS, ENAPI_GET_STD_GATEWAY_ADDRESS are deprecated, put IP configuration data in
        /// ENAPI_APPLY_ETH_SETTINGS
        /// ENAPI_GET_STD_GATEWAY_ADDRESS is deprecated.
        /// </summary>
        ENAPI_GET_STD_GATEWAY_ADDRESS           = 0x08,
        /// <summary>
        /// Sub-Commands ENAPI_SET_DHCP, ENAPI_GET_DHCP are deprecated, put IP configuration data in
        /// ENAPI_APPLY_ETH_SETTINGS
        /// ENAPI_SET_DHCP is deprecated.
        /// </summary>
        ENAPI_SET_DHCP                          = 0x09,
        /// <summary>
        /// Sub-Commands ENAPI_SET_DHCP, ENAPI_GET_DHCP are deprecated, put IP configuration data in
        /// ENAPI_APPLY_ETH_SETTINGS
        /// ENAPI_GET_DHCP is deprecated.
        /// </summary>
        ENAPI_GET_DHCP                          = 0x0A,
        /// <summary>
        /// Sub_Command ENAPI_GET_MAC_ADDRESS get the MAC address as a string.
        /// </summary>
        ENAPI_GET_MAC_ADDRESS                   = 0x0C,
        /// <summary>
        /// Sub-Command ENAPI_GET_NW_STATUS get the network status as a string.
        /// </summary>
        ENAPI_GET_NW_STATUS                     = 0x0E,
        /// <summary>
        /// Sub-commands ENAPI_APPLY_ETH_SETTINGS sets ethernet settings from a configuration string.
        /// </summary>
        /// 
        /// <remarks>
        /// Resets device
        /// </remarks>
        ENAPI_APPLY_ETH_SETTINGS                = 0x17,
        /// <summary>
        /// Sub-command ENAPI_ETH_SETTINGS_APPLIED response from ENAPI_APPLY_ETH_SETTINGS.
        /// </summary>
        ENAPI_ETH_SETTINGS_APPLIED              = 0x18,
        /// <summary>
        /// Sub-Commands ENAPI_SET_DNS_ADDRESS and ENAPI_GET_DNS_ADDRESS are deprecated, put DNS configuration data in
        /// ENAPI_APPLY_ETH_SETTINGS
        /// ENAPI_SET_DNS_ADDRESS is deprecated.
        /// </summary>
        ENAPI_SET_DNS_ADDRESS                   = 0x19,
        /// <summary>
        /// Sub-Commands ENAPI_SET_DNS_ADDRESS and ENAPI_GET_DNS_ADDRESS are deprecated, put DNS configuration data in
        /// ENAPI_APPLY_ETH_SETTINGS
        /// ENAPI_GET_DNS_ADDRESS is deprecated.
        /// </summary>
        ENAPI_GET_DNS_ADDRESS                   = 0x1A,
    }
    }
