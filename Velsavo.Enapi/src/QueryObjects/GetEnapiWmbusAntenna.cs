/*
 * Reads the Wmbus antenna setting: a payload-free request, then a one-byte reply under the
 * WMBUS_ANTENNA_GET command.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;


namespace Velsavo.Enapi.QueryObjects
{
    internal class GetEnapiWmbusAntenna : AbstractEnapiQueryObject
    {
        public EnapiWmbusAntenna WmbusAntenna { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_WMBUS_ANTENNA_GET)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_WMBUS_ANTENNA_GET), out index, 1);

            // Only the two low bits form the antenna value; a reply byte of 0x06 yields 2, and
            // higher bits are dropped.
            this.WmbusAntenna = (EnapiWmbusAntenna)(byte)(dataBytes[index] & 0x03);

            return headerDataLength;
        }

    }
}
