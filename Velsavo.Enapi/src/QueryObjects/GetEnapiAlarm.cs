using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Enapi get alarm.
    /// </summary>
    internal class GetEnapiAlarm : AbstractEnapiQueryObject
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="request">Request.</param>
        internal GetEnapiAlarm(ushort request)
        {
            Request = request;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets request.
        /// </summary>
        /// <value>The request.</value>
        public ushort Request { get; protected set; }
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
            // Request is written as a 2-byte field, matching the declared payload length. The byte
            // order follows ByteHelper.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_ALARM, 2));
            stream.Write(ByteHelper.UnsignedShortToBytes(Request), 0, 2);
            return stream.ToArray();
        }
        /// <summary>
        /// Processes the response.
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="version">ENAPI version.</param>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // The minimum of 2 guarantees both flag bytes lie inside the packet.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_ALARM, 0), out var payloadOffset, 2);
            // Only Flags takes the reply; Request keeps the value that was sent.
            Flags = ByteHelper.BytesToUnsignedShort(dataBytes, payloadOffset);
            return processedPacketLength;
        }
        #endregion
    }
}
