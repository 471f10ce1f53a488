/*
 * Holds the minimum interval and maximum value as single bytes.
 */
namespace Velsavo.Enapi.Models
{
	public class EnapiListenTimerSettings
	{
		public byte MinInterval { get; set; }
		public byte MaxValue { get; set; }
	}
}
