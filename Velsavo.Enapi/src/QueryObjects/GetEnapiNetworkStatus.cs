/*
 * Reads the Ethernet network status through the extension-table-2 command ENAPI_GET_NW_STATUS. The
 * single payload byte is passed to the EnapiNetworkStatus constructor, which builds the status
 * from it.
 */
using System;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the Ethernet network status (one byte, extension table 2).
    /// </summary>
    internal class GetEnapiNetworkStatus : AbstractEnapiQueryObject
    {
        public EnapiNetworkStatus NetworkStatus { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable2Command.ENAPI_GET_NW_STATUS)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            // The reply must carry the same extension-table command, and index points at the
            // status byte.
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable2Command.ENAPI_GET_NW_STATUS), out index, 1);

            this.NetworkStatus = new EnapiNetworkStatus(dataBytes[index]);

            return headerDataLength;
        }
    }
}
