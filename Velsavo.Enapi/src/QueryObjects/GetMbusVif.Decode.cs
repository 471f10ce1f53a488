using System;

using Velsavo.Mbus.Models;


namespace Velsavo.Enapi.QueryObjects
{
    internal partial class GetMbusVif
    {
        /// <summary>
        /// Inverse of EncodeTypeAndValue: finds the type whose code equals the VIF with that type's
        /// value bits cleared, and returns those value bits.
        /// </summary>
        protected void DecodeTypeAndValue(UInt16 shortValue, out MbusVifType vifType, out byte vifValue)
        {
            foreach (MbusVifType type in Enum.GetValues(typeof(MbusVifType)))
            {
                UInt16 typeValueMask = MbusVif.GetValueMask(type);
                if ((shortValue & ~typeValueMask) == (UInt16)type)
                {
                    vifType = type;
                    vifValue = (byte)(shortValue & typeValueMask);
                    return;
                }
            }

            throw new Exception(Resources.Enapi.UnsupportedVifValueType);
        }
    }
}
