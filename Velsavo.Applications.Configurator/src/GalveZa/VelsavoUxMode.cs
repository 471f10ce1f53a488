/*
 * UI states, from no dongle through a connected device to busy.
 */
namespace GalveZa
{
    internal enum VelsavoUxMode
    {
        DongleDisconnected = 0,
        DongleConnected = 1,
        RepeaterConnected = 2,
        PulseMeterConnected = 3,
        Busy = 4
    }
}
