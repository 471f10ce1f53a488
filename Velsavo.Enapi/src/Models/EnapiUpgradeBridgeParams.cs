/*
 * Holds one upgrade parameter set per MCU for a bridge upgrade.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiUpgradeBridgeParams
    {
        public EnapiMcuUpgradeParams[] Mcus { get; set; }
    }
}
