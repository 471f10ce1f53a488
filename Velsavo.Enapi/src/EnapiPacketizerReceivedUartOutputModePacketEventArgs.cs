using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi
{
    /// <summary>
    /// The UART Output Mode packet event arguments.
    /// </summary>
    public class EnapiPacketizerReceivedUartOutputModePacketEventArgs : EventArgs
    {
        /// <summary>
        /// Get or set the UART Output Mode.
        /// </summary>
        public EnapiUartOutputMode Mode { get; set; }

        /// <summary>
        /// Get or set the packet bytes.
        /// </summary>
        public Byte[] PacketBytes { get; set; }
    }
}
