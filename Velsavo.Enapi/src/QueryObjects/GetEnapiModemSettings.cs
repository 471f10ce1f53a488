/*
 * Reads the modem GPRS flags: the first payload byte is GPRS enabled, and a second byte, when
 * present, is GPRS active. The set subclass sends only the enabled flag and keeps the inherited
 * parser. After a set, ModemSettings is replaced by the device's reply, including GprsActive.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Reads the modem GPRS settings: [GPRS enabled] and, when the device reports it, [GPRS active].
    /// </summary>
    internal class GetEnapiModemSettings : AbstractEnapiQueryObject
    {
        public EnapiModemSettings ModemSettings { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_SETTINGS)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 length;
            // Only the first byte is read unconditionally. A one-byte reply leaves GprsActive
            // null, so callers must allow for an unknown state.
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_MODEM_SETTINGS), out index, out length, 1);

            // Any non-zero byte counts as true; for example, 0x02 gives true.
            this.ModemSettings = new EnapiModemSettings()
            {
                GprsEnabled = dataBytes[index] != 0,
                GprsActive = length >= 2 ? dataBytes[index + 1] != 0 : (Boolean?)null
            };

            return headerDataLength;
        }
    }

    /// <summary>
    /// Writes whether GPRS is enabled; the reply is the settings read back.
    /// </summary>
    internal class SetEnapiModemSettings : GetEnapiModemSettings
    {
        internal SetEnapiModemSettings(EnapiModemSettings modemSettings)
        {
            this.ModemSettings = modemSettings;
        }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_SET_MODEM_SETTINGS, 1));
            // Convert.ToByte on a bool yields 1 or 0. GprsActive is never sent; only the device
            // reports it.
            stream.WriteByte(Convert.ToByte(this.ModemSettings.GprsEnabled));
            return stream.ToArray();
        }
    }
}
