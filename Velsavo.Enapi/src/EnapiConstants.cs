namespace Velsavo.Enapi
{
    /// <summary>
    /// Sizes used when reading and writing ENAPI command headers.
    /// </summary>
    public static class EnapiConstants
    {
        /// <summary>
        /// Bytes in an 8-bit length field.
        /// </summary>
        public const uint LengthFieldSizeInBytes8Bit = 1;
        /// <summary>
        /// Bytes in a 16-bit length field.
        /// </summary>
        public const uint LengthFieldSizeInBytes16Bit = 2;
    }

    public enum EnapiDongleCommand : byte
    {
        CMD_AVAILABLE = 1, // returns ACK or NACK
        CMD_VERSION_LONG = 2,
        CMD_DATA = 6, // given packet with arbitrary bytes they'll be fwded on if the dongle is Ready (aka ACKed)
        CMD_VERSION = 13,

        // One of these are replied by dongle; CMD_NACK == not ready, CMD_ACK = ready
        CMD_NACK = 16,
        CMD_ACK = 17,
    }

    public enum EnapiProtocolState
    {
        /// <summary>
        /// RawInquire leaves this state on entry and returns to it on exit, whatever the outcome.
        /// </summary>
        IDLE = 0,
        INQUIRY_PENDING_DONGLE_READY = 1,
        INQUIRY_DONGLE_READY_NACK = 2,
        INQUIRY_DONGLE_READY_ACK = 3,

        INQUIRY_SUCCSESSFUL = 4,
        INQUIRY_FAILED = 5,
        INQUIRY_TIMEOUT = 6
    };
}
