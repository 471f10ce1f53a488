/*
 * Builds the request for reading or writing the modem upload schedule and parses the reply into an
 * EnapiModemUploadTime. Both classes share ProcessResponse, which validates against the get
 * command. After a write, that reply replaces ModemUploadTime with the schedule the device
 * returns. The set class only swaps the request for one carrying the encoded schedule.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the modem upload schedule (see EnapiModemUploadTime for its layout).
    /// </summary>
    internal class GetEnapiModemUploadTime : AbstractEnapiQueryObject
    {
        public EnapiModemUploadTime ModemUploadTime { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_UPLOAD_TIME)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 length;
            // headerDataLength is how much of the buffer this packet took and is returned to the
            // caller. index and length locate the payload that CreateFromBytes decodes.
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_UPLOAD_TIME), out index, out length, 5);

            this.ModemUploadTime = EnapiModemUploadTime.CreateFromBytes(version, dataBytes, index, length);

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes the modem upload schedule; the reply is the schedule read back.
    /// </summary>
    internal class SetEnapiModemUploadTime : GetEnapiModemUploadTime
    {
        internal SetEnapiModemUploadTime(EnapiModemUploadTime modemUploadTime)
        {
            this.ModemUploadTime = modemUploadTime;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            var valueBytes = this.ModemUploadTime.ToBytes(version);
            // The header carries the payload byte count, taken from the encoded schedule so it
            // matches whatever ToBytes produced for this version.
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MODEM_UPLOAD_TIME, Convert.ToUInt32(valueBytes.Length)));
            stream.Write(valueBytes, 0, valueBytes.Length);
            return stream.ToArray();
        }
    }
}
