using System;
using System.IO;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the time the modem keeps its configuration window open, in seconds; 0 closes it (2 bytes, big-endian).
    /// </summary>
    internal class GetEnapiModemConfigUptime : AbstractEnapiQueryObject
    {
        public UInt16 ModemConfigUptime { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_CONFIG_UPTIME)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_CONFIG_UPTIME), out index, 2);

            this.ModemConfigUptime = dataBytes.BytesToUnsignedShort(index, true);

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes the time the modem keeps its configuration window open, in seconds; 0 closes it; the reply is the value the device holds afterwards.
    /// </summary>
    internal class SetEnapiModemConfigUptime : GetEnapiModemConfigUptime
    {
        internal SetEnapiModemConfigUptime(UInt16 value)
        {
            this.ModemConfigUptime = value;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MODEM_CONFIG_UPTIME, 2));
            stream.Write(this.ModemConfigUptime.UnsignedShortToBytes(true), 0, 2);
            return stream.ToArray();
        }
    }
}
