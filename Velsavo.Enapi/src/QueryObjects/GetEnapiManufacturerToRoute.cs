/*
 * Builds the indexed get/set pair for one manufacturer-to-route slot. The get request carries only
 * the slot index byte. The set request carries the whole slot as ToBytes writes it for the
 * firmware version. Both parse the reply alike: the payload, its length and the version go to
 * EnapiManufacturerToRoute.CreateFromBytes. ManufacturerToRoute therefore ends up holding what the
 * device returned, not what was sent.
 */
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets one manufacturer-to-route slot with its optional device type, version and filter
    /// suppression (EnapiManufacturerToRoute.CreateFromBytes); the reply echoes the index first.
    /// </summary>
    internal class GetEnapiManufacturerToRoute : AbstractEnapiQueryIndexedObject
    {
        #region Constructor
        internal GetEnapiManufacturerToRoute(byte index) : base(index) { }
        #endregion
        #region Properties
        public EnapiManufacturerToRoute ManufacturerToRoute { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MANUFACTURES_TO_ROUTE, 1));
            stream.WriteByte(Index);
            return stream.ToArray();
        }
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // The payload length is passed on with the version because optional fields may follow
            // the fixed bytes.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MANUFACTURES_TO_ROUTE), out var payloadOffset, out var payloadLength, 3);
            ManufacturerToRoute = EnapiManufacturerToRoute.CreateFromBytes(version, dataBytes, payloadOffset, payloadLength);
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets one manufacturer-to-route slot (EnapiManufacturerToRoute.ToBytes); the device answers
    /// like the get.
    /// </summary>
    internal class SetEnapiManufacturerToRoute : GetEnapiManufacturerToRoute
    {
        /// <summary>
        /// The base index is taken from the slot itself, so Index and the slot cannot disagree. A
        /// null slot throws here, before any request is built.
        /// </summary>
        internal SetEnapiManufacturerToRoute(EnapiManufacturerToRoute manufacturerToRoute) : base(manufacturerToRoute.Index) => ManufacturerToRoute = manufacturerToRoute;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var payload = ManufacturerToRoute.ToBytes(version);
            // The header length follows the serialized slot, whose size can vary with the version.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MANUFACTURES_TO_ROUTE, (uint)payload.Length));
            stream.Write(payload, 0, payload.Length);
            return stream.ToArray();
        }
    }
}
