/*
 * Reads and writes the modem antenna setting as a single byte. The set subclass replaces only the
 * request and inherits the parser. Its reply is read as a get reply, so after it ModemAntenna
 * holds the value the device reports rather than the one passed in.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the modem antenna setting from one byte.
    /// </summary>
    internal class GetEnapiModemAntenna : AbstractEnapiQueryObject
    {
        public EnapiModemAntenna ModemAntenna { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_ANTENNA)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_ANTENNA), out index, 1);

            // The byte is cast without a range check, so a value with no enum member is kept as a
            // bare number.
            this.ModemAntenna = (EnapiModemAntenna)dataBytes[index];

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes the modem antenna setting; the reply is the setting read back.
    /// </summary>
    internal class SetEnapiModemAntenna : GetEnapiModemAntenna
    {
        internal SetEnapiModemAntenna(EnapiModemAntenna value)
        {
            this.ModemAntenna = value;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            // The header announces one payload byte, matching the single byte written next.
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MODEM_ANTENNA, 1));
            stream.WriteByte((Byte)this.ModemAntenna);
            return stream.ToArray();
        }
    }
}
