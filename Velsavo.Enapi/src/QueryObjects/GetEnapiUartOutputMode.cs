/*
 * Reads the UART output mode: a payload-free request, then a reply that must carry the
 * UARTMODE_GET command with one data byte. The byte is cast straight to EnapiUartOutputMode, so a
 * value with no matching member is stored as is.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;


namespace Velsavo.Enapi.QueryObjects
{
    internal class GetEnapiUartOutputMode : AbstractEnapiQueryObject
    {
        public EnapiUartOutputMode UartOutputMode { get; protected set; }

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            return this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_UARTMODE_GET)).ToArray();
        }

        internal override UInt32 ProcessResponse(EnapiVersion version, Byte[] dataBytes, UInt32 dataBytesOffset)
        {
            UInt32 index;
            UInt32 headerDataLength = this.ValidateResponseData(dataBytes, dataBytesOffset, EnapiCommand.Create(EnapiBaseCommand.ENAPI_UARTMODE_GET), out index, 1);

            this.UartOutputMode = (EnapiUartOutputMode)dataBytes[index];

            return headerDataLength;
        }

    }
}
