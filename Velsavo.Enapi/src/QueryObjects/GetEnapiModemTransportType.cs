/*
 * Reads and writes the modem transport type as one byte. The set subclass overrides only request
 * building. Its reply passes through the inherited parser, so ModemTransportType ends up holding
 * the type the device reports after the write.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the modem transport type from one byte.
    /// </summary>
    internal class GetEnapiModemTransportType : AbstractEnapiQueryObject
    {
        public EnapiModemTransportType ModemTransportType { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_TRANSPORT_TYPE)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_TRANSPORT_TYPE), out index, 1);

            // The byte is cast unchecked; an unknown value stays as a bare number instead of
            // failing.
            this.ModemTransportType = (EnapiModemTransportType)dataBytes[index];

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes the modem transport type; the reply is the setting read back.
    /// </summary>
    internal class SetEnapiModemTransportType : GetEnapiModemTransportType
    {
        internal SetEnapiModemTransportType(EnapiModemTransportType value)
        {
            this.ModemTransportType = value;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // The header declares a one-byte payload, which the single WriteByte below fills.
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MODEM_TRANSPORT_TYPE, 1));
            stream.WriteByte((Byte)this.ModemTransportType);
            return stream.ToArray();
        }
    }
}
