using Velsavo.Serial;
using log4net;
using System.Threading.Tasks;

namespace Velsavo.Mbus
{
    /// <summary>
    /// Class for encapsulation the function of a M-Bus master communicator
    /// </summary>
    public class MbusCommunicator
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MbusCommunicator));

        /// <summary>
        /// Mbus protocol logic
        /// </summary>
        public MbusProtocol Protocol { get; set; }

        /// <summary>
        /// Constructor expecting a serial port transport object as input
        /// </summary>
        /// <param name="transport"></param>
        public MbusCommunicator(AbstractSerialTransport transport)
        {
            // The protocol owns the transport from here on; Connect, Disconnect and all requests
            // go through this single instance.
            this.Protocol = new MbusProtocol(transport);
        }

        /// <summary>
        /// Open the serial port using the specified paramters
        /// </summary>
        /// <param name="configuration">Serial port configuration</param>
        public async Task<bool> Connect(SerialConfiguration configuration)
        {
            Logger.Info("Trying to connect");
            // Propagates the exception the protocol throws when no port could be opened, so
            // callers see a failure rather than a false result.
            return await this.Protocol.Connect(configuration);
        }

        /// <summary>
        /// Disconnect from the port
        /// </summary>
        public async Task<bool> Disconnect()
        {
            Logger.Info("Disconnecting");
            return await this.Protocol.Disconnect();
        }

        /// <summary>
        /// Check if we've got a serial port object and that it is opened
        /// </summary>
        /// <returns>TRUE if we're connected, otherwise FALSE</returns>
        public bool IsConnected()
        {
            // Protocol is settable, so a null check comes first; Connected only turns true after
            // the receive handler is hooked up.
            return this.Protocol != null && this.Protocol.Connected;
        }

        #region Protocol management methods
        /// <summary>
        /// Asks the device at a primary address for its class 2 data; the reply arrives
        /// asynchronously through the protocol's received-data events.
        /// </summary>
        public async Task RequestClass2Data(byte address)
        {
            //Send short frame containing REQ_UD2 (0x5B) to a primary address
            await this.Protocol.QueryShortFrame(0x5B, address);
        }

        #endregion
    }
}
