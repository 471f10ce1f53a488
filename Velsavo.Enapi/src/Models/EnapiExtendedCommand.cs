/*
 * Byte codes for extended ENAPI commands that read or write network settings: IP address, mask,
 * gateway, DHCP, DNS, MAC and status.
 */
namespace Velsavo.Enapi.Models
{
	public enum EnapiExtendedCommand : byte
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
		ENAPI_APPLY_ETH_SETTINGS = 0x17,
		ENAPI_ETH_SETTINGS_APPLIED = 0x18,
		ENAPI_SET_DNS_ADDRESS = 0x19,
		ENAPI_GET_DNS_ADDRESS = 0x1A,
	}
}
