using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Enapi clear alarm.
    /// </summary>
    internal class ClearEnapiAlarm : AbstractEnapiQueryObject
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="flags">Flags.</param>
        internal ClearEnapiAlarm(ushort flags)
        {
            Flags = flags;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets alarm flags.
        /// </summary>
        /// <value>The alarm flags.</value>
        public ushort Flags { get; protected set; }
        #endregion
        #region Internal methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            // Flags is written as a 2-byte mask matching the declared payload length. The reply is
            // only checked to be a clear-alarm command of any payload length, and nothing is read
            // from it.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_ALARM_CLEAR, 2));
            stream.Write(ByteHelper.UnsignedShortToBytes(Flags), 0, 2);
            return stream.ToArray();
        }
        /// <summary>
        /// Processes the response.
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="version">ENAPI version.</param>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset) => ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_ALARM_CLEAR, 0));
        #endregion
    }
}
