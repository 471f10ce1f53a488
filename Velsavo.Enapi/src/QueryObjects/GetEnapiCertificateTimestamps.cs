/*
 * Builds the bare certificate-timestamps request and, from the reply, fills one
 * EnapiCertificateTimestamps with six big-endian 32-bit values. ProcessResponse replaces
 * CertificateTimestamps on each call, and the property stays null until a reply has been
 * processed.
 */
using System;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the certificate timestamps (extension table 3): for root CA, client certificate and
    /// client key in turn, the applied timestamp and the one of the uploaded file header (4 bytes
    /// each, big-endian).
    /// </summary>
    internal class GetEnapiCertificateTimestamps : AbstractEnapiQueryObject
    {
        public EnapiCertificateTimestamps CertificateTimestamps { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_CA_FILE_TIMESTAMPS)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            // The 24 is the payload size that the six reads below need: offsets index through
            // index + 23, at 4 bytes per field.
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_CA_FILE_TIMESTAMPS), out index, 24);

            // The pairs run applied then file header, for the root certificate, then the client
            // certificate, then the client key. With index 10, the client key file header is read
            // from bytes 30 to 33.
            this.CertificateTimestamps = new EnapiCertificateTimestamps()
            {
                RootCertificateAppliedTimestamp = dataBytes.BytesToUnsignedInt(index, true),
                RootCertificateFileHeaderTimestamp = dataBytes.BytesToUnsignedInt(index + 4, true),
                ClientCertificateAppliedTimestamp = dataBytes.BytesToUnsignedInt(index + 8, true),
                ClientCertificateFileHeaderTimestamp = dataBytes.BytesToUnsignedInt(index + 12, true),
                ClientKeyCertificateAppliedTimestamp = dataBytes.BytesToUnsignedInt(index + 16, true),
                ClientKeyCertificateFileHeaderTimestamp = dataBytes.BytesToUnsignedInt(index + 20, true)
            };

            return headerDataLength;
        }
    }
}
