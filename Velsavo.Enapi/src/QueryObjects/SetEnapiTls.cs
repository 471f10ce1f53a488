/*
 * Sends ENAPI_SET_TLS with the chosen Tls as one byte; reply parsing is inherited, so replies are
 * validated as ENAPI_GET_TLS and overwrite Tls.
 */
using System;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    class SetEnapiTls : GetEnapiTls
    {
        internal SetEnapiTls(EnapiTls tls)
        {
            Tls = tls;
        }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_TLS, 1));
            stream.WriteByte(Convert.ToByte(Tls));
            return stream.ToArray();
        }

    }
}
