/*
 * Reads and writes the one-byte internal suppression timer state in extension table 3. The setter
 * changes only the request: it sends the set command with the state byte and inherits
 * ProcessResponse. Its reply must therefore carry the get command, and processing that reply
 * replaces the state given to the constructor with the one the device reports.
 */
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the internal suppression timer state (one byte, extension table 3).
    /// </summary>
    internal class GetEnapiInternalSuppressionTimer : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiInternalSuppressionTimer InternalSuppressionTimer { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_GET_INTERNAL_SUPPRESSION_TIMER, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_GET_INTERNAL_SUPPRESSION_TIMER), out var payloadOffset, 1);
            // The cast keeps any byte, including values with no named
            // EnapiInternalSuppressionTimer member.
            InternalSuppressionTimer = (EnapiInternalSuppressionTimer)dataBytes[payloadOffset];
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the internal suppression timer state; the device answers with the get command and the
    /// state it keeps.
    /// </summary>
    internal class SetEnapiInternalSuppressionTimer : GetEnapiInternalSuppressionTimer
    {
        internal SetEnapiInternalSuppressionTimer(EnapiInternalSuppressionTimer internalSuppressionTimer) => InternalSuppressionTimer = internalSuppressionTimer;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            // Length 1 declares the one state byte written next; the enum is sent as its
            // underlying byte value.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_SET_INTERNAL_SUPPRESSION_TIMER, 1));
            stream.WriteByte((byte)InternalSuppressionTimer);
            return stream.ToArray();
        }
    }
}
