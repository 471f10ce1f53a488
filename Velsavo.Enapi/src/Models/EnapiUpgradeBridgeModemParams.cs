/*
 * Carries only the firmware URL for a bridge modem upgrade.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiUpgradeBridgeModemParams
    {
        public string FirmwareUrl { get; set; }
    }
}
