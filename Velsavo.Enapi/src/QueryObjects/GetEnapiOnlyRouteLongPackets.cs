using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the only-route-longest-packets flag (one byte). Whether a repeater routes only the longest of the packets a meter sends.
    /// </summary>
    internal class GetEnapiOnlyRouteLongPackets : AbstractEnapiQueryObject
    {
        #region Properties
        public bool OnlyRouteLongestPackets { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_ONLY_ROUTE_LONGEST_PACKETS, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_ONLY_ROUTE_LONGEST_PACKETS), out var payloadOffset, 1);
            OnlyRouteLongestPackets = Convert.ToBoolean(dataBytes[payloadOffset]);
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the only-route-longest-packets flag; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiOnlyRouteLongPackets : GetEnapiOnlyRouteLongPackets
    {
        internal SetEnapiOnlyRouteLongPackets(bool onlyRouteLongestPackets) => OnlyRouteLongestPackets = onlyRouteLongestPackets;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_ONLY_ROUTE_LONGEST_PACKETS, 1));
            stream.WriteByte(Convert.ToByte(OnlyRouteLongestPackets));
            return stream.ToArray();
        }
    }
}
