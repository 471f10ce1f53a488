namespace Velsavo.Enapi
{
    using Velsavo.Enapi.Models;
    using Velsavo.Mbus.Models;
    using System;

    /// <summary>
    /// ENAPI protocol data received event arguments.
    /// </summary>
    public class EnapiProtocolDataReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Event indicator.
        /// </summary>
        public bool IsEvent { get; set; }

        /// <summary>
        /// Link header.
        /// </summary>
        public MbusLinkHeader LinkHeader { get; set; }

        /// <summary>
        /// Transport header.
        /// </summary>
        public MbusTransportHeader TransportHeader { get; set; }
        
        /// <summary>
        /// Routing header.
        /// </summary>
        public EnapiDataExtraRoutingHeader RoutingHeader { get; set; }

        /// <summary>
        /// Payload bytes.
        /// </summary>
        public byte[] PayloadBytes { get; set; }

        /// <summary>
        /// Extra bytes.
        /// </summary>
        public byte[] ExtraBytes { get; set; }

        /// <summary>
        /// Raw bytes.
        /// </summary>
        public byte[] RawBytes { get; set; }

        /// <summary>
        /// RSSI.
        /// </summary>
        public int RSSI { get; set; }
    }
}
