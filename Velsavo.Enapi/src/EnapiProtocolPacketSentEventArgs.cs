namespace Velsavo.Enapi
{
    using System;

    /// <summary>
    /// ENAPI protocol packet transmitted event arguments.
    /// </summary>
    public class EnapiProtocolPacketSentEventArgs : EventArgs
    {
        /// <summary>
        /// Packet bytes.
        /// </summary>
        public byte[] PacketBytes { get; set; }
    }
}
