/*
 * Thin async accessors for a device's identity, M-Bus mode, encryption, sound indications, routing
 * rules and Mioty bridge options. Each method builds one query object (Get types take nothing or a
 * slot index, Set types take the value to write), awaits QueryDataObject, and then reads a result
 * property from that same object, which carries both the request and the response.
 * GetManufacturersToRoute is the one method here that builds several objects and passes them
 * together to QueryDataObjects. Nothing in these methods keeps state between calls.
 */
using System.Linq;
using System.Threading.Tasks;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;

namespace Velsavo.Enapi
{
    /// <summary>
    /// Get/Set methods of the identity, radio and routing settings. Each Set returns the value the
    /// device answers with, which may differ from the value sent.
    /// </summary>
    public abstract partial class AbstractEnapiCommunicator
    {
        #region Identity and M-Bus mode

        public async Task<EnapiDeviceId> GetDeviceId()
        {
            // The object is kept in a local because its DeviceId property is read after the query
            // completes.
            var queryObject = new GetEnapiDeviceId();
            await QueryDataObject(queryObject);
            // Read only after the await; if QueryDataObject throws, the exception reaches the
            // caller and no id is returned.
            return queryObject.DeviceId;
        }

        public async Task<EnapiMbusMode> GetMbusMode()
        {
            var queryObject = new GetEnapiMbusMode();
            await QueryDataObject(queryObject);
            return queryObject.MbusMode;
        }

        /// <summary>
        /// Input mode, output mode and output frame format are always written together.
        /// </summary>
        public async Task<EnapiMbusMode> SetMbusMode(EnapiMbusModeInputType inputMode, EnapiMbusModeOutputType outputMode, EnapiMbusFrameOutputFormat outputModeFormat)
        {
            // All three parts go into one query object, so none of them can be changed alone
            // through this method.
            var queryObject = new SetEnapiMbusMode(inputMode, outputMode, outputModeFormat);
            await QueryDataObject(queryObject);
            // Returns the combined mode from the query object rather than the three arguments, so
            // the caller can compare it with what was sent.
            return queryObject.MbusMode;
        }

        public async Task<EnapiEncryptionMode> GetEncryptionMode()
        {
            var queryObject = new GetEnapiEncryptionMode();
            await QueryDataObject(queryObject);
            return queryObject.Mode;
        }

        public async Task<EnapiEncryptionMode> SetEncryptionMode(EnapiEncryptionMode mode)
        {
            // The mode enum is handed over unchanged; no check of its value is made here.
            var queryObject = new SetEnapiEncryptionMode(mode);
            await QueryDataObject(queryObject);
            return queryObject.Mode;
        }

        public async Task<EnapiSoundIndications> GetSoundIndications()
        {
            var queryObject = new GetEnapiSoundIndications();
            await QueryDataObject(queryObject);
            return queryObject.SoundIndications;
        }

        public async Task<EnapiSoundIndications> SetSoundIndications(EnapiSoundIndications soundIndications)
        {
            var queryObject = new SetEnapiSoundIndications(soundIndications);
            await QueryDataObject(queryObject);
            return queryObject.SoundIndications;
        }

        #endregion

        #region Routing

        /// <summary>
        /// Returned as a raw byte with no conversion to a signed or dBm value; the caller
        /// interprets it.
        /// </summary>
        public async Task<byte> GetMinRssi()
        {
            var queryObject = new GetEnapiMinRssi();
            await QueryDataObject(queryObject);
            return queryObject.RSSI;
        }

        public async Task<byte> SetMinRssi(byte minRssi)
        {
            // minRssi goes to the query as given; any byte from 0 to 255 is accepted here.
            var queryObject = new SetEnapiMinRssi(minRssi);
            await QueryDataObject(queryObject);
            return queryObject.RSSI;
        }

        public async Task<bool> GetOnlyRouteLongestPackets()
        {
            var queryObject = new GetEnapiOnlyRouteLongPackets();
            await QueryDataObject(queryObject);
            return queryObject.OnlyRouteLongestPackets;
        }

        public async Task<bool> SetOnlyRouteLongestPackets(bool onlyRouteLongestPackets)
        {
            // The flag is passed unchanged, and the value returned is read from the query object
            // after the write.
            var queryObject = new SetEnapiOnlyRouteLongPackets(onlyRouteLongestPackets);
            await QueryDataObject(queryObject);
            return queryObject.OnlyRouteLongestPackets;
        }

        public async Task<EnapiRouteMessagesMode> GetRouteMessages()
        {
            var queryObject = new GetEnapiRouteMessages();
            await QueryDataObject(queryObject);
            return queryObject.Mode;
        }

        public async Task<EnapiRouteMessagesMode> SetRouteMessages(EnapiRouteMessagesMode mode)
        {
            // The route mode enum is passed through unchanged.
            var queryObject = new SetEnapiRouteMessages(mode);
            await QueryDataObject(queryObject);
            return queryObject.Mode;
        }

        public async Task<string> GetNextHopRepeaterId()
        {
            var queryObject = new GetEnapiNextHopRepeater();
            await QueryDataObject(queryObject);
            return queryObject.NextHopRepeaterId;
        }

        /// <summary>
        /// FFFFFFFF clears the next hop.
        /// </summary>
        public async Task<string> SetNextHopRepeaterId(string nextHopRepeaterId)
        {
            // The id string goes to the query object as given; no trimming, padding or hex check
            // happens in this method.
            var queryObject = new SetEnapiNextHopRepeater(nextHopRepeaterId);
            await QueryDataObject(queryObject);
            return queryObject.NextHopRepeaterId;
        }

        public async Task<byte> GetMaxHops()
        {
            var queryObject = new GetEnapiMaxHops();
            await QueryDataObject(queryObject);
            return queryObject.MaxHops;
        }

        public async Task<byte> SetMaxHops(byte maxHops)
        {
            // maxHops is a byte, so the type alone limits it to 255; no smaller bound is applied
            // here.
            var queryObject = new SetEnapiMaxHops(maxHops);
            await QueryDataObject(queryObject);
            return queryObject.MaxHops;
        }

        /// <summary>
        /// One batched query for all the slot indexes given; element i of the result belongs to
        /// manufacturerIndexes[i].
        /// </summary>
        public async Task<EnapiManufacturerToRoute[]> GetManufacturersToRoute(byte[] manufacturerIndexes)
        {
            // ToArray builds the query objects once, so the same instances are queried and then
            // read; a lazy Select would create fresh, unqueried objects on the second pass. A null
            // array throws from Select before anything is sent.
            var queryObjects = manufacturerIndexes.Select(index => new GetEnapiManufacturerToRoute(index)).ToArray();
            await QueryDataObjects(queryObjects);
            // Select keeps the order of the array, which is what ties each result to its index; an
            // empty index array gives an empty result.
            return queryObjects.Select(queryObject => queryObject.ManufacturerToRoute).ToArray();
        }

        /// <summary>
        /// Writes the slot named by manufacturerToRoute.Index; an empty manufacturer code clears it
        /// (wildcard).
        /// </summary>
        public async Task<EnapiManufacturerToRoute> SetManufacturerToRoute(EnapiManufacturerToRoute manufacturerToRoute)
        {
            // The whole object is passed, so the slot written is chosen by its Index and not by a
            // separate argument.
            var queryObject = new SetEnapiManufacturerToRoute(manufacturerToRoute);
            await QueryDataObject(queryObject);
            return queryObject.ManufacturerToRoute;
        }

        public async Task<bool> GetAutomaticMeterInstallation()
        {
            var queryObject = new GetEnapiAutomaticMeterInstallation();
            await QueryDataObject(queryObject);
            return queryObject.Enabled;
        }

        public async Task<bool> SetAutomaticMeterInstallation(bool enabled)
        {
            // The value returned comes from the query object, not from the enabled argument.
            var queryObject = new SetEnapiAutomaticMeterInstallation(enabled);
            await QueryDataObject(queryObject);
            return queryObject.Enabled;
        }

        #endregion

        #region Mioty bridge

        public async Task<bool> GetAutomaticMeterListClear()
        {
            var queryObject = new GetEnapiAutomaticMeterListClear();
            await QueryDataObject(queryObject);
            return queryObject.Enabled;
        }

        public async Task<bool> SetAutomaticMeterListClear(bool enabled)
        {
            // Same pattern as SetAutomaticMeterInstallation, on its own query type.
            var queryObject = new SetEnapiAutomaticMeterListClear(enabled);
            await QueryDataObject(queryObject);
            return queryObject.Enabled;
        }

        public async Task<ushort> GetMaxDevices()
        {
            var queryObject = new GetEnapiMaxDevices();
            await QueryDataObject(queryObject);
            return queryObject.MaxDevices;
        }

        public async Task<ushort> SetMaxDevices(ushort maxDevices)
        {
            // maxDevices is a ushort, so the type caps it at 65535; no other range check is made
            // here.
            var queryObject = new SetEnapiMaxDevices(maxDevices);
            await QueryDataObject(queryObject);
            return queryObject.MaxDevices;
        }

        public async Task<bool> GetIgnoreDutyCycle()
        {
            var queryObject = new GetEnapiIgnoreDutyCycle();
            await QueryDataObject(queryObject);
            return queryObject.Ignore;
        }

        public async Task<bool> SetIgnoreDutyCycle(bool ignoreDutyCycle)
        {
            // The Ignore property is read back after the write.
            var queryObject = new SetEnapiIgnoreDutyCycle(ignoreDutyCycle);
            await QueryDataObject(queryObject);
            return queryObject.Ignore;
        }

        public async Task<EnapiMiotyFormat> GetMiotyFormat()
        {
            var queryObject = new GetEnapiMiotyFormat();
            await QueryDataObject(queryObject);
            return queryObject.Format;
        }

        public async Task<EnapiMiotyFormat> SetMiotyFormat(EnapiMiotyFormat format)
        {
            // The format enum is passed through unchanged.
            var queryObject = new SetEnapiMiotyFormat(format);
            await QueryDataObject(queryObject);
            return queryObject.Format;
        }

        public async Task<EnapiLbtMiotyBridge> GetLbtMiotyBridge()
        {
            var queryObject = new GetEnapiLbtMiotyBridge();
            await QueryDataObject(queryObject);
            return queryObject.Lbt;
        }

        public async Task<EnapiLbtMiotyBridge> SetLbtMiotyBridge(EnapiLbtMiotyBridge lbt)
        {
            // The LBT settings object is passed whole and the one read back is returned.
            var queryObject = new SetEnapiLbtMiotyBridge(lbt);
            await QueryDataObject(queryObject);
            return queryObject.Lbt;
        }

        /// <summary>
        /// Completes once the bridge confirms that it sends the test packet.
        /// </summary>
        public async Task SendMiotyTestPacket()
        {
            // Created inline because nothing is read back; only completion or an exception matters
            // to the caller.
            await QueryDataObject(new SendEnapiMiotyTestPacket());
        }

        #endregion
    }
}
