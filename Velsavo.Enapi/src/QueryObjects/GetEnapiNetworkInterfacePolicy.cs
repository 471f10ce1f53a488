/*
 * Reads and writes the one-byte network interface policy. The get class sends a bare command and
 * casts the reply byte to EnapiNetworkInterfacePolicy. The set class writes that byte after a
 * header declaring one payload byte. Its inherited ProcessResponse checks for the get command and
 * overwrites the property with the device's value.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the network interface policy from one byte.
    /// </summary>
    internal class GetEnapiNetworkInterfacePolicy : AbstractEnapiQueryObject
    {
        public EnapiNetworkInterfacePolicy NetworkInterfacePolicy { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_NETWORK_INTERFACE_POLICY)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_NETWORK_INTERFACE_POLICY), out index, 1);

            // The cast is unchecked, so a byte outside the enum's named values is kept as that
            // number, not rejected.
            this.NetworkInterfacePolicy = (EnapiNetworkInterfacePolicy)dataBytes[index];

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes the network interface policy; the reply is the setting read back.
    /// </summary>
    internal class SetEnapiNetworkInterfacePolicy : GetEnapiNetworkInterfacePolicy
    {
        internal SetEnapiNetworkInterfacePolicy(EnapiNetworkInterfacePolicy value)
        {
            this.NetworkInterfacePolicy = value;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_NETWORK_INTERFACE_POLICY, 1));
            // The byte must follow the header, whose payload length of 1 was fixed when the stream
            // was created.
            stream.WriteByte((Byte)this.NetworkInterfacePolicy);
            return stream.ToArray();
        }
    }
}
