/*
 * Builds a bridge modem firmware upgrade request and checks the reply. The request payload is only
 * the trimmed firmware URL as NUL-terminated UTF-8. ProcessResponse takes whatever command the
 * device returned, accepts the modem-upgrade-started reply, and turns a version reply or any other
 * command into an exception.
 */
using System;
using System.IO;
using System.Text;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    internal class EnapiUpgradeBridgeModem : AbstractEnapiQueryObject
    {
        private string firmwareUrl;

        public EnapiUpgradeBridgeModem(string firmwareUrl)
        {
            this.firmwareUrl = firmwareUrl;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            string url = this.firmwareUrl.Trim() + "\0";
            Byte[] urlBytes = Encoding.UTF8.GetBytes(url);

            // No header fields precede the URL here, so the length is just the encoded byte count
            // including the NUL; a 10-character ASCII URL gives 11.
            UInt32 cmdLength = Convert.ToUInt32(urlBytes.Length);

            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_UPGRADE_BRIDGE_MODEM, cmdLength));

            stream.Write(urlBytes, 0, urlBytes.Length);

            return stream.ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            UInt32 dataIndex;
            UInt32 dataLength;
            // This overload hands back the received command instead of checking it against one
            // expected command, so the switch below decides what is acceptable.
            UInt32 headerLength = this.ValidateResponseData
            (
                dataBytes, dataBytesOffset,
                out Enapi.Models.EnapiCommand responseCommand, out dataIndex, out dataLength
            );

            EnapiBaseCommand? enapiBaseCommand = responseCommand.TryGetCommandByteAsEnum<EnapiBaseCommand>();
            if (!enapiBaseCommand.HasValue)
                throw new Exception($"Invalid UPGRADE_MODEM response command: {responseCommand}");

            switch (enapiBaseCommand)
            {
                case EnapiBaseCommand.ENAPI_UPGRADE_BRIDGE_MODEM_STARTED:
                    // Success, do nothing.
                    break;

                case EnapiBaseCommand.ENAPI_VERSION:
                    // Version identical to the one currently installed.
                    EnapiVersion installedVersion = new EnapiVersion(false, dataBytes, dataIndex);
                    throw new Exception($"Version {installedVersion} is already installed");

                default:
                    throw new Exception($"Unexpected response: {enapiBaseCommand}");
            }

            // The response does not contain any more data, return.
            return headerLength;
        }
    }
}
