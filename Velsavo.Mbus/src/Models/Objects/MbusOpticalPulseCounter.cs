/*
 * Models an optical pulse counter. Validate records the pulse count and passes only when it is
 * non-zero.
 */
using Velsavo.Mbus.Models;

namespace Velsavo.Mbus.Models.Objects
{
    public class MbusOpticalPulseCounter : MbusBaseObject
    {
        public ulong NbrOfPulses { get; set; }

        public MbusOpticalPulseCounter(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public override bool Validate()
        {
            AddQuantityTestResult("Nbr of pulses", NbrOfPulses);

            bool status = false;

            // A count of zero is treated as a missing reading, not as a valid empty count.
            if (NbrOfPulses == 0)
            {
                AddLog("Missing pulse counter value");
            }
            else
            {
                status = true;
            }

            return status;
        }
    }
}
