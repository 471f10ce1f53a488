/*
 * Reads the one-byte network interface type by sending a bare ENAPI_NETWORK_INTERFACE_TYPE request
 * and casting the first payload byte to EnapiNetworkInterfaceType. The returned header length
 * tells the caller how far the packet reached.
 */
using System;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the network interface type the device has besides the modem from one byte.
    /// </summary>
    internal class GetEnapiNetworkInterfaceType : AbstractEnapiQueryObject
    {
        public EnapiNetworkInterfaceType NetworkInterfaceType { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_NETWORK_INTERFACE_TYPE)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_NETWORK_INTERFACE_TYPE), out index, 1);

            // The cast keeps an unnamed byte value as a number rather than failing.
            this.NetworkInterfaceType = (EnapiNetworkInterfaceType)dataBytes[index];

            return headerDataLength;
        }
    }
}
