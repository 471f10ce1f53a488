using Velsavo.Enapi.Models;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Enapi set append RSSI.
    /// </summary>
    internal class SetEnapiAppendRssi : GetEnapiAppendRssi
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="append">If set to <c>true</c> append.</param>
        internal SetEnapiAppendRssi(bool append)
        {
            // The reply is parsed by the base class as an append-RSSI packet, and Append is
            // overwritten with the device's value.
            Append = append;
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
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_APPEND_RSSI, 1));
            // Written as 1 for true and 0 for false.
            stream.WriteByte(Convert.ToByte(Append));
            return stream.ToArray();
        }
        #endregion
    }
}
