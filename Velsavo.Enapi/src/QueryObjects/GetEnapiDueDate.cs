using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets one due date slot: index (1), type (1) and the date as seconds since 1970-01-01 UTC
    /// (4 bytes, big-endian, as the clock).
    /// </summary>
    internal class GetEnapiDueDate : AbstractEnapiQueryIndexedObject
    {
        #region Properties
        public EnapiDueDate DueDate { get; protected set; }
        #endregion
        #region Constructor
        internal GetEnapiDueDate(byte index) : base(index) { }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_DUE_DATE, 1));
            stream.WriteByte(Index);
            return stream.ToArray();
        }
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_DUE_DATE), out var payloadOffset, 6);
            DueDate = new EnapiDueDate
            {
                Type = (EnapiDueDateType)dataBytes[payloadOffset + 1],
                DateTime = GetEnapiCurrentClock.BytesToUtcDateTime(dataBytes, payloadOffset + 2),
            };
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets one due date slot; the device answers with the get command and the slot as it keeps it.
    /// </summary>
    internal class SetEnapiDueDate : GetEnapiDueDate
    {
        internal SetEnapiDueDate(byte index, EnapiDueDate dueDate) : base(index) => DueDate = dueDate;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_DUE_DATE, 6));
            stream.WriteByte(Index);
            stream.WriteByte((byte)DueDate.Type);
            stream.Write(GetEnapiCurrentClock.UtcDateTimeToBytes(DueDate.DateTime), 0, 4);
            return stream.ToArray();
        }
    }
}
