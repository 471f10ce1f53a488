using Velsavo.Enapi.Models;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Enapi get antenna gain.
    /// </summary>
    internal class GetEnapiAntennaGain : AbstractEnapiQueryObject
    {
        #region Properties
        /// <summary>
        /// Gets antenna gain in dBi.
        /// </summary>
        /// <value>The antenna gain.</value>
        public byte AntennaGain { get; protected set; }
        #endregion
        #region Internal methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_ANTENNA_GAIN, 0)).ToArray();
        /// <summary>
        /// Processes the response.
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="version">ENAPI version.</param>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // The request has no payload. The reply needs at least one byte, an unsigned gain from
            // 0 to 255 dBi; extra bytes are ignored.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_ANTENNA_GAIN, 0), out var payloadOffset, 1);
            AntennaGain = dataBytes[payloadOffset];
            return processedPacketLength;
        }
        #endregion
    }
}
