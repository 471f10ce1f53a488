/*
 * Models an outdoor pulse counter with a current time, a live pulse count and three stored
 * readings. Validate records the current time and pulse count. It judges only whether the pulse
 * count is non-zero.
 */
using Velsavo.Mbus.Models;
using System;

namespace Velsavo.Mbus.Models.Objects
{
    public class MbusOutdoorPulseCounter : MbusBaseObject
    {
        public DateTime CurrentTime { get; set; }
        public uint NbrOfPulses { get; set; }
        public ushort ErrorFlags { get; set; }

        public Storage DueDate0 { get; set; }
        public Storage DueDate1 { get; set; }
        public Storage DueDate2 { get; set; }

        /// <summary>
        /// One stored reading: a pulse count together with the time it applies to.
        /// </summary>
        public class Storage
        {
            public ulong NbrOfPulses { get; set; }
            public DateTime DateTime { get; set; }
        }

        public ushort SoftwareVersion { get; set; }

        public MbusOutdoorPulseCounter(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public override bool Validate()
        {
            AddTestResult("Current time", CurrentTime);
            AddQuantityTestResult("Nbr of pulses", NbrOfPulses);

            bool status = false;

            // Zero pulses is reported as a missing value. Any positive count passes regardless of
            // the clock or stored readings.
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
