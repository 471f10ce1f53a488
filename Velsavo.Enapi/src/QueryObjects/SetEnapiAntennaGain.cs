using Velsavo.Enapi.Models;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Enapi set antenna gain.
    /// </summary>
    internal class SetEnapiAntennaGain : GetEnapiAntennaGain
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="antennaGain">Antenna gain.</param>
        internal SetEnapiAntennaGain(byte antennaGain)
        {
            // Inherits response parsing. The reply must be a plain antenna-gain packet, and
            // AntennaGain is overwritten with the device's value.
            AntennaGain = antennaGain;
        }
        #endregion
        #region Internal methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            // One payload byte carries the gain, matching the declared length of 1.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_ANTENNA_GAIN, 1));
            stream.WriteByte(AntennaGain);
            return stream.ToArray();
        }
        #endregion
    }
}
