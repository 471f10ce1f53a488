using log4net;
using Velsavo.Enapi.Models;
using Velsavo.Mbus;
using System.IO;
using static Velsavo.Enapi.Resources.Enapi;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads one entry of the accepted-repeater list, addressed by Index. The reply payload is the
    /// index byte followed by a 4-byte identification number.
    /// </summary>
    internal class GetEnapiAcceptedRepeater : AbstractEnapiQueryIndexedObject
    {
        #region Private vatiables
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="index">Index.</param>
        internal GetEnapiAcceptedRepeater(byte index) : base(index) { }
        #endregion
        #region Properties
        /// <summary>
        /// Gets repeater identification number.
        /// </summary>
        /// <value>The repeater identification number.</value>
        public string RepeaterId { get; protected set; }
        #endregion
        #region Internal methods
        /// <summary>
        /// Generates the request.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="version">ENAPI version.</param>
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            // The request payload is only the index byte, matching the declared length of 1.
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_REPEATERS, 1));
            stream.WriteByte(Index);
            return stream.ToArray();
        }
        /// <summary>
        /// Processes the response.
        /// </summary>
        /// <returns>The response.</returns>
        /// <param name="version">ENAPI version.</param>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataBytesOffset">Data bytes offset.</param>
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            // Five bytes are required: one for the echoed index, which the base class compares
            // with Index, and four for the identification number.
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_REPEATERS, 0), out var payloadOffset, 5);
            // Skips the echoed index byte.
            RepeaterId = MbusHelper.BytesToIdentificationNumber(dataBytes, payloadOffset + 1, 4);
            return processedPacketLength;
        }
        #endregion
    }
}
