/*
 * Holds a pulse factor as a numerator and a denominator.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiPulseFactor
    {
        public ushort Numerator { get; set; }

        public ushort Denominator { get; set; }
    }
}
