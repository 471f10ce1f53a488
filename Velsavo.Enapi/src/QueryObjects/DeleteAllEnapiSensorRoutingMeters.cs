using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Deletes all manual meters; the response holds no meters.
    /// </summary>
    internal class DeleteAllEnapiSensorRoutingMeters : GetEnapiSensorRoutingMeters
    {
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_DELETE_ALL_SENSOR_ROUTING_METERS)).ToArray();
        }
    }
}
