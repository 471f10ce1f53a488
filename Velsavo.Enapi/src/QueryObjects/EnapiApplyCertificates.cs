/*
 * Builds the extension table 3 request that applies uploaded certificate files and checks the
 * bridge's reply. The constructor stores the three timestamps in a fixed order. GenerateRequest
 * writes them after the command. ProcessResponse validates the reply, then reads one status byte
 * per certificate in that same order.
 */
using System;
using System.IO;

using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Applies the uploaded certificate files (extension table 3): one timestamp (4 bytes,
    /// big-endian) each for root CA, client certificate and client key; 0 leaves that one
    /// unchanged. The bridge answers one status byte each (0 = applied or unchanged) and then
    /// restarts its server.
    /// </summary>
    internal class EnapiApplyCertificates : AbstractEnapiQueryObject
    {
        /// <summary>
        /// Its order must match the timestamps and the reply's status bytes, because reply byte i
        /// is reported under CERTIFICATE_TYPES[i].
        /// </summary>
        private static readonly EnapiCertificateType[] CERTIFICATE_TYPES = { EnapiCertificateType.RootCA, EnapiCertificateType.ClientCertificate, EnapiCertificateType.ClientKeyCertificate };

        private readonly UInt32[] timestamps;

        internal EnapiApplyCertificates(UInt32 rootCertificateTimestamp, UInt32 clientCertificateTimestamp, UInt32 clientKeyCertificateTimestamp)
        {
            this.timestamps = new[] { rootCertificateTimestamp, clientCertificateTimestamp, clientKeyCertificateTimestamp };
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // 12 is the payload size: three timestamps of 4 bytes each.
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_APPLY_CA_FILES, 12));
            foreach (var timestamp in this.timestamps)
                stream.Write(timestamp.UnsignedIntToBytes(true), 0, 4);
            return stream.ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 length;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_APPLY_CA_FILES_RESP), out index, out length);

            // A reply shorter than three bytes fails as a whole, so the loop below reads only
            // within the reported data.
            if (length < CERTIFICATE_TYPES.Length)
                throw new EnapiOperationFailedException(this.RequestedCommand, Resources.Enapi.FailedApplyingOneOrMoreCertificateFiles);

            for (int i = 0; i < CERTIFICATE_TYPES.Length; i++)
            {
                // Stops at the first nonzero status; for example, reply bytes 00 05 00 fail with
                // the client certificate's description.
                if (dataBytes[index + i] != 0)
                    throw new EnapiOperationFailedException(this.RequestedCommand, String.Format(Resources.Enapi.FailedToApplyCertificate, CERTIFICATE_TYPES[i].GetDescriptionFromEnumValue()));
            }

            return headerDataLength;
        }
    }
}
