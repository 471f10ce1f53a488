/*
 * Holds two pulse counts and passes validation only when both ports report a non-zero count. It
 * records both counts first, and a missing count on port 1 is logged before port 2 is checked.
 */
namespace Velsavo.Mbus.Models.Objects
{
    public class MbusGeneralPulseCounter : MbusBaseObject
    {
        public ulong NbrOfPulsesOnPort1 { get; set; }
        public ulong NbrOfPulsesOnPort2 { get; set; }

        public MbusGeneralPulseCounter(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public override bool Validate()
        {
            AddQuantityTestResult("Nbr of pulses on port 1", NbrOfPulsesOnPort1);
            AddQuantityTestResult("Nbr of pulses on port 2", NbrOfPulsesOnPort2);

            var success = false;

            // Zero is treated as missing, so a port that really counted nothing also fails.
            if (NbrOfPulsesOnPort1 == 0) AddLog($"Missing pulse counter value on port 1");
            else if (NbrOfPulsesOnPort2 == 0) AddLog($"Missing pulse counter value on port 2");
            else success = true;

            return success;
        }
    }
}
