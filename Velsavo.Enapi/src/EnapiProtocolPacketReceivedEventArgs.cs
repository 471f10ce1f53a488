namespace Velsavo.Enapi
{
    using System;

    /// <summary>
    /// ENAPI protocol packet received event arguments.
    /// </summary>
    public class EnapiProtocolPacketReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Packet bytes.
        /// </summary>
        public byte[] PacketBytes { get; set; }
    }
}
