/*
 * Sends the bare read-interval request and keeps the first four payload bytes of the reply as one
 * unsigned number.
 */
using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads how often the extension card is read, as a 4-byte big-endian value.
    /// </summary>
    internal class GetEnapiExtensionCardReadInterval : AbstractEnapiQueryObject
    {
        public uint ReadInterval { get; protected set; }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_EXTENSION_CARD_READ_INTERVAL)).ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // Asks for 4 payload bytes, the width read on the next line.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_EXTENSION_CARD_READ_INTERVAL), out var payloadOffset, 4);
            // The true flag reads the value big-endian, so payload bytes 00 00 0E 10 give 3600.
            // The value is stored as it is, with no unit conversion.
            ReadInterval = dataBytes.BytesToUnsignedInt(payloadOffset, true);
            return processedPacketLength;
        }
    }
}
