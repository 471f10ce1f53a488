using System;

namespace Velsavo.Enapi
{
    /// <summary>
    /// The Packet ACK/NOTACK event arguments.
    /// </summary>
    public class EnapiPacketizerReceivedAckNackPacketEventArgs : EventArgs
    {
        /// <summary>
        /// Get or set whether the packet was acknowledged or not.
        /// </summary>
        public Boolean Acknowledged { get; set; }

        /// <summary>
        /// Get or set the packet bytes.
        /// </summary>
        public Byte[] PacketBytes { get; set; }
    }
}
