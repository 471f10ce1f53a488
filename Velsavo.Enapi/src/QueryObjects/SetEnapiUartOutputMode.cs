/*
 * Writes the UART output mode as its single enum byte; the inherited read then checks the reply
 * and sets UartOutputMode to the mode the device returns.
 */
using System;
using System.IO;

using Velsavo.Enapi.Models;
using Velsavo.Helpers;


namespace Velsavo.Enapi.QueryObjects
{
    internal class SetEnapiUartOutputMode : GetEnapiUartOutputMode
    {
        #region Constructors

        internal SetEnapiUartOutputMode(EnapiUartOutputMode uartOutputMode)
        {
            this.UartOutputMode = uartOutputMode;
        }


        #endregion

        internal override Byte[] GenerateRequest(EnapiVersion version)
        {
            MemoryStream stream = this.GenerateRequestMemoryStream(EnapiCommand.Create(EnapiBaseCommand.ENAPI_UARTMODE_SET, 1));

            stream.WriteByte((Byte)this.UartOutputMode);

            return stream.ToArray();
        }
    }
}
