/*
 * Adds an index check on top of the base response validation. The subclass stores the index when
 * it is built and sends it in its request. This class overrides the six-argument
 * ValidateResponseData, and the shorter expected-command overloads forward to it, so subclasses
 * calling those overloads get the check too. First the command, length and minimum-payload checks
 * run. Then the first payload byte must equal Index.
 */
using Velsavo.Enapi.Resources;
using System;

namespace Velsavo.Enapi.QueryObjects
{
    internal abstract class AbstractEnapiQueryIndexedObject : AbstractEnapiQueryObject
    {
        public byte Index { get; protected set; }
        internal AbstractEnapiQueryIndexedObject(byte index) : base() => Index = index;
        /// <summary>
        /// Returns the base's processed packet length unchanged, so callers still advance past the
        /// whole packet.
        /// </summary>
        protected override uint ValidateResponseData(byte[] dataBytes, uint dataBytesOffset, Models.EnapiCommand expectedCommand, out uint payloadOffset, out uint payloadLength, uint? minPayloadLength = null)
        {
            var processedPacketLength = base.ValidateResponseData(dataBytes, dataBytesOffset, expectedCommand, out payloadOffset, out payloadLength, minPayloadLength);
            // The packet can fit the buffer with an empty payload, which has no index byte,
            // so check before reading the index byte.
            if (payloadLength == 0 || payloadOffset >= dataBytes.Length)
                throw new Exception(Resources.Enapi.DataPacketTooShort);
            var responseIndex = dataBytes[payloadOffset];
            if (responseIndex != Index)
                throw new Exception(string.Format(Resources.Enapi.ResponseIndexMissmatch, responseIndex, Index));
            return processedPacketLength;
        }
    }
}
