/*
 * Writes the Mbus VIF as a fixed two-byte payload built by EncodeTypeAndValue.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;


namespace Velsavo.Enapi.QueryObjects
{
    internal class SetMbusVif : GetMbusVif
    {
        #region Constructors

        internal SetMbusVif(MbusVif vif)
        {
            this.Vif = vif;
        }

        #endregion

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_VIF_SET, 2));

            UInt16 shortValue;
            this.EncodeTypeAndValue(this.Vif.Type, this.Vif.Value, out shortValue);

            // A word above 0xFF goes out as two bytes with the same helper flag the read uses;
            // otherwise the low byte is followed by zero, which the read treats as no extension
            // table.
            if (shortValue > 0xff)
            {
                stream.Write(shortValue.UnsignedShortToBytes(false), 0, 2);
            }
            else
            {
                stream.WriteByte((byte) (shortValue & 0xff));
                stream.WriteByte((byte)0);
            }

            return stream.ToArray();
        }

    }
}
