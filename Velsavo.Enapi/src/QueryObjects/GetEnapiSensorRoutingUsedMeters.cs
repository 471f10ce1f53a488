using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Represents a class for querying the Enapi for the number of sensors that are currently being used in the repeater.
    /// </summary>
    internal class GetEnapiSensorRoutingUsedMeters : AbstractEnapiQueryObject
    {
        /// <summary>
        /// Gets or sets the number of sensors that are currently being used in the repeater.
        /// </summary>
        public UInt16 NbrOfUsedMeters { get; protected set; }

        /// <summary>
        /// Generates the request byte array to be sent to the Enapi.
        /// </summary>
        /// <returns>Returns an array of bytes to be sent to the Enapi.</returns>
        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // Two-byte request made of the command and a length that counts both bytes.
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_USED_SENSOR_ROUTING_SLOTS)).ToArray();
        }

        /// <summary>
        /// Processes an array of bytes that was sent by the Enapi.
        /// </summary>
        /// <param name="dataBytes">The bytes to process.</param>
        /// <param name="dataBytesOffset">The offset of where the actual data is.</param>
        /// <returns>Returns how many bytes was processed.</returns>
        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            // The reply is four bytes, with the count held in the last two.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_USED_SENSOR_ROUTING_SLOTS), 2);

            // The count is read as an unsigned 16-bit value from the two bytes after the command
            // and length. The byte order is selected by the helper's third argument.
            NbrOfUsedMeters = ByteHelper.BytesToUnsignedShort(dataBytes, dataBytesOffset + 2, true);

            return processedPacketLength;
        }
    }
}
