/*
 * Writes a certificate file header as a 9-byte big-endian payload. The bridge's answer then
 * replaces Header, so after ProcessResponse the property holds the bridge's view of the header
 * rather than what was sent. The reply is checked in three steps: the command and at least one
 * byte, then the type byte, then the full nine bytes.
 */
using System;
using System.IO;

using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Announces a certificate file to the bridge (extension table 3): [type] [timestamp, 4]
    /// [size, 2] [CRC, 2], big-endian. The bridge answers with the header it holds for that type;
    /// a type it does not know comes back as a byte outside EnapiCertificateType.
    /// </summary>
    internal class SetEnapiCertificateFileHeader : AbstractEnapiQueryObject
    {
        /// <summary>
        /// Holds the header to send until ProcessResponse overwrites it with the one read back.
        /// </summary>
        public EnapiCertificateFileHeader Header { get; protected set; }

        internal SetEnapiCertificateFileHeader(EnapiCertificateFileHeader header)
        {
            this.Header = header;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // The length is 9 because the payload is 1 type byte, a 4-byte timestamp, a 2-byte
            // size and a 2-byte CRC.
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_SET_CA_FILE_HEADER, 9));
            stream.WriteByte((Byte)this.Header.Type);
            stream.Write(this.Header.Timestamp.UnsignedIntToBytes(true), 0, 4);
            stream.Write(this.Header.Size.UnsignedShortToBytes(true), 0, 2);
            stream.Write(this.Header.Crc.UnsignedShortToBytes(true), 0, 2);
            return stream.ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 length;
            // Only one byte is demanded here, so an unknown type byte is reported before a short
            // payload is.
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_CA_FILE_HEADER), out index, out length, 1);

            if (!EnumHelper.IsValidMember<EnapiCertificateType>(dataBytes[index]))
                throw new EnapiCertificateTypeNotSupportedException(this.RequestedCommand, dataBytes[index]);
            // length is the payload length given by the reply; anything under 9 would read past
            // the CRC field.
            if (length < 9)
                throw new EnapiCommandValidationFailedException(this.RequestedCommand, "Not enough bytes in payload!");

            // The offsets match the request layout: type at index, timestamp at +1, size at +5 and
            // CRC at +7, big-endian, so size bytes 01 00 give 256.
            this.Header = new EnapiCertificateFileHeader()
            {
                Type = (EnapiCertificateType)dataBytes[index],
                Timestamp = dataBytes.BytesToUnsignedInt(index + 1, true),
                Size = dataBytes.BytesToUnsignedShort(index + 5, true),
                Crc = dataBytes.BytesToUnsignedShort(index + 7, true)
            };

            return headerDataLength;
        }
    }
}
