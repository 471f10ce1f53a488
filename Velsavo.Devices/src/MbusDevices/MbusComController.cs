/*
 * Holds the values read from a communication controller and turns them into a pass/fail check.
 * Validate always records the routing-slot count, battery voltage and SVN version as test results.
 * It then checks the MQTT packet counter, IMEI and ICCID only when all three are non-null. Those
 * three are recorded before any of them is judged, so a failing report still lists them.
 */
using Velsavo.Mbus.Models;

namespace Velsavo.Devices.MbusDevices
{
    public class MbusComController : MbusDeviceBase
    {
        public ushort SvnVersion { get; set; }

        public ushort NbrOfUsedRoutingSlots { get; set; }

        public ushort CurrentBatteryVoltage { get; set; }

        public uint? TotalNbrOfPacketsTransmittedOverMqtt { get; set; }

        public string Imei { get; set; }
        
        public string Iccid { get; set; }

        public MbusComController(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader) : base(linkHeader, transportHeader) { }

        public override bool Validate()
        {
            AddQuantityTestResult("Nbr of used routing slots", NbrOfUsedRoutingSlots);
            AddVoltageTestResult("Current battery voltage", CurrentBatteryVoltage);
            AddSvnVersionTestResult(SvnVersion);

            // If any of the three is null, the cellular checks are skipped and the device passes.
            // Otherwise the first failing check returns false, so the checks after it are never
            // logged.
            if (TotalNbrOfPacketsTransmittedOverMqtt != null && Imei != null && Iccid != null)
            {
                AddQuantityTestResult("Packets transmitted over MQTT", TotalNbrOfPacketsTransmittedOverMqtt.Value);
                AddImeiTestResult(Imei);
                AddIccidTestResult(Iccid);
                
                if (string.IsNullOrWhiteSpace(Imei))
                {
                    AddLog($"Missing IMEI -- Modem error?");
                    return false;
                }

                if (string.IsNullOrWhiteSpace(Iccid))
                {
                    AddLog($"Missing ICCID -- SIM error?");
                    return false;
                }

                if(TotalNbrOfPacketsTransmittedOverMqtt.Value == 0)
                {
                    AddLog($"No packets transmitted via MQTT!");
                    return false;
                }
            }

            return true;
        }
    }
}
