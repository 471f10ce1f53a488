/*
 * Reports the serial configuration that a successful Connect used.
 */
using Velsavo.Serial;
using System;

namespace Velsavo.Dongle
{
    public class EnapiSerialCommunicatorConnectedEventArgs : EventArgs
    {
        public SerialConfiguration Configuration { get; set; }
    }
}
