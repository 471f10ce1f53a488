/*
 * Holds the APN and NTP setting strings for internet access.
 */
namespace Velsavo.Enapi.Models
{
	public class EnapiInternetSettings
	{
		public string APN { get; set; }
		public string NTP { get; set; }
	}
}
