/*
 * Reads the Mbus VIF setting and supplies EncodeTypeAndValue, the packing step SetMbusVif uses. A
 * reply has two data bytes; the second selects between a one-byte and a two-byte VIF before
 * DecodeTypeAndValue splits it into type and value.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;


namespace Velsavo.Enapi.QueryObjects
{
    internal partial class GetMbusVif : AbstractEnapiQueryObject
    {
        public MbusVif Vif { get; protected set; }

        /// <summary>
        /// Packs a type and value into one 16-bit word: the type's enum value is the base and the
        /// value is OR-ed in. With a type mask of 0x0F, a value of 0x12 is rejected because bit
        /// 0x10 lies outside the mask.
        /// </summary>
        protected void EncodeTypeAndValue(MbusVifType vifType, byte vifValue, out UInt16 shortValue)
        {
            Console.Out.WriteLine("EncodeTypeAndValue TYPE " + vifType.ToString() + " and value: " + vifValue.ToString());
            shortValue = (UInt16)vifType;

            UInt16 typeValueMask = MbusVif.GetValueMask(vifType);
            if ((vifValue & ~typeValueMask) != 0)
                throw new Exception(Resources.Enapi.InvalidVifValueForType);

            shortValue |= vifValue;
        }


        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_VIF_GET)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_VIF_GET), out index, 2);

            UInt16 shortVif;
            byte extTableNbr = dataBytes[index + 1];
            // A zero second byte means no extension table, so only the first byte is the VIF;
            // otherwise both bytes are read as one 16-bit value.
            if (extTableNbr == 0)
            {
                Console.Out.WriteLine("No extension table");
                shortVif = (UInt16) dataBytes[index];
            }
            else
            {
                Console.Out.WriteLine("Extension table identified: " + extTableNbr.ToString("X2"));
                shortVif = dataBytes.BytesToUnsignedShort(index, false);
            }

            DecodeTypeAndValue(shortVif, out MbusVifType type, out byte value);
            Console.Out.WriteLine("Found VIF type: " + type.ToString() + ", value: " + value.ToString("X2"));
            this.Vif = new MbusVif { Type = type, Value = value };
            return headerDataLength;
        }

    }
}
