using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Velsavo.Helpers;
using log4net;

using static Velsavo.Serial.SerialConfiguration;

namespace Velsavo.Serial
{
    /// <summary>
    /// A single <see cref="SerialCommunicator"/>, used to communicate
    /// with a single serial port.
    /// </summary>
    public class SerialCommunicator
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SerialCommunicator));

        /// <summary>
        /// The serial transport layer to use.
        /// </summary>
        public AbstractSerialTransport Transport { get; set; }

        /// <summary>
        /// The response buffer, containing unprocessed responses from the serial port.
        /// </summary>
        private MemoryStream ResponseBuffer;

        /// <summary>
        /// Read/Write lock for accessing the <see cref="ResponseBuffer"/>.
        /// </summary>
        private readonly Semaphore ProcessingReceivedData = new Semaphore(1, 1);

        /// <summary>
        /// Boolean flag indicating if the communicator class is
        /// connected to a serial port.
        /// </summary>
        public bool Connected { get; private set; }

        /// <summary>
        /// Construct a new <see cref="SerialCommunicator"/>,
        /// configured to use a certain serial transport layer.
        /// </summary>
        /// <param name="transport">Serial transport to use.</param>
        public SerialCommunicator(AbstractSerialTransport transport)
        {
            Transport = transport;
            ResponseBuffer = new MemoryStream();
        }

        /// <summary>
        /// Connect to a serial port.
        /// </summary>
        /// <param name="configuration">Serial port configuration.</param>
        public async Task<bool> Connect(SerialConfiguration configuration)
        {
            Logger.Info("Trying to connect");

            // The handler is attached only after setup succeeds, so a failed setup leaves
            // Connected false and nothing subscribed.
            if (await Transport.SetupTransport(configuration))
            {
                // Calling Connect twice without Disconnect subscribes the handler twice, and each
                // chunk is then appended twice.
                Transport.OnReceivedTransportData += Transport_ReceivedTransportData;
                Connected = true;
            }

            return Connected;
        }

        /// <summary>
        /// Disconnect from a serial port.
        /// </summary>
        public async Task<bool> Disconnect()
        {
            Logger.Info("Disconnecting");

            // If cleanup returns false, the handler stays attached and Connected stays true, so
            // the result reports the still-connected state.
            if (await Transport.CleanupTransport())
            {
                Transport.OnReceivedTransportData -= Transport_ReceivedTransportData;
                Connected = false;
            }

            return !Connected;
        }

        /// <summary>
        /// Process data received from the serial port.
        /// </summary>
        /// <param name="sender">Sender (transport layer).</param>
        /// <param name="data">Array of data.</param>
        private void Transport_ReceivedTransportData(object sender, byte[] data)
        {
            Logger.Info("Data received!");
            Logger.Info("Trying to get access to semaphore!");

            // Serializes appends from the transport's receive callbacks; the semaphore allows one
            // holder and is not tied to a thread.
            ProcessingReceivedData.WaitOne();

            Logger.Info("Entered semaphore safe-zone!");

            // Null or empty chunks are ignored but still pass through the semaphore.
            if (data != null && data.Length > 0)
            {
                Logger.Info($"Appending {data.Length} bytes to the buffer...");

                // Data accumulates at the end of the stream and nothing here trims it, so the
                // buffer grows with every received byte.
                ResponseBuffer.Write(data, 0, data.Length);

                Logger.Info($"ResponseBuffer now has {ResponseBuffer.Length} bytes;");
                // ToArray copies the whole buffer on every append, so this debug line costs grow
                // with buffer size.
                Logger.Debug($"--> {ByteHelper.ByteArrayToHexString(ResponseBuffer.ToArray(), 0u, "0x", " ", "[", "]")}");
            }

            Logger.Info("Releasing semaphore -- we're done...");
            // An exception between WaitOne and Release would leave the semaphore held and block
            // all later receives.
            ProcessingReceivedData.Release();

            Logger.Info("Semaphore released!");
        }
    }
}
