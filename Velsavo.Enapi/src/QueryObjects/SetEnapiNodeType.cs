using System;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes the node type; the reply is parsed as for the Get.
    /// </summary>
    internal class SetEnapiNodeType : GetEnapiNodeType
    {
        internal SetEnapiNodeType(MbusDeviceType nodeType) => NodeType = nodeType;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_NODE_TYPE, 1));
            stream.WriteByte((byte)NodeType);
            return stream.ToArray();
        }
    }
}
