/*
 * Builds a bridge firmware upgrade request and checks the device's answer. GenerateRequest writes
 * the hardware model byte, the hardware version byte and the two-byte firmware version from the
 * parameters, followed by the trimmed firmware URL as NUL-terminated UTF-8. ProcessResponse
 * accepts only an upgrade-started reply; a version reply or any other command ends in an
 * exception.
 */
using System;
using System.IO;
using System.Text;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    internal class EnapiUpgradeBridge : AbstractEnapiQueryObject
    {
        private EnapiMcuUpgradeParams parameters;

        public EnapiUpgradeBridge(EnapiMcuUpgradeParams parameters)
        {
            this.parameters = parameters;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // The URL is sent NUL-terminated, so the terminator is encoded and counted with it.
            string url = this.parameters.FirmwareUrl.Trim() + "\0";
            Byte[] urlBytes = Encoding.UTF8.GetBytes(url);

            // The length counts encoded bytes, not characters, plus 4 for the model, version and
            // two-byte firmware version fields; a 10-character ASCII URL gives 11 bytes with the
            // NUL and a length of 15.
            UInt32 cmdLength = Convert.ToUInt32(urlBytes.Length) + 4;

            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_UPGRADE_BRIDGE, cmdLength));

            stream.WriteByte(parameters.HardwareModel);
            stream.WriteByte(parameters.HardwareVersion);
            stream.Write(parameters.FirmwareVersion.UnsignedShortToBytes(true), 0, 2);

            stream.Write(urlBytes, 0, urlBytes.Length);

            return stream.ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            UInt32 dataIndex;
            UInt32 dataLength;
            UInt32 headerLength = this.ValidateResponseData
            (
                dataBytes, dataBytesOffset,
                out Enapi.Models.EnapiCommand responseCommand, out dataIndex, out dataLength
            );

            EnapiBaseCommand? enapiBaseCommand = responseCommand.TryGetCommandByteAsEnum<EnapiBaseCommand>();
            if (!enapiBaseCommand.HasValue)
                throw new Exception($"Invalid UPGRADE_BRIDGE response command: {responseCommand}");

            switch (enapiBaseCommand)
            {
                case EnapiBaseCommand.ENAPI_UPGRADE_BRIDGE_STARTED:
                    // Success, do nothing.
                    break;

                // The device reports its installed version instead of starting; the payload is
                // parsed in short form only to build the error message.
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
