using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes the extension card read interval; the reply is parsed as for the Get.
    /// </summary>
    internal class SetEnapiExtensionCardReadInterval : GetEnapiExtensionCardReadInterval
    {
        internal SetEnapiExtensionCardReadInterval(uint readInterval) => ReadInterval = readInterval;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_EXTENSION_CARD_READ_INTERVAL, 4));
            stream.Write(ReadInterval.UnsignedIntToBytes(true), 0, 4);
            return stream.ToArray();
        }
    }
}
