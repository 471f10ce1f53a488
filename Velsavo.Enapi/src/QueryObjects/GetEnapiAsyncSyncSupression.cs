using Velsavo.Enapi.Models;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Enapi get async sync supression.
    /// </summary>
    internal class GetEnapiAsyncSyncSupression : AbstractEnapiQueryObject
    {
        #region Properties
        /// <summary>
        /// Gets a value indicating whether asynchronous sync is supressed while meter type specific device types are defined.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public bool Enabled { get; protected set; }
        #endregion
        #region Internal methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable1Command.ENAPI_CMD_ASYNC_SYNC_SUPRESSION, 0)).ToArray();
        /// <summary>
        /// Processes the response.
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="version">ENAPI version.</param>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // The request has no payload. At least one reply byte is required, and only that byte
            // is read.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable1Command.ENAPI_CMD_ASYNC_SYNC_SUPRESSION, 0), out var payloadOffset, 1);
            // Any nonzero byte reads as true.
            Enabled = Convert.ToBoolean(dataBytes[payloadOffset]);
            return processedPacketLength;
        }
        #endregion
    }
}
