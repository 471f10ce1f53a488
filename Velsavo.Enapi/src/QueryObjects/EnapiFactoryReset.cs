using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Restores the device's factory settings; the device confirms with the same command.
    /// </summary>
    internal class EnapiFactoryReset : AbstractEnapiQueryObject
    {
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_FACTORY_RESET)).ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            return ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_FACTORY_RESET));
        }
    }
}
