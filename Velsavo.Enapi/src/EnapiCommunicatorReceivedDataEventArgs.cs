/*
 * Carries one received packet: its arrival time, parsed M-Bus link and transport headers, raw
 * packet and payload bytes, and radio details. The nullable values (RSSI, mode, frame format,
 * frequency error) may be left unset.
 */
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;
using System;

namespace Velsavo.Enapi
{
    public class EnapiCommunicatorReceivedDataEventArgs : EventArgs
    {
        public DateTime Received { get; set; }
        public MbusLinkHeader LinkHeader { get; set; }
        public MbusTransportHeader TransportHeader { get; set; }
        public byte[] PacketBytes { get; set; }
        public byte[] PayloadBytes { get; set; }
        public int? RSSI { get; set; }
        public EnapiMbusModeOutputType? MbusMode { get; set; }
        public EnapiMbusFrameOutputFormat? FrameFormat { get; set; }
        public int? FrequencyError { get; set; }
        public EnapiDataExtraRoutingHeader RoutingHeader { get; set; }
    }
}
