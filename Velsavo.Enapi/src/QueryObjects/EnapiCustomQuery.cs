using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Sends any command: the command bytes as typed (extension prefix and command byte, no length
    /// field) with an optional payload. Whatever the device answers is kept as it is, command
    /// bytes (without the length field) and payload; only NOT_SUPPORTED fails the query.
    /// </summary>
    internal class EnapiCustomQuery : AbstractEnapiQueryObject
    {
        public byte[] RequestCommand { get; private set; }
        public byte[] RequestPayload { get; private set; }
        public byte[] ResponseCommand { get; private set; }
        public byte[] ResponsePayload { get; private set; }

        internal EnapiCustomQuery(byte[] command, byte[] payload = null)
        {
            RequestCommand = command;
            RequestPayload = payload ?? new byte[0];
        }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var command = EnapiCommand.Create(RequestCommand, 0, Convert.ToUInt32(RequestPayload.Length));
            if (command == null)
            {
                throw new ArgumentException("Missing command byte");
            }
            var stream = GenerateRequestMemoryStream(command);
            stream.Write(RequestPayload, 0, RequestPayload.Length);
            return stream.ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, out var command, out var payloadOffset, out var payloadLength);
            ResponseCommand = command.ToBytes(skipLengthField: true);
            ResponsePayload = new byte[payloadLength];
            Array.Copy(dataBytes, payloadOffset, ResponsePayload, 0, payloadLength);
            return processedPacketLength;
        }
    }
}
