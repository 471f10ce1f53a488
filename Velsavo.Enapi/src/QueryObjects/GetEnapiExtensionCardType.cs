/*
 * Sends the bare extension-card-type request and stores the first payload byte of the reply as an
 * EnapiExtensionCardType.
 */
using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the type of the extension card fitted in a bridge (one byte).
    /// </summary>
    internal class GetEnapiExtensionCardType : AbstractEnapiQueryObject
    {
        public EnapiExtensionCardType ExtensionCardType { get; protected set; }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_EXTENSION_CARD_TYPE)).ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_EXTENSION_CARD_TYPE), out var payloadOffset, 1);
            // The enum cast does no range check, so an unknown card type byte is kept as its raw
            // number rather than rejected. Only one payload byte is read, matching the 1 passed
            // above.
            ExtensionCardType = (EnapiExtensionCardType)dataBytes[payloadOffset];
            return processedPacketLength;
        }
    }
}
