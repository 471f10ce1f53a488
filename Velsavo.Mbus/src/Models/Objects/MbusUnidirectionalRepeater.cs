/*
 * Carries three raw 16-bit readings for a repeater and, on Validate, hands each to an inherited
 * recording helper in a fixed order: slot count, battery voltage, then version.
 */
using Velsavo.Helpers;
using Velsavo.Mbus.Models;

namespace Velsavo.Mbus.Models.Objects
{
    /// <summary>
    /// Only records readings; validation always passes regardless of voltage or slot count.
    /// </summary>
    public class MbusUnidirectionalRepeater : MbusBaseObject
    {
        public ushort SvnVersion { get; set; }
        public ushort NbrOfUsedRoutingSlots { get; set; }
        public ushort CurrentBatteryVoltage { get; set; }
        

        public MbusUnidirectionalRepeater(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader): base(linkHeader, transportHeader)
        {
            
        }

        public override bool Validate()
        {
            AddQuantityTestResult("Nbr of used routing slots", NbrOfUsedRoutingSlots);
            // No threshold is applied to the raw voltage here, unlike the room sensor's 3000
            // default.
            AddVoltageTestResult("Current battery voltage", CurrentBatteryVoltage);
            AddSvnVersionTestResult(SvnVersion);
            return true;
        }
    }
}
