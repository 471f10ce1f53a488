using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the device clock: seconds since 1970-01-01 UTC (4 bytes, big-endian), the time format of
    /// the extra routing header. The device clock runs in UTC.
    /// </summary>
    internal class GetEnapiCurrentClock : AbstractEnapiQueryObject
    {
        #region Properties
        /// <summary>
        /// The device clock, in UTC.
        /// </summary>
        public DateTime CurrentClock { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_CLOCK, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_CLOCK), out var payloadOffset, 4);
            CurrentClock = BytesToUtcDateTime(dataBytes, payloadOffset);
            return processedPacketLength;
        }
        #endregion
        #region Time conversion
        /// <summary>
        /// Reads 4 big-endian bytes of seconds since 1970-01-01 UTC as a UTC time.
        /// </summary>
        internal static DateTime BytesToUtcDateTime(byte[] dataBytes, uint offset) =>
            DateTimeOffset.FromUnixTimeSeconds(dataBytes.BytesToUnsignedInt(offset, true)).UtcDateTime;
        /// <summary>
        /// Writes a time as 4 big-endian bytes of seconds since 1970-01-01 UTC. A time of unspecified
        /// kind is taken as UTC (the device time), a local time is converted.
        /// </summary>
        internal static byte[] UtcDateTimeToBytes(DateTime dateTime)
        {
            var utc = dateTime.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(dateTime, DateTimeKind.Utc) : dateTime.ToUniversalTime();
            return ((uint)new DateTimeOffset(utc).ToUnixTimeSeconds()).UnsignedIntToBytes(true);
        }
        #endregion
    }

    /// <summary>
    /// Sets the device clock; the device answers with the get command and the clock it now holds.
    /// </summary>
    internal class SetEnapiCurrentClock : GetEnapiCurrentClock
    {
        internal SetEnapiCurrentClock(DateTime currentClock) => CurrentClock = currentClock;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_CLOCK, 4));
            stream.Write(UtcDateTimeToBytes(CurrentClock), 0, 4);
            return stream.ToArray();
        }
    }
}
