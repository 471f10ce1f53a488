/*
 * Pairs an index with a suppression timer length in minutes.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiSuppressionTimerIndex
    {
        public uint Index { get; set; }

        public uint SuppressionTimerMinutes { get; set; }
    }
}
