using Velsavo.Enapi.Models;
using Velsavo.Mbus;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the identification number (4 bytes, BCD little-endian) of the repeater a repeater sends
    /// its packets to; FFFFFFFF when none is set.
    /// </summary>
    internal class GetEnapiNextHopRepeater : AbstractEnapiQueryObject
    {
        #region Properties
        public string NextHopRepeaterId { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_NEXT_HOP_REPEATER, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_NEXT_HOP_REPEATER), out var payloadOffset, 4);
            NextHopRepeaterId = MbusHelper.BytesToIdentificationNumber(dataBytes, payloadOffset, 4);
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the next hop repeater; the device answers with the get command and the id it keeps.
    /// </summary>
    internal class SetEnapiNextHopRepeater : GetEnapiNextHopRepeater
    {
        internal SetEnapiNextHopRepeater(string nextHopRepeaterId) => NextHopRepeaterId = nextHopRepeaterId;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_NEXT_HOP_REPEATER, 4));
            var idBytes = MbusHelper.IdentificationNumberToBytes(NextHopRepeaterId);
            stream.Write(idBytes, 0, idBytes.Length);
            return stream.ToArray();
        }
    }
}
