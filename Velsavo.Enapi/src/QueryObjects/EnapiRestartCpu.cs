using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Restarts the device. The device restarts at once and usually sends no reply; a reply, if
    /// any, is the same command.
    /// </summary>
    internal class EnapiRestartCpu : AbstractEnapiQueryObject
    {
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_RESTART_CPU)).ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            return ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_RESTART_CPU));
        }
    }
}
