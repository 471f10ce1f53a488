/*
 * Groups the listen, pause and startup reed timers with the global suppression timer, whose unit
 * sits in its raw byte.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiTimers
    {
        public ushort ListenTimer { get; set; }

        public ushort PauseTimer { get; set; }

        public ushort StartupReedTimer { get; set; }

        public EnapiGlobalSuppressionTimer SuppressionTimer { get; set; }
    }
}
