/*
 * Sorts a raw byte into a known status code if it is a defined enum member, and into an error code
 * otherwise, then renders either one as text.
 */
using Velsavo.Helpers;

namespace Velsavo.Enapi.Models
{
    public class EnapiNetworkStatus
    {
        public EnapiNetworkStatusCode? StatusCode { get; set; }

        public byte? ErrorCode { get; set; }

        public EnapiNetworkStatus(byte value)
        {
            if (EnumHelper.IsValidMember<EnapiNetworkStatusCode>(value)) this.StatusCode = (EnapiNetworkStatusCode)value;
            else this.ErrorCode = value;
        }

        public override string ToString()
        {
            // Known codes render as their enum description; other bytes render in hex, so 0x3C
            // gives "Error (3Ch)".
            if (StatusCode.HasValue) return EnumHelper.GetDescriptionFromEnumValue(StatusCode.Value);
            else if (ErrorCode.HasValue) return "Error (" + ErrorCode.Value.ToString("X2") + "h)";
            return "Unknown";
        }
    }
}
