using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using System;
using System.IO;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Abstract base class for ENAPI query objects.
    /// </summary>
    public abstract class AbstractEnapiQueryObject
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        internal AbstractEnapiQueryObject() { }
        #endregion
        #region Properties
        /// <summary>
        /// Gets the requested Velsavo command.
        /// </summary>
        /// <value>The requested velsavo command.</value>
        public EnapiCommand RequestedCommand { get; private set; }
        #endregion
        #region Protected methods
        /// <summary>
        /// Generates the request memory stream.
        /// </summary>
        /// <returns>The request memory stream.</returns>
        /// <param name="command">Enapi command.</param>
        protected virtual MemoryStream GenerateRequestMemoryStream(EnapiCommand command)
        {
            // Subclasses append their payload after these command bytes.
            var stream = new MemoryStream();
            // Recorded here so every exception raised while validating the response names the
            // command that was sent.
            RequestedCommand = command;
            var commandBytes = command.ToBytes();
            stream.Write(commandBytes, 0, commandBytes.Length);
            return stream;
        }
        /// <summary>
        /// Validates response data.
        /// </summary>
        /// <returns>The obtained no of bytes processed.</returns>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        protected virtual uint ValidateResponseData(byte[] dataBytes, uint dataBytesOffset) => ValidateResponseData(dataBytes, dataBytesOffset, out _, out _, out _);
        /// <summary>
        /// Validates response data.
        /// </summary>
        /// <returns>The obtained no of bytes processed.</returns>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        /// <param name="command">Command as obtained.</param>
        /// <param name="payloadOffset">Payload offset position in response.</param>
        /// <param name="payloadLength">Payload length.</param>
        protected virtual uint ValidateResponseData(byte[] dataBytes, uint dataBytesOffset, out EnapiCommand command, out uint payloadOffset, out uint payloadLength)
        {
            // A null result means no command header could be read at the offset.
            command = EnapiCommand.Create(dataBytes, dataBytesOffset);
            if (command == null)
                throw new EnapiCommandValidationFailedException(RequestedCommand, "Missing command information!");
            // Checked before the length test, so a not-supported reply raises its own exception
            // even when the packet is truncated.
            var receivedCommandByte = command.TryGetCommandByteAsEnum<EnapiBaseCommand>();
            if (receivedCommandByte.HasValue && receivedCommandByte.Value == EnapiBaseCommand.ENAPI_MESSAGE_NOT_SUPPORTED)
                throw new EnapiCommandNotSupportedException(RequestedCommand);
            var processedPacketLength = command.PacketLength;
            // The whole packet, header plus payload, must lie inside the buffer. Callers read
            // payload bytes directly from dataBytes and rely on this.
            if (dataBytes.Length < dataBytesOffset + processedPacketLength)
                throw new EnapiCommandValidationFailedException(RequestedCommand, "Insufficient bytes/invalid packet data!");
            // The payload starts right after the header.
            payloadOffset = dataBytesOffset + command.HeaderLength;
            payloadLength = command.PayloadLength;
            return processedPacketLength;
        }
        /// <summary>
        /// Validates a generic response data packet.
        /// </summary>
        /// <returns>The obtained no of bytes processed.</returns>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        /// <param name="expectedCommand">Expected command.</param>
        /// <param name="minPayloadLength">Minimum payload length.</param>
        protected virtual uint ValidateResponseData(byte[] dataBytes, uint dataBytesOffset, EnapiCommand expectedCommand, uint? minPayloadLength = null) => ValidateResponseData(dataBytes, dataBytesOffset, expectedCommand, out _, out _, minPayloadLength);
        /// <summary>
        /// Validates a generic response packet.
        /// </summary>
        /// <returns>The obtained no of bytes processed.</returns>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        /// <param name="expectedCommand">Expected command.</param>
        /// <param name="payloadOffset">Payload offset position in response.</param>
        /// <param name="minPayloadLength">Minimum payload length.</param>
        protected virtual uint ValidateResponseData(byte[] dataBytes, uint dataBytesOffset, EnapiCommand expectedCommand, out uint payloadOffset, uint? minPayloadLength = null) => ValidateResponseData(dataBytes, dataBytesOffset, expectedCommand, out payloadOffset, out _, minPayloadLength);
        /// <summary>
        /// Validates a generic response packet.
        /// </summary>
        /// <returns>The obtained no of bytes processed.</returns>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        /// <param name="expectedCommand">Expected command.</param>
        /// <param name="payloadOffset">Payload offset position in response.</param>
        /// <param name="payloadLength">Payload length.</param>
        /// <param name="minPayloadLength">Minimum payload length.</param>
        protected virtual uint ValidateResponseData(byte[] dataBytes, uint dataBytesOffset, EnapiCommand expectedCommand, out uint payloadOffset, out uint payloadLength, uint? minPayloadLength = null)
        {
            // The generic checks run first, so a not-supported reply throws before the device
            // error replies below are examined.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, out var receivedCommand, out payloadOffset, out payloadLength);
            var receivedCommandByte = receivedCommand.TryGetCommandByteAsEnum<EnapiBaseCommand>();
            if (receivedCommandByte.HasValue)
            {
                var expectedCommandByte = expectedCommand.TryGetCommandByteAsEnum<EnapiBaseCommand>();
                // The device can answer with an encryption, auto-lock, password or factory-reset
                // reply instead of the requested one. Each becomes its own exception unless that
                // reply is exactly the expected command.
                if (receivedCommandByte.Value == EnapiBaseCommand.ENAPI_ENCRYPTION)
                {
                    // Allowed only when the expected command is encryption itself; it then still
                    // has to pass the equality check below.
                    if (!expectedCommandByte.HasValue || expectedCommandByte.Value != EnapiBaseCommand.ENAPI_ENCRYPTION)
                        throw new EnapiCommandEncryptionKeyRequiredException(RequestedCommand);
                }
                else if (receivedCommandByte.Value == EnapiBaseCommand.ENAPI_AUTOLOCK)
                {
                    // Same rule as for encryption: accepted only when auto-lock was expected.
                    if (!expectedCommandByte.HasValue || expectedCommandByte.Value != EnapiBaseCommand.ENAPI_AUTOLOCK)
                        throw new EnapiCommandAutolockDetectedException(RequestedCommand);
                }
                else if (receivedCommandByte.Value == EnapiBaseCommand.ENAPI_PASSWORD_REQUIRED)
                {
                    // The lowest set bit of the first payload byte gives the access group,
                    // numbered 1 to 8. For example, 0x06 has bits 1 and 2 set, which gives group
                    // 2. An empty payload or a zero byte leaves the group null.
                    byte? accessGroup = null;
                    if (payloadLength > 0)
                    {
                        byte accessGroups = dataBytes[payloadOffset];
                        for (int i = 0; i < 8; i++)
                            if ((accessGroups & (1 << i)) != 0)
                            {
                                accessGroup = Convert.ToByte(i + 1);
                                break;
                            }
                    }
                    // Always thrown, even when password-required was the expected command.
                    throw new EnapiPasswordRequiredForAccessGroupException(RequestedCommand, accessGroup);
                }
                else if (receivedCommandByte.Value == EnapiBaseCommand.ENAPI_DO_FACTORY_RESET)
                    throw new EnapiCommandDoFactoryResetException(RequestedCommand);
            }
            // Any other reply that does not equal the expected command fails here.
            if (!receivedCommand.Equals(expectedCommand))
                throw new EnapiCommandValidationFailedException(RequestedCommand, string.Format("Unexpected command found; {0} is NOT the expected {1}", receivedCommand, expectedCommand));
            // Checked last. After this returns, callers may read minPayloadLength bytes from
            // payloadOffset without further bounds checks.
            if (minPayloadLength.HasValue && minPayloadLength.Value > payloadLength)
                throw new EnapiCommandValidationFailedException(RequestedCommand, "Not enough bytes in payload!");
            return processedPacketLength;
        }
        #endregion
        #region Abstract methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal abstract byte[] GenerateRequest(EnapiVersion version);
        /// <summary>
        /// Processes the response.
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="version">ENAPI version.</param>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        internal abstract uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset);
        #endregion
    }
}
