/*
 * Reads the transmit interval: the request has no payload, and the reply must carry the
 * TXINTERVAL_GET command with two data bytes, which the byte helper turns into the 16-bit
 * TxInterval.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;


namespace Velsavo.Enapi.QueryObjects
{
    internal class GetEnapiTxInterval : AbstractEnapiQueryObject
    {
        public UInt16 TxInterval { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_TXINTERVAL_GET)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_TXINTERVAL_GET), out index, 2);

            this.TxInterval = dataBytes.BytesToUnsignedShort(index, true);

            return headerDataLength;
        }

    }
}
