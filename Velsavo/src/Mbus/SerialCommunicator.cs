/*
 * Wraps a serial transport and collects everything it receives into one in-memory buffer. A
 * successful Connect subscribes to the transport's data event, and a successful Disconnect
 * unsubscribes. Each received chunk is appended to the buffer under a one-slot semaphore, so
 * overlapping callbacks write one at a time.
 */
using log4net;
using Velsavo.Serial;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Velsavo.Mbus
{
    public class SerialCommunicator
    {
        public AbstractSerialTransport Transport { get; set; }
        public bool Connected { get; private set; }

        /// <summary>
        /// With one slot this works as a lock, but unlike Monitor it is not tied to the thread that
        /// acquired it.
        /// </summary>
        readonly Semaphore ProcessingReceivedData = new Semaphore(1, 1);

        private MemoryStream ResponseBuffer;

        static readonly ILog Logger = LogManager.GetLogger(typeof(SerialCommunicator));

        public SerialCommunicator(AbstractSerialTransport transport)
        {
            Transport = transport;
            ResponseBuffer = new MemoryStream();
        }

        public async Task<bool> Connect(SerialConfiguration configuration)
        {
            Logger.Info($"Trying to connect");

            // The handler is attached only when setup returns true, so a failed setup returns
            // false with no handler.
            if (await Transport.SetupTransport(configuration) == true)
            {
                Transport.OnReceivedTransportData += Transport_ReceivedTransportData;
                Connected = true;
            }

            return Connected;
        }

        public async Task<bool> Disconnect()
        {
            Logger.Info($"Disconnecting");

            if (await Transport.CleanupTransport() == true)
            {
                Transport.OnReceivedTransportData -= Transport_ReceivedTransportData;
                Connected = false;
            }

            // Returns the resulting state, not the cleanup result: if Connected was already false,
            // a failed cleanup still returns true.
            return !Connected;
        }

        void Transport_ReceivedTransportData(object sender, byte[] data)
        {
            Logger.Info($"Data received!");

            Logger.Info($"Trying to get access to semaphore!");
            ProcessingReceivedData.WaitOne();
            Logger.Info($"Entered semaphore safe-zone!");

            // Null or empty chunks are skipped, but the semaphore is still released below, so
            // later callbacks are not blocked.
            if (data != null && data.Length > 0)
            {
                Logger.Info($"Appending {data.Length} bytes to the buffer...");
                ResponseBuffer.Write(data, 0, data.Length);
                Logger.Info($"ResponseBuffer now has {ResponseBuffer.Length} bytes;");
                // ToArray copies the whole accumulated buffer, so this dump shows every byte
                // received so far, not just this chunk.
                Logger.Debug("--> " + Helpers.ByteHelper.ByteArrayToHexString(ResponseBuffer.ToArray(), 0, "0x", " ", "[", "]"));
            }

            Logger.Info($"Releasing semaphore -- we're done...");
            ProcessingReceivedData.Release();
            Logger.Info($"Semaphore released!");
        }
    }
}
