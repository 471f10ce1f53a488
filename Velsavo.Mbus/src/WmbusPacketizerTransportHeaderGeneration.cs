namespace Velsavo.Mbus
{
    /// <summary>
    /// How WmbusPacketizer chooses the transport header of the packets it generates.
    /// </summary>
    public enum WmbusPacketizerTransportHeaderGeneration
    {
        /// <summary>Long header when a key is given (encrypted), short header otherwise.</summary>
        LongIfEncrypted = 0,
        /// <summary>Always a long header.</summary>
        AlwaysLong,
        /// <summary>Always a short header (the fallback of the packetizer's switch).</summary>
        AlwaysShort,
    }
}
