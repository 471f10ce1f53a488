using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Represents a class for querying the Enapi for the supression timer.
    /// </summary>
    internal class GetEnapiSupressionTimer : AbstractEnapiQueryObject
    {
        /// <summary>
        /// Gets or sets the supression timer.
        /// </summary>
        public Byte SupressionTimer { get; protected set; }

        /// <summary>
        /// Generates the request byte array to be sent to the Enapi.
        /// </summary>
        /// <returns>Returns an array of bytes to be sent to the Enapi.</returns>
        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // Two-byte request made of the command and a length that counts both bytes.
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MESSAGE_SUPRESSION_TIMER)).ToArray();
        }

        /// <summary>
        /// Processes an array of bytes that was sent by the Enapi.
        /// </summary>
        /// <param name="dataBytes">The bytes to process.</param>
        /// <param name="dataBytesOffset">The offset of where the actual data is.</param>
        /// <returns>Returns how many bytes was processed.</returns>
        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            // The reply is three bytes, with the timer value as the only payload byte.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MESSAGE_SUPRESSION_TIMER), 1);

            // The raw byte is stored unscaled, so the range is 0 to 255 in whatever unit the
            // module uses.
            SupressionTimer = dataBytes[dataBytesOffset + 2];
            return processedPacketLength;
        }
    }

    /// <summary>
    /// Represents a class for setting the Enapi supression timer.
    /// </summary>
    internal class SetEnapiSupressionTimer : GetEnapiSupressionTimer
    {
        /// <summary>
        /// Instantiates a new object.
        /// </summary>
        /// <param name="supressionTimer">The supression timer to set.</param>
        internal SetEnapiSupressionTimer(Byte supressionTimer)
        {
            // The inherited property holds the value to send, and the reply parser overwrites it
            // with the value the module echoes back.
            SupressionTimer = supressionTimer;
        }

        /// <summary>
        /// Generates the request byte array to be sent to the Enapi.
        /// </summary>
        /// <returns>Returns an array of bytes to be sent to the Enapi.</returns>
        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // Length 3 covers the command, the length and the single timer byte.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MESSAGE_SUPRESS_TIMER, 1));
            stream.WriteByte(SupressionTimer);
            return stream.ToArray();
        }
    }
}
