/*
 * Writes a new transmit interval as a two-byte payload; the reply goes through the inherited read,
 * so TxInterval ends up holding the value the device reports back.
 */
using System;
using System.IO;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;


namespace Velsavo.Enapi.QueryObjects
{
    internal class SetEnapiTxInterval : GetEnapiTxInterval
    {
        #region Constructors

        internal SetEnapiTxInterval(UInt16 txInterval)
        {
            this.TxInterval = txInterval;
        }


        #endregion

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_TXINTERVAL_SET, 2));

            stream.Write(this.TxInterval.UnsignedShortToBytes(true), 0, 2);

            return stream.ToArray();
        }
    }
}
