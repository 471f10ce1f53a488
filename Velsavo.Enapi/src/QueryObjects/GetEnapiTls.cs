/*
 * Builds an ENAPI_GET_TLS request and parses the device's reply into the Tls property; neither
 * method uses its EnapiVersion argument.
 */
using System;
using System.Linq;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    class GetEnapiTls : AbstractEnapiQueryObject
    {
        public EnapiTls Tls { get; protected set; }

        internal override byte[] GenerateRequest(EnapiVersion version) =>
            GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_GET_TLS, 0)).ToArray();

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            uint offset;
            // The offset set by ValidateResponseData points at the single TLS byte read on the
            // next line.
            var bytesUsed = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_GET_TLS), out offset, (uint)1);
            var value = Convert.ToByte(dataBytes[offset]);
            // Byte values that are not EnapiTls members throw instead of becoming an undefined
            // enum value.
            if (!EnumHelper.IsValidMember<EnapiTls>(value))
                throw new Exception($"Invalid TLS value {value}!");

            Tls = (EnapiTls)value;

            return bytesUsed;
        }

    }
}
