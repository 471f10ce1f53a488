/*
 * Writes one accepted-repeater slot: the index byte, then the repeater id bytes produced by
 * MbusHelper. Response parsing comes from GetEnapiAcceptedRepeater. So the reply must be
 * ENAPI_REPEATERS echoing the same index with at least 5 payload bytes. RepeaterId is then
 * overwritten with the id read back from payload bytes 1 to 4.
 */
using log4net;
using Velsavo.Enapi.Models;
using Velsavo.Mbus;
using System.IO;
using static Velsavo.Enapi.Resources.Enapi;

namespace Velsavo.Enapi.QueryObjects
{
    internal class SetEnapiAcceptedRepeater : GetEnapiAcceptedRepeater
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="repeaterId">Repeater identification number.</param>
        internal SetEnapiAcceptedRepeater(byte index, string repeaterId) : base(index) => RepeaterId = repeaterId;
        #region Internal methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            // The header declares 5 payload bytes: one index byte plus four id bytes. The actual
            // count written comes from repeaterIdBytes.Length.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_REPEATERS, 5));
            stream.WriteByte(Index);
            var repeaterIdBytes = MbusHelper.IdentificationNumberToBytes(RepeaterId);
            stream.Write(repeaterIdBytes, 0, repeaterIdBytes.Length);
            return stream.ToArray();
        }
        #endregion
    }
}
