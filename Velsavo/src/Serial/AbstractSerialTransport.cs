using log4net;

using System;
using System.Threading.Tasks;

namespace Velsavo.Serial
{
    /// <summary>
    /// Base class for serial transports.
    /// </summary>
    public abstract class AbstractSerialTransport
    {
        /// <summary>
        /// One logger shared by all transport instances and subclasses of this base.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AbstractSerialTransport));

        /// <summary>
        /// Event handler for data received by the serial port.
        /// </summary>
        public event EventHandler<byte[]> OnReceivedTransportData;

        /// <summary>
        /// Raise an OnReceivedTransportData event.
        /// </summary>
        /// <param name="data">Received data.</param>
        protected virtual void ReceivedTransportData(byte[] data) =>
            OnReceivedTransportData?.Invoke(this, data);

        /// <summary>
        /// Return all available port names (eg. COM1, COM2 or /dev/ttyUSB0).
        /// </summary>
        /// <returns>A <see cref="Task"/>.</returns>
        public abstract Task<string[]> GetAllPortNames();

        /// <summary>
        /// Open and setup the transport layer.
        /// </summary>
        /// <param name="configuration">Serial port configuration to use.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        public abstract Task<bool> SetupTransport(SerialConfiguration configuration);


        /// <summary>
        /// Write data to the serial port.
        /// </summary>
        /// <param name="data">Data to write.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        public abstract Task<bool> WriteTransportData(byte[] data);

        /// <summary>
        /// Clean-up and close the serial transport layer.
        /// </summary>
        /// <returns>A <see cref="Task"/>.</returns>
        public virtual async Task<bool> CleanupTransport()
        {
            Logger.Debug("Cleaning up transport");

            // Drops every subscriber at once, including a communicator's handler, so data arriving
            // after cleanup raises no event even if the unsubscribe below never runs.
            OnReceivedTransportData = null;

            // Yields so the method is truly asynchronous; overrides that close the port should
            // call this base to also clear the event.
            await Task.Yield();
            return true;
        }
    }
}
