/*
 * Reads and writes the Ethernet DHCP flag. SetEnapiDhcp replaces only the request, sending a
 * single 0 or 1 byte, and reuses the get class's ProcessResponse. Its reply must therefore carry
 * the get command, and processing it overwrites Enabled with the device's value.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads whether the Ethernet interface takes its addresses by DHCP (one byte, extension
    /// table 2).
    /// </summary>
    internal class GetEnapiDhcp : AbstractEnapiQueryObject
    {
        public Boolean Enabled { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable2Command.ENAPI_GET_DHCP)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiExtentionTable2Command.ENAPI_GET_DHCP), out index, 1);

            // Any nonzero byte counts as enabled, so 0x02 reads as true even though the set
            // request only writes 0 or 1.
            this.Enabled = dataBytes[index] != 0;

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes the DHCP setting; it takes effect with ApplyEthernetSettings.
    /// </summary>
    internal class SetEnapiDhcp : GetEnapiDhcp
    {
        internal SetEnapiDhcp(Boolean enabled)
        {
            this.Enabled = enabled;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // The payload length 1 here must match the single byte written next.
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable2Command.ENAPI_SET_DHCP, 1));
            stream.WriteByte(Convert.ToByte(this.Enabled));
            return stream.ToArray();
        }
    }
}
