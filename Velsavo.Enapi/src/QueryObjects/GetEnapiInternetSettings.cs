/*
 * Builds and parses the internet-settings command pair. The get request carries no payload, and
 * its reply payload is decoded as UTF-8 and split on NUL into APN and NTP server. The set subclass
 * sends both texts NUL-terminated and keeps the inherited parser, so after its reply
 * InternetSettings holds what the device reports.
 */
using System;
using System.IO;
using System.Text;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the internet settings: APN and NTP server, each ended by a NUL (UTF-8).
    /// </summary>
    internal class GetEnapiInternetSettings : AbstractEnapiQueryObject
    {
        public EnapiInternetSettings InternetSettings { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_INTERNET_SETTINGS)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 length;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_INTERNET_SETTINGS), out index, out length);

            // A payload "apn\0ntp\0" splits into three parts, the last one empty. "apn\0" gives
            // ["apn", ""] and passes with an empty NTP. A payload with no NUL at all gives one
            // part and is rejected.
            var values = Encoding.UTF8.GetString(dataBytes, (Int32)index, (Int32)length).Split('\0');
            if (values.Length < 2)
                throw new Exception(Resources.Enapi.MissingOrInvalidInternetSettingsResponseData);

            // Any text after the second NUL is ignored.
            this.InternetSettings = new EnapiInternetSettings() { APN = values[0], NTP = values[1] };

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes the APN and NTP server; null is sent as an empty text.
    /// </summary>
    internal class SetEnapiInternetSettings : GetEnapiInternetSettings
    {
        internal SetEnapiInternetSettings(EnapiInternetSettings internetSettings)
        {
            this.InternetSettings = internetSettings;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // With APN "web" and a null NTP, this encodes "web\0\0", which is five bytes. The
            // header length below is taken from the encoded bytes, so multi-byte characters are
            // counted.
            var valueBytes = Encoding.UTF8.GetBytes((this.InternetSettings.APN ?? String.Empty) + (Char)0x00 + (this.InternetSettings.NTP ?? String.Empty) + (Char)0x00);
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_INTERNET_SETTINGS, Convert.ToUInt32(valueBytes.Length)));
            stream.Write(valueBytes, 0, valueBytes.Length);
            return stream.ToArray();
        }
    }
}
