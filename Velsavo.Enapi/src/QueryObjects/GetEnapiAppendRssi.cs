using Velsavo.Enapi.Models;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Enapi get append RSSI.
    /// </summary>
    internal class GetEnapiAppendRssi : AbstractEnapiQueryObject
    {
        #region Properties
        /// <summary>
        /// Gets append a RSSI byte to the end of all mbus packets received through enapi transport..
        /// </summary>
        /// <value><c>true</c> if append; otherwise, <c>false</c>.</value>
        public bool Append { get; protected set; }
        #endregion
        #region Internal methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_APPEND_RSSI, 0)).ToArray();
        /// <summary>
        /// Processes the response.
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="version">ENAPI version.</param>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // At least one payload byte is required; only that first byte is read.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_APPEND_RSSI, 0), out var payloadOffset, 1);
            // Any nonzero byte reads as true.
            Append = Convert.ToBoolean(dataBytes[payloadOffset]);
            return processedPacketLength;
        }
        #endregion
    }
}
