using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads a page of the manual meters (sensor routing table) from StartIndex (2 bytes,
    /// big-endian) on. The reply, ENAPI_SENSOR_ROUTING_TABLE_RESPONSE, is a count byte followed by
    /// that many meter entries of equal size (see EnapiSensorRoutingMeter.CreateFromBytes); the last
    /// entry of a page is a marker, INDEX_MORE when more meters follow, else INDEX_UNUSED.
    /// </summary>
    internal class GetEnapiSensorRoutingMeters : AbstractEnapiQueryObject
    {
        /// <summary>
        /// Most meters sent or answered in one query object, so that it fits in a radio packet.
        /// </summary>
        public const int MAX_NBR_OF_METERS = 8;

        public ushort StartIndex { get; protected set; }

        /// <summary>
        /// The meters listed in the response.
        /// </summary>
        public EnapiSensorRoutingMeter[] ResponseMeters { get; protected set; }

        internal GetEnapiSensorRoutingMeters(ushort startIndex) => StartIndex = startIndex;

        protected GetEnapiSensorRoutingMeters() { }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SENSOR_ROUTING_TABLE, 2));
            stream.Write(StartIndex.UnsignedShortToBytes(true), 0, 2);
            return stream.ToArray();
        }

        /// <summary>
        /// A request of the given command carrying a count byte and the first MAX_NBR_OF_METERS
        /// meters; the rest are left for a following query.
        /// </summary>
        protected byte[] GenerateMetersRequest(EnapiBaseCommand command, EnapiVersion version, EnapiSensorRoutingMeter[] meters)
        {
            var sentMeters = (meters ?? new EnapiSensorRoutingMeter[0]).Take(MAX_NBR_OF_METERS).ToArray();
            var payload = new MemoryStream();
            payload.WriteByte(Convert.ToByte(sentMeters.Length));
            foreach (var meter in sentMeters)
            {
                var meterBytes = meter.ToBytes(version);
                payload.Write(meterBytes, 0, meterBytes.Length);
            }
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(command, Convert.ToUInt32(payload.Length)));
            payload.WriteTo(stream);
            return stream.ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_SENSOR_ROUTING_TABLE_RESPONSE), out var payloadOffset, out var payloadLength, 1);
            var nbrOfMeters = dataBytes[payloadOffset];
            var meters = new List<EnapiSensorRoutingMeter>();
            if (nbrOfMeters > 0)
            {
                var meterLength = (payloadLength - 1) / nbrOfMeters;
                for (uint i = 0; i < nbrOfMeters; i++)
                {
                    var meter = EnapiSensorRoutingMeter.CreateFromBytes(version, dataBytes, payloadOffset + 1 + i * meterLength, meterLength);
                    if (meter != null)
                    {
                        meters.Add(meter);
                    }
                }
            }
            ResponseMeters = meters.ToArray();
            return processedPacketLength;
        }
    }
}
