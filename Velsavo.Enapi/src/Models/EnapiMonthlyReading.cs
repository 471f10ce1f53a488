/*
 * Plain holder for a monthly reading window: start day of month, start time and listen time.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiMonthlyReading
    {
        public byte StartDayOfMonth { get; set; }

        public ushort StartTime { get; set; }

        public ushort ListenTime { get; set; }
    }
}
