/*
 * Sends a 16-byte AES key, given as a hex string, under ENAPI_AES_KEY. Two replies are accepted.
 * ENAPI_AES_KEY carries a key, and AesKey is replaced by its 16 bytes as hex.
 * ENAPI_AES_KEY_CHANGED needs at least one payload byte, which is not read. Any other enum
 * command, or a command byte that is not an EnapiBaseCommand, throws.
 */
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using static Velsavo.Enapi.Resources.Enapi;

namespace Velsavo.Enapi.QueryObjects
{
    internal class SetEnapiAesKey : AbstractEnapiQueryObject
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="aesKey">Aes key.</param>
        internal SetEnapiAesKey(string aesKey)
        {
            AesKey = aesKey;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets AES key.
        /// </summary>
        /// <value>The AES key.</value>
        public string AesKey { get; protected set; }
        #endregion
        #region Internal methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            // The header fixes the payload at 16 bytes. The decoded key is checked against that
            // length below, before anything is written or returned.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_AES_KEY, 16));
            var keyBytes = ByteHelper.HexStringToBytes(AesKey);
            if (keyBytes is null || keyBytes.Length != 16)
                throw new Exception(InvalidEncryptionKeyLength);
            stream.Write(keyBytes, 0, keyBytes.Length);
            return stream.ToArray();
        }
        /// <summary>
        /// Processes the response.
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="version">ENAPI version.</param>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // This uses the command-only overload, so the base's expected-command match and its
            // encryption, autolock, password and factory-reset mapping do not run. Only the
            // null-command, not-supported and packet-length checks apply.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, out var command, out var payloadOffset, out var payloadLength);
            var commandByteEnum = command.TryGetCommandByteAsEnum<EnapiBaseCommand>();
            if (commandByteEnum.HasValue)
                switch (commandByteEnum.Value)
                {
                    case EnapiBaseCommand.ENAPI_AES_KEY:
                        if (payloadLength < 16)
                            throw new Exception("Insufficent AES key payload!");
                        var receivedAesKeyBytes = new byte[16];
                        Array.Copy(dataBytes, payloadOffset, receivedAesKeyBytes, 0, 16);
                        // After a key reply, AesKey holds the key the device reported rather than
                        // the one passed to the constructor.
                        AesKey = ByteHelper.ByteArrayToHexString(receivedAesKeyBytes, 0);
                        break;
                    case EnapiBaseCommand.ENAPI_AES_KEY_CHANGED:
                        if (payloadLength < 1)
                            throw new Exception("Insufficent payload!");
                        break;
                    default:
                        throw new Exception(string.Format("Unexpected AES KEY response command: {0}", commandByteEnum));
                }
            else
                throw new Exception(string.Format("Invalid AES KEY response command: {0}", command));
            return processedPacketLength;
        }
        #endregion
    }
}
