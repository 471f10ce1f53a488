using System;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;
using Velsavo.Helpers;

namespace Velsavo.Enapi
{
    /// <summary>
    /// Base of every ENAPI communicator (wired, dongle, MQTT). It runs query objects against the
    /// device named by IdentificationNumber: a subclass builds the packet and sends it, the
    /// EnapiPacketizer parses the response into the query objects, and this class waits for it.
    /// The public Get/Set methods are in the partial files AbstractEnapiCommunicator.*.cs.
    /// </summary>
    public abstract partial class AbstractEnapiCommunicator : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AbstractEnapiCommunicator));

        /// <summary>
        /// Default time to wait for the response to one query.
        /// </summary>
        public const int DEFAULT_TIMEOUT_MILLIS = 15_000;

        #region Events

        /// <summary>
        /// Raised for every meter packet received.
        /// </summary>
        public event EventHandler<EnapiCommunicatorReceivedDataEventArgs> OnReceivedData;

        /// <summary>
        /// Raised when Connected changes.
        /// </summary>
        public event EventHandler OnConnectChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Builds the query packets and parses their responses.
        /// </summary>
        public EnapiPacketizer EnapiPacketizer { get; private set; }

        private bool connected;

        /// <summary>
        /// Gets whether the communicator is connected; OnConnectChanged is raised when it changes.
        /// </summary>
        public bool Connected
        {
            get => connected;
            protected set
            {
                if (connected != value)
                {
                    connected = value;
                    try
                    {
                        OnConnectChanged?.Invoke(this, EventArgs.Empty);
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("Opps -- failed publishing connect changed event!", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Number of times a query is sent again when no response arrives in time.
        /// </summary>
        public int NbrOfRetries { get; set; }

        /// <summary>
        /// Time in milliseconds to wait for the response to one query.
        /// </summary>
        public int TimeoutMillis { get; set; }

        /// <summary>
        /// Identification number of the device the queries go to.
        /// </summary>
        public string IdentificationNumber { get; set; }

        /// <summary>
        /// Encryption key (32 hex digits) of the device the queries go to; null or empty for none.
        /// </summary>
        public string EncryptionKey { get; set; }

        /// <summary>
        /// EncryptionKey as bytes; null when no key is set.
        /// </summary>
        public byte[] EncryptionKeyBytes => string.IsNullOrWhiteSpace(EncryptionKey) ? null : ByteHelper.HexStringToBytes(EncryptionKey.Trim());

        #endregion Properties

        /// <summary>
        /// One query at a time: the packetizer keeps only the last queried objects.
        /// </summary>
        private readonly SemaphoreSlim QueryingDataObjects = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Completed by the packetizer's response event for the query in progress.
        /// </summary>
        private TaskCompletionSource<EnapiPacketizerReceivedResponsePacketEventArgs> PendingResponse;

        #region Constructor

        protected AbstractEnapiCommunicator()
        {
            EnapiPacketizer = new EnapiPacketizer();
            EnapiPacketizer.OnReceivedResponsePacketEvent += EnapiPacketizer_OnReceivedResponsePacketEvent;

            NbrOfRetries = 0;
            TimeoutMillis = DEFAULT_TIMEOUT_MILLIS;
        }

        #endregion Constructor

        #region IDisposable

        public virtual void Dispose()
        {
            OnReceivedData = null;
            OnConnectChanged = null;
            EnapiPacketizer.Dispose();
        }

        #endregion IDisposable

        #region Abstract methods

        /// <summary>
        /// Builds the packet that carries the query objects' requests to the device.
        /// </summary>
        protected abstract byte[] GenerateQueryDataObjectsPacket(AbstractEnapiQueryObject[] queryObjects);

        /// <summary>
        /// Sends a packet built by GenerateQueryDataObjectsPacket; false when it could not be sent.
        /// </summary>
        protected abstract Task<bool> SendQueryDataObjectsPacket(byte[] packetBytes);

        #endregion Abstract methods

        #region Protected methods

        /// <summary>
        /// Raises OnReceivedData; an exception from a subscriber is only logged.
        /// </summary>
        protected void FireReceivedDataEvent(EnapiCommunicatorReceivedDataEventArgs e)
        {
            try
            {
                OnReceivedData?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                Logger.Warn("Opps -- failed publishing received data event!", ex);
            }
        }

        /// <summary>
        /// Sends the query objects and waits for the response, which the packetizer parses into
        /// the objects themselves. With no response within the timeout (TimeoutMillis when null)
        /// the query is sent again, up to NbrOfRetries times, and then EnapiCommandTimeoutException
        /// is thrown. An error found while parsing the response (not supported, password required,
        /// validation failed, ...) is thrown as it is.
        /// </summary>
        protected virtual async Task QueryDataObjects(AbstractEnapiQueryObject[] queryObjects, int? timeoutMillis = null)
        {
            var timeout = timeoutMillis ?? TimeoutMillis;

            await QueryingDataObjects.WaitAsync();
            try
            {
                var attemptsLeft = NbrOfRetries;
                while (true)
                {
                    // Continuations must not run on the receiving thread, which would then be
                    // blocked while the next query waits for its response.
                    var response = new TaskCompletionSource<EnapiPacketizerReceivedResponsePacketEventArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
                    PendingResponse = response;

                    var packetBytes = GenerateQueryDataObjectsPacket(queryObjects);
                    var command = queryObjects.Length > 0 ? queryObjects[0].RequestedCommand : null;
                    Logger.Info($"Querying {queryObjects.Length} object(s), first command {command}, id {IdentificationNumber}");

                    var sent = await SendQueryDataObjectsPacket(packetBytes);
                    if (sent && await Task.WhenAny(response.Task, Task.Delay(timeout)) == response.Task)
                    {
                        PendingResponse = null;
                        var exception = response.Task.Result.ResponseParseException;
                        if (exception != null)
                        {
                            throw exception;
                        }
                        return;
                    }
                    PendingResponse = null;

                    if (attemptsLeft-- <= 0)
                    {
                        if (!sent)
                        {
                            throw new EnapiOperationFailedException(command, "Failed sending query");
                        }
                        throw new EnapiCommandTimeoutException(command);
                    }
                    Logger.Warn($"No response to {command} -- {attemptsLeft + 1} attempt(s) left");
                }
            }
            finally
            {
                PendingResponse = null;
                QueryingDataObjects.Release();
            }
        }

        /// <summary>
        /// Runs a single query object.
        /// </summary>
        protected Task QueryDataObject(AbstractEnapiQueryObject queryObject, int? timeoutMillis = null)
        {
            return QueryDataObjects(new AbstractEnapiQueryObject[] { queryObject }, timeoutMillis);
        }

        #endregion Protected methods

        #region Public methods

        /// <summary>
        /// True when the device answers a version query within the timeout.
        /// </summary>
        public virtual async Task<bool> IsAvailable(int timeout)
        {
            try
            {
                return (await GetVersion(timeout)) != null;
            }
            catch (Exception ex)
            {
                Logger.Warn("Device NOT available", ex);
            }
            return false;
        }

        /// <summary>
        /// Reads the firmware version of the device.
        /// </summary>
        public async Task<EnapiVersion> GetVersion(int? timeout = null)
        {
            var queryObject = new GetEnapiVersion();
            await QueryDataObject(queryObject, timeout);
            return queryObject.Version;
        }

        /// <summary>
        /// Reads the firmware version of the device's CPU with the given index.
        /// </summary>
        public async Task<EnapiVersion> GetVersion(byte cpuIndex, int? timeout = null)
        {
            var queryObject = new GetEnapiVersion(cpuIndex);
            await QueryDataObject(queryObject, timeout);
            return queryObject.Version;
        }

        #endregion Public methods

        #region Private methods

        private void EnapiPacketizer_OnReceivedResponsePacketEvent(object sender, EnapiPacketizerReceivedResponsePacketEventArgs e)
        {
            PendingResponse?.TrySetResult(e);
        }

        #endregion Private methods
    }
}
