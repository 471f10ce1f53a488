/*
 * Wraps an EnapiProtocol built over a serial transport and exposes one async method per device
 * setting or action. Connect opens the link and checks it by reading the dongle version, and every
 * other method goes through that same Protocol. Each query method builds a query object and hands
 * it to the protocol together with the target identification number and encryption key. After the
 * await, it reads the answer back from that same object, so one query object carries both the
 * request and the result. Batch methods send several query objects in one QueryDataObjects call
 * and collect the results in the order the objects were built.
 */
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;
using Velsavo.Mbus.Models;
using Velsavo.Serial;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velsavo.Enapi {
    /// <summary>
    /// Apart from DongleVersion, keeps no per-device state; the identification number and key
    /// travel with every call, so one instance can address different devices over one serial link.
    /// </summary>
    public class EnapiCommunicator {

        /// <summary>
        /// Shared by all instances and used only by Connect and Disconnect to log informational
        /// messages.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EnapiCommunicator));

        /// <summary>
        /// Has a public setter, so replacing it after construction changes the link that every
        /// method uses; IsConnected is the only member here that tolerates it being null.
        /// </summary>
        public EnapiProtocol Protocol { get; set; }
        /// <summary>
        /// Null while Connect runs and after a failed attempt, and holds the version read at
        /// connect time after a success; Disconnect leaves it untouched.
        /// </summary>
        public EnapiVersion DongleVersion { get; set; }

        /// <summary>
        /// The transport is only handed to the new EnapiProtocol; the communicator keeps no
        /// reference of its own to it.
        /// </summary>
        public EnapiCommunicator(AbstractSerialTransport transport) {
            Protocol = new EnapiProtocol(transport);
        }

        /// <summary>
        /// Succeeds only when both the protocol connect and a non-null dongle version read succeed;
        /// any other outcome returns false.
        /// </summary>
        public async Task<bool> Connect(SerialConfiguration configuration) {
            Logger.Info("Trying to connect");
            // Cleared first so that a failed attempt does not leave the version from an earlier
            // connection in place.
            DongleVersion = null;
            if (await Protocol.Connect(configuration)) {
                // Reading the version serves as the check that a dongle actually answers on the
                // opened port.
                DongleVersion = await Protocol.GetDongleVersion();
                if (DongleVersion != null) {
                    return true;
                }
                // A port that opened but gave no version is closed again; the Disconnect result is
                // ignored, and the method falls through to return false.
                await Protocol.Disconnect();
            }
            return false;
        }

        /// <summary>
        /// Does not clear DongleVersion, so after a disconnect it still shows the last connected
        /// dongle.
        /// </summary>
        public async Task<bool> Disconnect() {
            Logger.Info("Disconnecting");
            return await Protocol.Disconnect();
        }

        /// <summary>
        /// The null check matters because Protocol has a public setter; without it, a cleared
        /// Protocol would throw here instead of reporting false.
        /// </summary>
        public bool IsConnected() {
            return Protocol != null && Protocol.Connected;
        }

        /// <summary>
        /// Sends a raw command byte with an optional payload, null by default and passed on as is,
        /// and returns both the request and the response halves copied out of the query object
        /// after the exchange.
        /// </summary>
        public async Task<EnapiCustomQueryResponse> CustomQuery(string identificationNumber, string encryptionKey, Byte command, Byte[] payload = null) {
            var queryObject = new EnapiCustomQuery(command, payload);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return new EnapiCustomQueryResponse {
                RequestCommand = queryObject.RequestCommand,
                RequestPayload = queryObject.RequestPayload,
                ResponseCommand = queryObject.ResponseCommand,
                ResponsePayload = queryObject.ResponsePayload
            };
        }

        /// <summary>
        /// Besides returning the version, stores it in Protocol.Version, so later protocol work
        /// sees the device's version; this is separate from DongleVersion, which Connect reads from
        /// the dongle.
        /// </summary>
        public async Task<EnapiVersion> GetVersion(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiVersion();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            var response = new EnapiVersion {
                Version = queryObject.Version,
                Svn = queryObject.SVN
            };
            // Assigned before returning, so any following query on the same Protocol already has
            // this version available.
            Protocol.Version = response;
            return response;
        }

        /// <summary>
        /// The raw byte fields are cast to the enums without a range check, so a byte with no
        /// matching enum member comes through as an undefined enum value rather than an error.
        /// </summary>
        public async Task<EnapiMbusMode> GetMbusMode(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiMbusMode();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return new EnapiMbusMode {
                InputMode = (EnapiMbusModeType)queryObject.InputMode,
                OutputMode = (EnapiMbusModeType)queryObject.OutputMode,
                OutputModeFormat = (EnapiMbusFrameFormat)queryObject.OutputModeFormat
            };
        }
        /// <summary>
        /// The enum arguments are cast to bytes for the request, and the returned mode is rebuilt
        /// from the query object after the exchange, not from the arguments.
        /// </summary>
        public async Task<EnapiMbusMode> SetMbusMode(String identificationNumber, String encryptionKey, EnapiMbusModeType inputMode, EnapiMbusModeType outputMode, EnapiMbusFrameFormat outputModeFormat) {
            var queryObject = new SetEnapiMbusMode((byte)inputMode, (byte)outputMode, (byte)outputModeFormat);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return new EnapiMbusMode {
                InputMode = (EnapiMbusModeType)queryObject.InputMode,
                OutputMode = (EnapiMbusModeType)queryObject.OutputMode,
                OutputModeFormat = (EnapiMbusFrameFormat)queryObject.OutputModeFormat
            };
        }

        /// <summary>
        /// Start time and days of week come back together from a single query.
        /// </summary>
        public async Task<EnapiStartTime> GetStartTime(string identificationNumber, string encryptionKey) {
            var queryObject = new GetEnapiStartTime();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return new EnapiStartTime { StartTime = queryObject.StartTime, DaysOfWeek = queryObject.DaysOfWeek };
        }

        /// <summary>
        /// startTime is dereferenced before any exchange, so passing null throws a
        /// NullReferenceException without touching the device.
        /// </summary>
        public async Task<EnapiStartTime> SetStartTime(string identificationNumber, string encryptionKey, EnapiStartTime startTime) {
            var queryObject = new SetEnapiStartTime(startTime.StartTime, startTime.DaysOfWeek);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            // Built from the query object after the exchange rather than echoing the argument.
            return new EnapiStartTime { StartTime = queryObject.StartTime, DaysOfWeek = queryObject.DaysOfWeek };
        }

        /// <summary>
        /// Start day, start time and listen time all come from one query.
        /// </summary>
        public async Task<EnapiMonthlyReading> GetMonthlyReading(string identificationNumber, string encryptionKey) {
            var queryObject = new GetEnapiMonthlyReading();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return new EnapiMonthlyReading { StartDayOfMonth = queryObject.StartDayOfMonth, StartTime = queryObject.StartTime, ListenTime = queryObject.ListenTime };
        }
        /// <summary>
        /// The parameter named startTime carries the whole monthly reading; like the other setters,
        /// it must not be null, and the result comes from the query object.
        /// </summary>
        public async Task<EnapiMonthlyReading> SetMonthlyReading(string identificationNumber, string encryptionKey, EnapiMonthlyReading startTime) {
            var queryObject = new SetEnapiMonthlyReading(startTime.StartDayOfMonth, startTime.StartTime, startTime.ListenTime);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return new EnapiMonthlyReading { StartDayOfMonth = queryObject.StartDayOfMonth, StartTime = queryObject.StartTime, ListenTime = queryObject.ListenTime };
        }

        /// <summary>
        /// Returns the clock as the query object holds it after the exchange; no time zone
        /// conversion is done here.
        /// </summary>
        public async Task<DateTime> GetCurrentClock(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiCurrentClock();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.CurrentClock;
        }
        /// <summary>
        /// The returned value is read from the query object after the exchange, not the
        /// currentClock argument.
        /// </summary>
        public async Task<DateTime> SetCurrentClock(string identificationNumber, string encryptionKey, DateTime currentClock) {
            var queryObject = new SetEnapiCurrentClock(currentClock);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.CurrentClock;
        }

        /// <summary>
        /// Returns the interval as an unsigned 16-bit value, so it ranges from 0 to 65535.
        /// </summary>
        public async Task<ushort> GetTxInterval(string identificationNumber, string encryptionKey) {
            var queryObject = new GetEnapiTxInterval();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.TxInterval;
        }
        /// <summary>
        /// Returns the query object's TxInterval after the exchange rather than the txInterval
        /// argument.
        /// </summary>
        public async Task<ushort> SetTxInterval(String identificationNumber, String encryptionKey, UInt16 txInterval) {
            var queryObject = new SetEnapiTxInterval(txInterval);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.TxInterval;
        }

        /// <summary>
        /// The meter id is returned as the string the query object produces.
        /// </summary>
        public async Task<String> GetMeterId(string identificationNumber, string encryptionKey) {
            var queryObject = new GetEnapiMeterId();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.MeterId;
        }
        /// <summary>
        /// Returns the meter id held by the query object after the exchange.
        /// </summary>
        public async Task<String> SetMeterId(string identificationNumber, string encryptionKey, String meterId) {
            var queryObject = new SetEnapiMeterId(meterId);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.MeterId;
        }
        /// <summary>
        /// Returns no result; completion of the awaited query is the only outcome visible to the
        /// caller.
        /// </summary>
        public async Task SetAesKey(string identificationNumber, string encryptionKey, String aesKey) {
            var queryObject = new SetEnapiAesKey(aesKey);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
        }
        /// <summary>
        /// Returns the MbusVif taken from the query object.
        /// </summary>
        public async Task<MbusVif> GetVif(string identificationNumber, string encryptionKey) {
            var queryObject = new GetMbusVif();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Vif;
        }
        /// <summary>
        /// Returns the query object's Vif after the exchange, not the vif argument.
        /// </summary>
        public async Task<MbusVif> SetVif(string identificationNumber, string encryptionKey, MbusVif vif) {
            var queryObject = new SetMbusVif(vif);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Vif;
        }

        /// <summary>
        /// Reads the single due date at the given index.
        /// </summary>
        public async Task<EnapiDueDate> GetDueDate(string identificationNumber, string encryptionKey, Byte index) {
            var queryObject = new GetEnapiDueDate(index);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.DueDate;
        }
        /// <summary>
        /// Builds one query per index from 0 up to nbrOfDueDates minus 1 and sends them all in one
        /// call; the default of 3 asks for indexes 0, 1 and 2, while zero or a negative count
        /// builds no queries.
        /// </summary>
        public async Task<EnapiDueDate[]> GetDueDates(string identificationNumber, string encryptionKey, int nbrOfDueDates = 3) {
            var queryObjects = new List<GetEnapiDueDate>();
            // The (byte) cast wraps in the default unchecked context, so a count of 258 asks for
            // indexes 0 to 255 and then 0 and 1 again.
            for (int i = 0; i < nbrOfDueDates; i++) {
                queryObjects.Add(new GetEnapiDueDate((byte)i));
            }
            // One batched call covers all the indexes instead of one exchange per due date.
            await Protocol.QueryDataObjects(identificationNumber, encryptionKey, queryObjects.ToArray());

            var dueDates = new List<EnapiDueDate>();
            // Results are read in build order, so element i of the returned array belongs to index
            // i, or to i modulo 256 after wrapping.
            for (int i = 0; i < queryObjects.Count; i++) {
                dueDates.Add(queryObjects[i].DueDate);
            }
            return dueDates.ToArray();
        }
        /// <summary>
        /// Writes a due date at the given index and returns the due date held by the query object
        /// afterwards.
        /// </summary>
        public async Task<EnapiDueDate> SetDueDate(string identificationNumber, string encryptionKey, Byte index, EnapiDueDate dueDate) {
            var queryObject = new SetEnapiDueDate(index, dueDate);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.DueDate;
        }

        /// <summary>
        /// Returns the node type as an MbusDeviceType.
        /// </summary>
        public async Task<MbusDeviceType> GetNodeType(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiNodeType();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.NodeType;
        }
        /// <summary>
        /// Returns the query object's NodeType after the exchange, not the nodeType argument.
        /// </summary>
        public async Task<MbusDeviceType> SetNodeType(String identificationNumber, String encryptionKey, MbusDeviceType nodeType) {
            var queryObject = new SetEnapiNodeType(nodeType);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.NodeType;
        }

        /// <summary>
        /// Reads the 64-bit pulse count for the given index.
        /// </summary>
        public async Task<UInt64> GetPulse(string identificationNumber, string encryptionKey, Byte index) {
            var queryObject = new GetEnapiPulse(index);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Pulse;
        }
        /// <summary>
        /// Writes the pulse count at the given index and returns the value the query object holds
        /// afterwards.
        /// </summary>
        public async Task<UInt64> SetPulse(string identificationNumber, string encryptionKey, Byte index, UInt64 pulse) {
            var queryObject = new SetEnapiPulse(index, pulse);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Pulse;
        }

        /// <summary>
        /// Reads the pulse factor for the given index.
        /// </summary>
        public async Task<EnapiPulseFactor> GetPulseFactor(string identificationNumber, string encryptionKey, Byte index) {
            var queryObject = new GetEnapiPulseFactor(index);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.PulseFactor;
        }
        /// <summary>
        /// Writes the pulse factor at the given index and returns the one the query object holds
        /// afterwards.
        /// </summary>
        public async Task<EnapiPulseFactor> SetPulseFactor(string identificationNumber, string encryptionKey, Byte index, EnapiPulseFactor pulseFactor) {
            var queryObject = new SetEnapiPulseFactor(index, pulseFactor);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.PulseFactor;
        }

        /// <summary>
        /// The timer is returned as a single byte, from 0 to 255.
        /// </summary>
        public async Task<Byte> GetSupressionTimer(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiSupressionTimer();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.SupressionTimer;
        }
        /// <summary>
        /// Returns the query object's SupressionTimer after the exchange.
        /// </summary>
        public async Task<Byte> SetSupressionTimer(string identificationNumber, string encryptionKey, Byte supressionTimer) {
            var queryObject = new SetEnapiSupressionTimer(supressionTimer);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.SupressionTimer;
        }

        /// <summary>
        /// The timer is returned as an unsigned 16-bit value.
        /// </summary>
        public async Task<UInt16> GetStartupReedTimer(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiStartupReedTimer();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.StartupReedTimer;
        }
        /// <summary>
        /// Returns the query object's StartupReedTimer after the exchange.
        /// </summary>
        public async Task<UInt16> SetStartupReedTimer(string identificationNumber, string encryptionKey, UInt16 startupReedTimer) {
            var queryObject = new SetEnapiStartupReedTimer(startupReedTimer);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.StartupReedTimer;
        }

        /// <summary>
        /// The flags are returned as one raw 16-bit value; no bits are unpacked here.
        /// </summary>
        public async Task<UInt16> GetAlarm(string identificationNumber, string encryptionKey) {
            var queryObject = new GetEnapiAlarm(1);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Flags;
        }

        /// <summary>
        /// Listen and pause timers come from one query and are returned together.
        /// </summary>
        public async Task<EnapiListenPauseTimer> GetListenTimer(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiListenTimer();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return new EnapiListenPauseTimer {
                ListenTimer = queryObject.ListenTimer,
                PauseTimer = queryObject.PauseTimer
            };
        }
        /// <summary>
        /// listenTimer is dereferenced before the exchange, so null throws; the result is rebuilt
        /// from the query object.
        /// </summary>
        public async Task<EnapiListenPauseTimer> SetListenTimer(string identificationNumber, string encryptionKey, EnapiListenPauseTimer listenTimer) {
            var queryObject = new SetEnapiListenTimer(listenTimer.ListenTimer, listenTimer.PauseTimer);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return new EnapiListenPauseTimer {
                ListenTimer = queryObject.ListenTimer,
                PauseTimer = queryObject.PauseTimer
            };
        }

        /// <summary>
        /// Reads the listen, pause, startup reed and supression timers in one batched exchange and
        /// merges them into a single EnapiTimers.
        /// </summary>
        public async Task<EnapiTimers> GetAllTimers(string identificationNumber, string encryptionKey) {
            var listenTimerQueryObject = new GetEnapiListenTimer();
            var startupReedTimerQueryObject = new GetEnapiStartupReedTimer();
            var supressionTimerQueryObject = new GetEnapiSupressionTimer();
            // The three query objects are typed as AbstractEnapiQueryObject so they can share one
            // array and one call; each is then read through its own variable.
            await Protocol.QueryDataObjects(identificationNumber, encryptionKey, new AbstractEnapiQueryObject[] {
                listenTimerQueryObject, startupReedTimerQueryObject, supressionTimerQueryObject
                });
            return new EnapiTimers {
                ListenTimer = listenTimerQueryObject.ListenTimer,
                PauseTimer = listenTimerQueryObject.PauseTimer,
                StartupReedTimer = startupReedTimerQueryObject.StartupReedTimer,
                SupressionTimer = supressionTimerQueryObject.SupressionTimer
            };
        }


        /// <summary>
        /// Returns the minimum RSSI setting as a single byte.
        /// </summary>
        public async Task<byte> GetMinRssi(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiMinRssi();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.RSSI;
        }
        /// <summary>
        /// Returns the query object's RSSI after the exchange rather than the minRssi argument.
        /// </summary>
        public async Task<byte> SetMinRssi(string identificationNumber, string encryptionKey, Byte minRssi) {
            var queryObject = new SetEnapiMinRssi(minRssi);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.RSSI;
        }

        /// <summary>
        /// Returns the flag as the query object reports it.
        /// </summary>
        public async Task<bool> GetOnlyRouteLongestPackets(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiOnlyRouteLongPackets();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.OnlyRouteLongestPackets;
        }
        /// <summary>
        /// The returned flag comes from the query object after the exchange, not the
        /// routeLongestPackets argument.
        /// </summary>
        public async Task<bool> SetOnlyRouteLongestPackets(String identificationNumber, String encryptionKey, Boolean routeLongestPackets) {
            var queryObject = new SetEnapiOnlyRouteLongPackets(routeLongestPackets);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.OnlyRouteLongestPackets;
        }

        /// <summary>
        /// Returns the encryption mode read from the device.
        /// </summary>
        public async Task<EnapiEncryptionMode> GetEncryptionMode(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiEncryptionMode();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Mode;
        }
        /// <summary>
        /// Returns the query object's Mode after the exchange.
        /// </summary>
        public async Task<EnapiEncryptionMode> SetEncryptionMode(String identificationNumber, String encryptionKey, EnapiEncryptionMode mode) {
            var queryObject = new SetEnapiEncryptionMode(mode);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Mode;
        }

        /// <summary>
        /// Returns the route messages mode read from the device.
        /// </summary>
        public async Task<EnapiRouteMessagesMode> GetRouteMessages(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiRouteMessages();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Mode;
        }
        /// <summary>
        /// Returns the query object's Mode after the exchange rather than the mode argument.
        /// </summary>
        public async Task<EnapiRouteMessagesMode> SetRouteMessages(string identificationNumber, string encryptionKey, EnapiRouteMessagesMode mode) {
            var queryObject = new SetEnapiRouteMessages(mode);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Mode;
        }

        /// <summary>
        /// Returns whether RSSI appending is on, as reported by the query object.
        /// </summary>
        public async Task<bool> GetAppendRssi(string identificationNumber, string encryptionKey) {
            var queryObject = new GetEnapiAppendRssi();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Append;
        }
        /// <summary>
        /// The returned flag comes from the query object after the exchange.
        /// </summary>
        public async Task<bool> SetAppendRssi(string identificationNumber, string encryptionKey, Boolean appendRssi) {
            var queryObject = new SetEnapiAppendRssi(appendRssi);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Append;
        }

        /// <summary>
        /// Returns the Enabled flag of the query object.
        /// </summary>
        public async Task<bool> GetAutomaticMeterInstallation(string identificationNumber, string encryptionKey) {
            var queryObject = new GetEnapiAutomaticMeterInstallation();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Enabled;
        }
        /// <summary>
        /// The parameter named appendRssi is passed as the automatic meter installation setting,
        /// and the Enabled flag from the query object is returned.
        /// </summary>
        public async Task<bool> SetAutomaticMeterInstallation(string identificationNumber, string encryptionKey, Boolean appendRssi) {
            var queryObject = new SetEnapiAutomaticMeterInstallation(appendRssi);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.Enabled;
        }

        /// <summary>
        /// Returns the used meter count as a 16-bit value read from the query object.
        /// </summary>
        public async Task<UInt16> GetEnapiSensorRoutingUsedMeters(string identificationNumber, string encryptionKey) {
            var queryObject = new GetEnapiSensorRoutingUsedMeters();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.NbrOfUsedMeters;
        }

        /// <summary>
        /// Returns the query object's ResponseMeters rather than the meters passed in.
        /// </summary>
        public async Task<EnapiSensorRoutingMeter[]> AddEnapiSensorRoutingMeters(string identificationNumber, string encryptionKey, EnapiSensorRoutingMeter[] meters) {
            var queryObject = new AddEnapiSensorRoutingMeters(meters);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.ResponseMeters;
        }

        /// <summary>
        /// Asks for routing meters starting at startIndex; how many come back is decided by the
        /// query object, and they are returned as the array it produces.
        /// </summary>
        public async Task<EnapiSensorRoutingMeter[]> GetEnapiSensorRoutingMeters(string identificationNumber, string encryptionKey, UInt16 startIndex) {
            var queryObject = new GetEnapiSensorRoutingMeters(startIndex);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.ResponseMeters;
        }

        /// <summary>
        /// Returns the query object's ResponseMeters after the delete request.
        /// </summary>
        public async Task<EnapiSensorRoutingMeter[]> DeleteEnapiSensorRoutingMeters(string identificationNumber, string encryptionKey, EnapiSensorRoutingMeter[] meters) {
            var queryObject = new DeleteEnapiSensorRoutingMeters(meters);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.ResponseMeters;
        }

        /// <summary>
        /// Returns no result; only completion of the query is visible to the caller.
        /// </summary>
        public async Task DeleteAllEnapiSensorRoutingMeters(string identificationNumber, string encryptionKey) {
            var queryObject = new DeleteAllEnapiSensorRoutingMeters();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
        }

        /// <summary>
        /// Returns the antenna gain as a single byte.
        /// </summary>
        public async Task<Byte> GetAntennaGain(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiAntennaGain();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.AntennaGain;
        }
        /// <summary>
        /// Returns the query object's AntennaGain after the exchange, not the value argument.
        /// </summary>
        public async Task<Byte> SetAntennaGain(String identificationNumber, String encryptionKey, Byte value) {
            var queryObject = new SetEnapiAntennaGain(value);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.AntennaGain;
        }

        /// <summary>
        /// Returns the next hop repeater id as a string.
        /// </summary>
        public async Task<string> GetNextHopRepeaterId(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiNextHopRepeater();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.NextHopRepeaterId;
        }
        /// <summary>
        /// Returns the id held by the query object after the exchange.
        /// </summary>
        public async Task<string> SetNextHopRepeaterId(String identificationNumber, String encryptionKey, String NextHopRepeaterId) {
            var queryObject = new SetEnapiNextHopRepeater(NextHopRepeaterId);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.NextHopRepeaterId;
        }

        /// <summary>
        /// Reads the accepted repeater id stored at one index.
        /// </summary>
        public async Task<string> GetAcceptedRepeaterId(string identificationNumber, string encryptionKey, byte acceptedRepeaterIndex) {
            var queryObject = new GetEnapiAcceptedRepeater(acceptedRepeaterIndex);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.RepeaterId;
        }
        /// <summary>
        /// Builds one query per given index, in order and keeping duplicates, and sends them in one
        /// batch; an empty array yields an empty result, and a null array throws at the foreach.
        /// </summary>
        public async Task<string[]> GetAcceptedRepeaterIds(string identificationNumber, string encryptionKey, byte[] acceptedRepeaterIndexes) {
            var queryObjects = new List<GetEnapiAcceptedRepeater>();
            foreach (var acceptedRepeaterIndex in acceptedRepeaterIndexes) {
                queryObjects.Add(new GetEnapiAcceptedRepeater(acceptedRepeaterIndex));
            }
            await Protocol.QueryDataObjects(identificationNumber, encryptionKey, queryObjects.ToArray());
            var acceptedIds = new List<string>();
            for (int i = 0; i < queryObjects.Count; i++) {
                // Element i of the result belongs to acceptedRepeaterIndexes[i], because the
                // queries are read back in the order they were built.
                acceptedIds.Add(queryObjects[i].RepeaterId);
            }
            return acceptedIds.ToArray();
        }
        /// <summary>
        /// Writes the repeater id at the given index and returns the id held by the query object
        /// afterwards.
        /// </summary>
        public async Task<string> SetAcceptedRepeaterId(string identificationNumber, string encryptionKey, byte acceptedRepeaterIndex, string acceptedRepeaterId) {
            var queryObject = new SetEnapiAcceptedRepeater(acceptedRepeaterIndex, acceptedRepeaterId);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.RepeaterId;
        }

        /// <summary>
        /// Reads the manufacturer code stored at one index and returns it as a string.
        /// </summary>
        public async Task<String> GetAcceptedManufacturerId(string identificationNumber, string encryptionKey, Byte acceptedManufacturerIndex) {
            var queryObject = new GetEnapiAcceptedManufacturer(acceptedManufacturerIndex);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.ManufacturerCode;
        }
        /// <summary>
        /// Writes the manufacturer id at the given index and returns the query object's
        /// ManufacturerCode afterwards.
        /// </summary>
        public async Task<String> SetAcceptedManufacturerId(string identificationNumber, string encryptionKey, Byte acceptedManufacturerIndex, String acceptedManufacturerId) {
            var queryObject = new SetEnapiAcceptedManufacturer(acceptedManufacturerIndex, acceptedManufacturerId);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.ManufacturerCode;
        }
        /// <summary>
        /// Works like GetAcceptedRepeaterIds: one query per index, sent in one batch, with results
        /// kept in input order; an empty array gives an empty result, and a null array throws.
        /// </summary>
        public async Task<String[]> GetAcceptedManufacturerIds(string identificationNumber, string encryptionKey, Byte[] acceptedManufacturerIndexes) {
            var queryObjects = new List<GetEnapiAcceptedManufacturer>();
            foreach (var acceptedManufacturerIndex in acceptedManufacturerIndexes) {
                queryObjects.Add(new GetEnapiAcceptedManufacturer(acceptedManufacturerIndex));
            }
            await Protocol.QueryDataObjects(identificationNumber, encryptionKey, queryObjects.ToArray());
            var acceptedIds = new List<String>();
            for (int i = 0; i < queryObjects.Count; i++) {
                acceptedIds.Add(queryObjects[i].ManufacturerCode);
            }
            return acceptedIds.ToArray();
        }

        /// <summary>
        /// Returns the maximum hop count as a single byte.
        /// </summary>
        public async Task<Byte> GetMaxHops(String identificationNumber, String encryptionKey) {
            var queryObject = new GetEnapiMaxHops();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.MaxHops;
        }
        /// <summary>
        /// Returns the query object's MaxHops after the exchange, not the maxHops argument.
        /// </summary>
        public async Task<Byte> SetMaxHops(string identificationNumber, string encryptionKey, Byte maxHops) {
            var queryObject = new SetEnapiMaxHops(maxHops);
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
            return queryObject.MaxHops;
        }

        /// <summary>
        /// Sends the restart request and reads nothing back; DongleVersion and the connection state
        /// held here are left as they were.
        /// </summary>
        public async Task RestartCpu(String identificationNumber, String encryptionKey) {
            var queryObject = new EnapiRestartCpu();
            await Protocol.QueryDataObject(identificationNumber, encryptionKey, queryObject);
        }
    }
}
