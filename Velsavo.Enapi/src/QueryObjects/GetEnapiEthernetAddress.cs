using System;
using System.IO;
using System.Text;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads one address of the Ethernet settings (extension table 2) as text, NUL-terminated:
    /// IP address, network mask, standard gateway, DNS server or MAC address, by the get command
    /// given.
    /// </summary>
    internal class GetEnapiEthernetAddress : AbstractEnapiQueryObject
    {
        protected readonly EnapiExtentionTable2Command getCommand;

        public String Address { get; protected set; }

        internal GetEnapiEthernetAddress(EnapiExtentionTable2Command getCommand)
        {
            this.getCommand = getCommand;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(this.getCommand)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 length;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(this.getCommand), out index, out length);

            this.Address = Encoding.ASCII.GetString(dataBytes, (Int32)index, (Int32)length).Split('\0')[0];

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes one address of the Ethernet settings; the device answers with the get command and
    /// the address it holds. It takes effect with ApplyEthernetSettings.
    /// </summary>
    internal class SetEnapiEthernetAddress : GetEnapiEthernetAddress
    {
        private readonly EnapiExtentionTable2Command setCommand;

        internal SetEnapiEthernetAddress(EnapiExtentionTable2Command setCommand, EnapiExtentionTable2Command getCommand, String address) : base(getCommand)
        {
            this.setCommand = setCommand;
            this.Address = address;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            var valueBytes = Encoding.ASCII.GetBytes((this.Address?.Trim() ?? String.Empty) + (Char)0x00);
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(this.setCommand, Convert.ToUInt32(valueBytes.Length)));
            stream.Write(valueBytes, 0, valueBytes.Length);
            return stream.ToArray();
        }
    }
}
