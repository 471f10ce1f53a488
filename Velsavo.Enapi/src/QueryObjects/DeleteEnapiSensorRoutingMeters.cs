using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Deletes manual meters (at most MAX_NBR_OF_METERS per query), matched by index or by
    /// manufacturer code and identification number; the response lists the meters deleted.
    /// </summary>
    internal class DeleteEnapiSensorRoutingMeters : GetEnapiSensorRoutingMeters
    {
        public EnapiSensorRoutingMeter[] Meters { get; protected set; }

        internal DeleteEnapiSensorRoutingMeters(EnapiSensorRoutingMeter[] meters) => Meters = meters;

        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateMetersRequest(EnapiBaseCommand.ENAPI_DELETE_SENSOR_ROUTING_METERS, version, Meters);
    }
}
