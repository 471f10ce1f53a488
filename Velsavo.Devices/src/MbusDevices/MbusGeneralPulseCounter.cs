/*
 * Models a two-port pulse counter. Validate records both counts and passes only when each port has
 * counted at least one pulse.
 */
using Velsavo.Mbus.Models;

namespace Velsavo.Devices.MbusDevices
{
    public class MbusGeneralPulseCounter : MbusDeviceBase
    {
        public ulong NbrOfPulsesOnPort1 { get; set; }
        public ulong NbrOfPulsesOnPort2 { get; set; }

        public MbusGeneralPulseCounter(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public override bool Validate()
        {
            AddQuantityTestResult("Nbr of pulses on port 1", NbrOfPulsesOnPort1);
            AddQuantityTestResult("Nbr of pulses on port 2", NbrOfPulsesOnPort2);

            bool status = false;

            // A zero count is treated as missing. Port 1 is checked first, so if both ports are
            // zero only the port 1 message is logged.
            if (NbrOfPulsesOnPort1 == 0)
            {
                AddLog("Missing pulse counter value on port 1");
            }
            else if (NbrOfPulsesOnPort2 == 0)
            {
                AddLog("Missing pulse counter value on port 2");
            }
            else
            {
                status = true;
            }

            return status;
        }
    }
}
