using System;
using System.Text;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the version text of the bridge modem (NUL-terminated UTF-8).
    /// </summary>
    internal class GetEnapiModemVersion : AbstractEnapiQueryObject
    {
        public String ModemVersion { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_VERSION)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 length;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_VERSION), out index, out length);

            // The text ends at the first NUL, or at the end of the payload.
            this.ModemVersion = Encoding.UTF8.GetString(dataBytes, (Int32)index, (Int32)length).Split('\0')[0];

            return headerDataLength;
        }
    }
}
