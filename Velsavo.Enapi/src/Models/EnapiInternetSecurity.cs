/*
 * Groups the TLS option with the optional auth mode and SNI flag.
 */
namespace Velsavo.Enapi.Models
{
	public class EnapiInternetSecurity
	{
		public EnapiTls Tls { get; set; }
		public EnapiAuthmode? Authmode { get; set; }
		public bool? SNI { get; set; }
	}
}
