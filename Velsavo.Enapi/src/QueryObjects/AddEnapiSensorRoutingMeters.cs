using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Adds manual meters (at most MAX_NBR_OF_METERS per query); the response lists the meters
    /// added, with the index each was given.
    /// </summary>
    internal class AddEnapiSensorRoutingMeters : GetEnapiSensorRoutingMeters
    {
        public EnapiSensorRoutingMeter[] Meters { get; protected set; }

        internal AddEnapiSensorRoutingMeters(EnapiSensorRoutingMeter[] meters) => Meters = meters;

        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateMetersRequest(EnapiBaseCommand.ENAPI_ADD_SENSOR_ROUTING_METERS, version, Meters);
    }
}
