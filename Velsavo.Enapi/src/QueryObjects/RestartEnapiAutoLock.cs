/*
 * Sends ENAPI_RESTART_AUTOLOCK with the key bytes as the whole payload. Response handling is
 * inherited from GetEnapiAutoLockStatus. The reply must therefore be ENAPI_CHECK_AUTOLOCK with at
 * least one payload byte, and it refills AutoLockStatus.
 */
using Velsavo.Enapi.Models;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Restart auto lock.
    /// </summary>
    internal class RestartEnapiAutoLock : GetEnapiAutoLockStatus
    {
        #region Constructor
        private byte[] Key;
        internal RestartEnapiAutoLock(byte[] key)
        {
            Key = key;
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
            // The declared payload length is taken from Key.Length, so the header matches the
            // bytes written next, whatever the key's size.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_RESTART_AUTOLOCK, Convert.ToUInt32(Key.Length)));
            stream.Write(Key, 0, Key.Length);
            return stream.ToArray();
        }
        #endregion
    }
}
