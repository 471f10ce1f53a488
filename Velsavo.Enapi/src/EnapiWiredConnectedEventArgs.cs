/*
 * Event arguments that carry a SerialConfiguration, settable by whoever raises the event.
 */
#region Using directives

using System;
using Velsavo.Serial;

#endregion

namespace Velsavo.Enapi
{
    public class EnapiWiredConnectedEventArgs : EventArgs
    {
        public SerialConfiguration Configuration { get; set; }
    }
}
