using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the monthly reading: start day of month (1 byte), start time in minutes after midnight
    /// and listen time (2 bytes each, big-endian). A start time of 0xFFFF means no monthly reading.
    /// </summary>
    internal class GetEnapiMonthlyReading : AbstractEnapiQueryObject
    {
        #region Properties
        public EnapiMonthlyReading MonthlyReading { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MONTHLY_READING, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MONTHLY_READING), out var payloadOffset, 5);
            MonthlyReading = new EnapiMonthlyReading
            {
                StartDayOfMonth = dataBytes[payloadOffset],
                StartTime = dataBytes.BytesToUnsignedShort(payloadOffset + 1, true),
                ListenTime = dataBytes.BytesToUnsignedShort(payloadOffset + 3, true),
            };
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the monthly reading; the device answers with the get command and the values it keeps.
    /// </summary>
    internal class SetEnapiMonthlyReading : GetEnapiMonthlyReading
    {
        internal SetEnapiMonthlyReading(EnapiMonthlyReading monthlyReading) => MonthlyReading = monthlyReading;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MONTHLY_READING, 5));
            stream.WriteByte(MonthlyReading.StartDayOfMonth);
            stream.Write(MonthlyReading.StartTime.UnsignedShortToBytes(true), 0, 2);
            stream.Write(MonthlyReading.ListenTime.UnsignedShortToBytes(true), 0, 2);
            return stream.ToArray();
        }
    }
}
