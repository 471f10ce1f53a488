using System;
using System.IO;

using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Sends one chunk of a certificate file body (extension table 3): [type] [offset, 2] [bytes].
    /// The bridge answers [type] [number of bytes taken, 2] [completed], big-endian.
    /// </summary>
    internal class SendEnapiCertificateData : AbstractEnapiQueryObject
    {
        /// <summary>
        /// Bytes of the file sent in one query at most, so that a query fits every link.
        /// </summary>
        internal const Int32 MaxChunkSize = 128;

        private readonly EnapiCertificateType type;
        private readonly Byte[] data;
        private readonly UInt16 offset;

        public EnapiCertificateSendDataResult Result { get; protected set; }

        internal SendEnapiCertificateData(EnapiCertificateType type, Byte[] data, UInt16 offset)
        {
            this.type = type;
            this.data = data;
            this.offset = offset;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            var chunkSize = Math.Min(MaxChunkSize, this.data.Length - this.offset);
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_SEND_CA_FILE_BODY, Convert.ToUInt32(chunkSize + 3)));
            stream.WriteByte((Byte)this.type);
            stream.Write(this.offset.UnsignedShortToBytes(true), 0, 2);
            stream.Write(this.data, this.offset, chunkSize);
            return stream.ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_CA_FILE_BODY_RESP), out index, 4);

            if (dataBytes[index] != (Byte)this.type)
                throw new EnapiCertificateTypeNotSupportedException(this.RequestedCommand, dataBytes[index]);

            this.Result = new EnapiCertificateSendDataResult()
            {
                NbrOfBytesSent = dataBytes.BytesToUnsignedShort(index + 1, true),
                Completed = dataBytes[index + 3] != 0
            };

            return headerDataLength;
        }
    }
}
