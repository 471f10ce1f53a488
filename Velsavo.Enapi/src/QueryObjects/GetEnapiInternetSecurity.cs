using System;
using System.IO;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the internet security: [TLS] and, on firmware that has them, [auth mode] [SNI]. It is
    /// the TLS command (GetEnapiTls) with the further bytes.
    /// </summary>
    internal class GetEnapiInternetSecurity : AbstractEnapiQueryObject
    {
        public EnapiInternetSecurity InternetSecurity { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_GET_TLS)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 length;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_GET_TLS), out index, out length, 1);

            this.InternetSecurity = new EnapiInternetSecurity()
            {
                Tls = (EnapiTls)dataBytes[index],
                Authmode = length >= 2 ? (EnapiAuthmode)dataBytes[index + 1] : (EnapiAuthmode?)null,
                SNI = length >= 3 ? dataBytes[index + 2] != 0 : (Boolean?)null
            };

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes the internet security; auth mode and SNI are sent only when given (an SNI without
    /// an auth mode goes with auth mode None).
    /// </summary>
    internal class SetEnapiInternetSecurity : GetEnapiInternetSecurity
    {
        internal SetEnapiInternetSecurity(EnapiInternetSecurity internetSecurity)
        {
            this.InternetSecurity = internetSecurity;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            var valueBytes = new MemoryStream();
            valueBytes.WriteByte((Byte)this.InternetSecurity.Tls);
            if (this.InternetSecurity.Authmode.HasValue || this.InternetSecurity.SNI.HasValue)
                valueBytes.WriteByte((Byte)(this.InternetSecurity.Authmode ?? EnapiAuthmode.None));
            if (this.InternetSecurity.SNI.HasValue)
                valueBytes.WriteByte(Convert.ToByte(this.InternetSecurity.SNI.Value));

            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_TLS, Convert.ToUInt32(valueBytes.Length)));
            valueBytes.WriteTo(stream);
            return stream.ToArray();
        }
    }
}
