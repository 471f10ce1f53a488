using Velsavo.Enapi.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets current and active auto lock status.
    /// </summary>
    internal class GetEnapiAutoLockStatus : AbstractEnapiQueryObject
    {
        #region Properties
        /// <summary>
        /// Gets the auto lock status.
        /// </summary>
        /// <value>The auto lock status.</value>
        public EnapiAutoLockStatus AutoLockStatus { get; protected set; }
        #endregion
        #region Internal methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_CHECK_AUTOLOCK, 0)).ToArray();
        /// <summary>
        /// Processes the response.
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="version">ENAPI version.</param>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_CHECK_AUTOLOCK, 0), out var payloadOffset, out var payloadLength, 1);
            AutoLockStatus = new EnapiAutoLockStatus();
            // Only the low two bits give the mode; for example, 0x07 gives 3. The upper bits are
            // ignored.
            AutoLockStatus.AutoLock = (EnapiAutoLock)(byte)(dataBytes[payloadOffset] & (byte)3);
            // The access-group byte is optional. Without it, AccessGroups stays unset.
            if (payloadLength > 1)
            {
                byte accessGroups = dataBytes[payloadOffset + 1];
                // A zero byte also leaves AccessGroups unset, not set to an empty array.
                if(accessGroups > 0)
                {
                    var accessGroupsList = new List<byte>();
                    // Only bits 0 to 2 map to groups 1 to 3; for example, 0x05 gives groups 1 and
                    // 3. Higher bits are ignored.
                    for (int i = 0; i < 3; i++)
                        if ((accessGroups & (1 << i)) != 0)
                            accessGroupsList.Add(Convert.ToByte(i + 1));
                    AutoLockStatus.AccessGroups = accessGroupsList.ToArray();
                }
            }
            return processedPacketLength;
        }
        #endregion
    }
}
