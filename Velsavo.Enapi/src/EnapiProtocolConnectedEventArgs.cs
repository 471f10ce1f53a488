namespace Velsavo.Enapi
{
    using Velsavo.Serial;
    using System;

    /// <summary>
    /// ENAPI protocol connected event arguments.
    /// </summary>
    public class EnapiProtocolConnectedEventArgs : EventArgs
    {
        /// <summary>
        /// Configuration.
        /// </summary>
        public SerialConfiguration Configuration { get; set; }
    }
}
