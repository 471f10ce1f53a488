/*
 * Reads and writes the startup reed timer as a big-endian 16-bit value. The get request has a
 * zero-length payload, and the set request puts the value after a header declaring two bytes. Both
 * share ProcessResponse, which validates against the get command. After a set, StartupReedTimer
 * therefore holds what the device returns rather than the value passed in.
 */
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the startup reed timer (2 bytes, big-endian).
    /// </summary>
    internal class GetEnapiStartupReedTimer : AbstractEnapiQueryObject
    {
        #region Properties
        public ushort StartupReedTimer { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_STARTUP_REED_TIMER, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_STARTUP_REED_TIMER), out var payloadOffset, 2);
            // Big-endian: payload bytes 01 2C give 300.
            StartupReedTimer = dataBytes.BytesToUnsignedShort(payloadOffset, true);
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the startup reed timer; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiStartupReedTimer : GetEnapiStartupReedTimer
    {
        internal SetEnapiStartupReedTimer(ushort startupReedTimer) => StartupReedTimer = startupReedTimer;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_STARTUP_REED_TIMER, 2));
            // Encoded big-endian to match how ProcessResponse decodes it, so a written value reads
            // back unchanged.
            stream.Write(StartupReedTimer.UnsignedShortToBytes(true), 0, 2);
            return stream.ToArray();
        }
    }
}
