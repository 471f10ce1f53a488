/*
 * Holds the listen timer and pause timer as 16-bit values.
 */
namespace Velsavo.Enapi.Models
{
	public class EnapiListenPauseTimer
	{
		public ushort ListenTimer { get; set; }
		public ushort PauseTimer { get; set; }
	}
}
