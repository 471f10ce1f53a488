using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi
{
    /// <summary>
    /// The Version packet event arguments.
    /// </summary>
    public class EnapiPacketizerReceivedVersionPacketEventArgs : EventArgs
    {
        /// <summary>
        /// Get or set the version.
        /// </summary>
        public EnapiVersion Version { get; set; }

        /// <summary>
        /// Get or set the packet bytes.
        /// </summary>
        public Byte[] PacketBytes { get; set; }
    }
}
