using System;
using System.IO;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the random delay added to the modem upload time, in minutes (2 bytes, big-endian).
    /// </summary>
    internal class GetEnapiRandomModemUploadTime : AbstractEnapiQueryObject
    {
        public UInt16 RandomModemUploadTime { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_RANDOM_MODEM_UPLOAD_TIME)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_RANDOM_MODEM_UPLOAD_TIME), out index, 2);

            this.RandomModemUploadTime = dataBytes.BytesToUnsignedShort(index, true);

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes the random delay added to the modem upload time, in minutes; the reply is the value the device holds afterwards.
    /// </summary>
    internal class SetEnapiRandomModemUploadTime : GetEnapiRandomModemUploadTime
    {
        internal SetEnapiRandomModemUploadTime(UInt16 value)
        {
            this.RandomModemUploadTime = value;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_RANDOM_MODEM_UPLOAD_TIME, 2));
            stream.Write(this.RandomModemUploadTime.UnsignedShortToBytes(true), 0, 2);
            return stream.ToArray();
        }
    }
}
