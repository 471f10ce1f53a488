using System;
using Velsavo.Mbus.Models;

namespace Velsavo.Enapi
{
    /// <summary>
    /// The Data packet event arguments.
    /// </summary>
    public class EnapiPacketizerReceivedDataPacketEventArgs : EventArgs
    {
        /// <summary>
        /// Get or set the link header.
        /// </summary>
        public MbusLinkHeader LinkHeader { get; set; }

        /// <summary>
        /// Get or set the transport header.
        /// </summary>
        public MbusTransportHeader TransportHeader { get; set; }

        /// <summary>
        /// Get or set the payload bytes. This is all packet data from after the transport layer header to just before the CRC. Note that these are in native format, and not keyed with the 0xFB 0xFB sequence.
        /// </summary>
        public Byte[] PayloadBytes { get; set; }

        /// <summary>
        /// Get or set the packet bytes.
        /// </summary>
        public Byte[] PacketBytes { get; set; }
    }
}
