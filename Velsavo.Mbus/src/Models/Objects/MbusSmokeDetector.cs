/*
 * Wraps a 16-bit smoke detector status mask, tests single flags in it and renders it as text.
 * Validate only records the mask in hex and always returns true, so no status bit makes this
 * device fail.
 */
using Velsavo.Helpers;
using Velsavo.Mbus.Models;

namespace Velsavo.Mbus.Models.Objects
{
    public class MbusSmokeDetector : MbusBaseObject
    {
        public ushort StatusBitmask { get; set; }
        
        public MbusSmokeDetector(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader): base(linkHeader, transportHeader)
        {

        }
        
        /// <summary>
        /// True when any bit of the given value is set in the mask.
        /// </summary>
        public bool HasStatus(MbusSmokeDetectorStatus status)
        {
            if ((StatusBitmask & (ushort)status) != 0)
                return true;

            return false;
        }

        /// <summary>
        /// Names only LowBattery, Alarm and ManualTest, joined by " | ". A mask of 0x06 gives "LOW
        /// BATTERY | ALARM" and zero gives "NONE". A mask with only other bits, such as 0x10, gives
        /// an empty string.
        /// </summary>
        public string GenerateStatusString()
        {
            var returnString = "";
            
            if (StatusBitmask == 0)
            {
                returnString += "NONE";
            }

            if ((StatusBitmask & (ushort)MbusSmokeDetectorStatus.LowBattery) != 0)
            {
                if (returnString.Length > 0) returnString += " | ";
                returnString += "LOW BATTERY";
            }

            if ((StatusBitmask & (ushort)MbusSmokeDetectorStatus.Alarm) != 0)
            {
                if (returnString.Length > 0) returnString += " | ";
                returnString += "ALARM";
            }

            if ((StatusBitmask & (ushort)MbusSmokeDetectorStatus.ManualTest) != 0)
            {
                if (returnString.Length > 0) returnString += " | ";
                returnString += "MANUAL TEST";
            }

            return returnString;
        }
        
        public override bool Validate()
        {
            AddHexTestResult("Status mask", StatusBitmask);
            return true;
        }
    }
}
