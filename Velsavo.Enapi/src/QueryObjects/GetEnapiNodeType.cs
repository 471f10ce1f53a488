using System;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the node type, the M-Bus device type the pulse meter reports itself as (one byte).
    /// </summary>
    internal class GetEnapiNodeType : AbstractEnapiQueryObject
    {
        public MbusDeviceType NodeType { get; protected set; }

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            return GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_NODE_TYPE)).ToArray();
        }

        internal override uint ProcessResponse(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset)
        {
            var processedPacketLength = ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_NODE_TYPE), out var payloadOffset, 1);
            NodeType = (MbusDeviceType)dataBytes[payloadOffset];
            return processedPacketLength;
        }
    }
}
