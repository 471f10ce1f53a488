/*
 * Sends the bare debug request and keeps the first payload byte of the reply as the debug mode.
 */
using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the debug output mode (one byte).
    /// </summary>
    internal class GetEnapiDebug : AbstractEnapiQueryObject
    {
        public EnapiDebug Debug { get; protected set; }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_DEBUG)).ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_DEBUG), out var payloadOffset, 1);
            // The cast does no range check, so a byte with no named EnapiDebug member is kept as
            // its raw number.
            Debug = (EnapiDebug)dataBytes[payloadOffset];
            return processedPacketLength;
        }
    }
}
