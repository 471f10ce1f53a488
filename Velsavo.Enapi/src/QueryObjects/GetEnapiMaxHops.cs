using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Gets the maximum hops (one byte). Maximum number of repeater hops a routed packet may take.
    /// </summary>
    internal class GetEnapiMaxHops : AbstractEnapiQueryObject
    {
        #region Properties
        public byte MaxHops { get; protected set; }
        #endregion
        #region Internal methods
        internal override byte[] GenerateRequest(EnapiVersion version) => GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MAX_HOPS, 0)).ToArray();
        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MAX_HOPS), out var payloadOffset, 1);
            MaxHops = dataBytes[payloadOffset];
            return processedPacketLength;
        }
        #endregion
    }

    /// <summary>
    /// Sets the maximum hops; the device answers with the get command and the value it keeps.
    /// </summary>
    internal class SetEnapiMaxHops : GetEnapiMaxHops
    {
        internal SetEnapiMaxHops(byte maxHops) => MaxHops = maxHops;
        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MAX_HOPS, 1));
            stream.WriteByte(MaxHops);
            return stream.ToArray();
        }
    }
}
