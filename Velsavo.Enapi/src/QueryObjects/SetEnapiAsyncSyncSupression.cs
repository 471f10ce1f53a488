using Velsavo.Enapi.Models;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Enapi set async sync supression.
    /// </summary>
    internal class SetEnapiAsyncSyncSupression : GetEnapiAsyncSyncSupression
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="enabled">If set to <c>true</c> enabled.</param>
        internal SetEnapiAsyncSyncSupression(bool enabled)
        {
            // The reply is parsed as the query response, so Enabled ends up holding the device's
            // value rather than the one sent.
            Enabled = enabled;
        }
        #endregion
        #region Internal methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable1Command.ENAPI_CMD_ASYNC_SYNC_SUPRESSION_SET, 1));
            // Written as 1 for true and 0 for false, matching the declared length of 1.
            stream.WriteByte(Convert.ToByte(Enabled));
            return stream.ToArray();
        }
        #endregion
    }
}
