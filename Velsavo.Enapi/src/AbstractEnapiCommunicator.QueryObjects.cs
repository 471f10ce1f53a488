/*
 * Async accessors for transmit interval, VIF, radio options, accepted repeaters, auto-lock and
 * credentials, suppression timers, modem upload interval, TLS, MQTT topic prefix, apply and
 * upgrade triggers, alarm flags and UART output. Each method builds one query object, awaits
 * QueryDataObject (QueryDataObjects for the repeater list) and reads a property back from the same
 * object. A few add logic of their own: the auto-lock restarts turn a key or BCD password into
 * bytes, ChangeAccessPassword turns a refused change into an exception, the suppression timer
 * methods take the first array element, UpgradeBridge sends one query per MCU in turn, and the
 * UART methods forward an optional timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;

namespace Velsavo.Enapi
{
    /// <summary>
    /// Get/Set methods of the device settings. Each one runs its query object against the device
    /// named by IdentificationNumber and returns what the object holds after the response, which
    /// may differ from the value sent.
    /// </summary>
    public abstract partial class AbstractEnapiCommunicator
    {
        #region Transmit interval and VIF

        public async Task<ushort> GetTxInterval()
        {
            // Returns the interval as a raw ushort with no unit conversion.
            var queryObject = new GetEnapiTxInterval();
            await QueryDataObject(queryObject);
            return queryObject.TxInterval;
        }

        public async Task<ushort> SetTxInterval(ushort txInterval)
        {
            // ushort caps txInterval at 65535; no other range check is made here.
            var queryObject = new SetEnapiTxInterval(txInterval);
            await QueryDataObject(queryObject);
            return queryObject.TxInterval;
        }

        public async Task<MbusVif> GetVif()
        {
            // The VIF uses the M-Bus query types rather than ENAPI ones, but follows the same
            // build, await and read pattern.
            var queryObject = new GetMbusVif();
            await QueryDataObject(queryObject);
            return queryObject.Vif;
        }

        public async Task<MbusVif> SetVif(MbusVif vif)
        {
            var queryObject = new SetMbusVif(vif);
            await QueryDataObject(queryObject);
            return queryObject.Vif;
        }

        #endregion

        #region Radio

        public async Task<byte> GetAntennaGain()
        {
            var queryObject = new GetEnapiAntennaGain();
            await QueryDataObject(queryObject);
            return queryObject.AntennaGain;
        }

        public async Task<byte> SetAntennaGain(byte antennaGain)
        {
            // antennaGain is a byte and is passed unchanged; no range check is made here.
            var queryObject = new SetEnapiAntennaGain(antennaGain);
            await QueryDataObject(queryObject);
            return queryObject.AntennaGain;
        }

        public async Task<bool> GetAppendRssi()
        {
            var queryObject = new GetEnapiAppendRssi();
            await QueryDataObject(queryObject);
            return queryObject.Append;
        }

        public async Task<bool> SetAppendRssi(bool appendRssi)
        {
            // The flag read back after the write is returned.
            var queryObject = new SetEnapiAppendRssi(appendRssi);
            await QueryDataObject(queryObject);
            return queryObject.Append;
        }

        public async Task<bool> GetAsyncSyncSupression()
        {
            var queryObject = new GetEnapiAsyncSyncSupression();
            await QueryDataObject(queryObject);
            return queryObject.Enabled;
        }

        public async Task<bool> SetAsyncSyncSupression(bool enabled)
        {
            // The flag read back after the write is returned.
            var queryObject = new SetEnapiAsyncSyncSupression(enabled);
            await QueryDataObject(queryObject);
            return queryObject.Enabled;
        }

        public async Task<EnapiWmbusAntenna> GetWmbusAntenna()
        {
            var queryObject = new GetEnapiWmbusAntenna();
            await QueryDataObject(queryObject);
            return queryObject.WmbusAntenna;
        }

        public async Task<EnapiWmbusAntenna> SetWmbusAntenna(EnapiWmbusAntenna wmbusAntenna)
        {
            // The antenna enum is passed through unchanged.
            var queryObject = new SetEnapiWmbusAntenna(wmbusAntenna);
            await QueryDataObject(queryObject);
            return queryObject.WmbusAntenna;
        }

        /// <summary>
        /// One batched query for all the indexes given; element i of the result belongs to
        /// acceptedRepeaterIndexes[i].
        /// </summary>
        public async Task<string[]> GetAcceptedRepeaterIds(byte[] acceptedRepeaterIndexes)
        {
            // ToArray fixes the query objects so the ones read are the ones queried; a null array
            // throws from Select before anything is sent.
            var queryObjects = acceptedRepeaterIndexes.Select(index => new GetEnapiAcceptedRepeater(index)).ToArray();
            await QueryDataObjects(queryObjects);
            // Select keeps the order of the array; an empty index array gives an empty result.
            return queryObjects.Select(queryObject => queryObject.RepeaterId).ToArray();
        }

        public async Task<string> SetAcceptedRepeaterId(byte acceptedRepeaterIndex, string acceptedRepeaterId)
        {
            // Index and id go into the query as given; no check of the id string is made here.
            var queryObject = new SetEnapiAcceptedRepeater(acceptedRepeaterIndex, acceptedRepeaterId);
            await QueryDataObject(queryObject);
            return queryObject.RepeaterId;
        }

        #endregion

        #region Auto-lock, keys and passwords

        public async Task<EnapiAutoLock> GetAutoLock()
        {
            var queryObject = new GetEnapiAutoLock();
            await QueryDataObject(queryObject);
            return queryObject.AutoLock;
        }

        public async Task<EnapiAutoLockStatus> GetAutoLockStatus()
        {
            // The status object comes from a separate query from GetAutoLock.
            var queryObject = new GetEnapiAutoLockStatus();
            await QueryDataObject(queryObject);
            return queryObject.AutoLockStatus;
        }

        /// <summary>
        /// Restarts the auto-lock (unlocks) with the EncryptionKey.
        /// </summary>
        public async Task<EnapiAutoLockStatus> RestartAutoLockWithEncryptionKey()
        {
            // When EncryptionKeyBytes is null an empty byte array is sent instead, so the query is
            // still built rather than failing on null here.
            var queryObject = new RestartEnapiAutoLock(EncryptionKeyBytes ?? new byte[0]);
            await QueryDataObject(queryObject);
            return queryObject.AutoLockStatus;
        }

        /// <summary>
        /// Restarts the auto-lock (unlocks) with an access password of 8 BCD digits.
        /// </summary>
        public async Task<EnapiAutoLockStatus> RestartAutoLockWithAccessPassword(string accessPassword)
        {
            // Surrounding spaces are trimmed before the BCD conversion; a null password reaches
            // BcdStringToBytes as null through the ?. operator.
            var queryObject = new RestartEnapiAutoLock(ByteHelper.BcdStringToBytes(accessPassword?.Trim()));
            await QueryDataObject(queryObject);
            return queryObject.AutoLockStatus;
        }

        /// <summary>
        /// Sets a new AES key (32 hex digits) and returns the key the device reports, or the key
        /// sent when the device only confirms the change.
        /// </summary>
        public async Task<string> SetAesKey(string aesKey)
        {
            // The key string is passed to the query as given; no length or hex check happens here.
            var queryObject = new SetEnapiAesKey(aesKey);
            await QueryDataObject(queryObject);
            return queryObject.AesKey;
        }

        /// <summary>
        /// Changes the access password of the given level; throws when the device refuses it.
        /// </summary>
        public async Task ChangeAccessPassword(string oldPassword, string newPassword, byte newPasswordLevel)
        {
            // Old and new password and the level all go into one query object.
            var queryObject = new ChangeEnapiPassword(oldPassword, newPassword, newPasswordLevel);
            await QueryDataObject(queryObject);
            // A false flag becomes an Exception with the localised incorrect-password message; on
            // success the method just returns.
            if (!queryObject.SuccessfullyChanged)
            {
                throw new Exception(Resources.Enapi.IncorrectAccessPassword);
            }
        }

        #endregion

        #region Suppression timer indexes

        /// <summary>
        /// Reads one suppression timer index (slot).
        /// </summary>
        public async Task<EnapiSuppressionTimerIndex> GetSuppressionTimerIndex(byte index)
        {
            // The index constructor asks for one slot, but the result is still an array.
            var queryObject = new GetEnapiSuppressionTimerIndexes(index);
            await QueryDataObject(queryObject);
            // ?. with FirstOrDefault returns null when the array is null or empty, so a missing
            // slot reaches the caller as null, not as an exception.
            return queryObject.SuppressionTimerIndexes?.FirstOrDefault();
        }

        /// <summary>
        /// Reads all suppression timer indexes.
        /// </summary>
        public async Task<EnapiSuppressionTimerIndex[]> GetAllSuppressionTimerIndexes()
        {
            // The parameterless constructor asks for all slots; the array is returned with no null
            // or length check.
            var queryObject = new GetEnapiSuppressionTimerIndexes();
            await QueryDataObject(queryObject);
            return queryObject.SuppressionTimerIndexes;
        }

        public async Task<EnapiSuppressionTimerIndex> SetSuppressionTimerIndex(EnapiSuppressionTimerIndex suppressionTimerIndex)
        {
            var queryObject = new SetEnapiSuppressionTimerIndex(suppressionTimerIndex);
            await QueryDataObject(queryObject);
            // Same first-element reduction as GetSuppressionTimerIndex: null when the query holds
            // no entries.
            return queryObject.SuppressionTimerIndexes?.FirstOrDefault();
        }

        #endregion

        #region Modem, MQTT, internet and upgrades

        public async Task<byte> GetMinModemCommUploadInterval()
        {
            var queryObject = new GetEnapiMinModemUploadInterval();
            await QueryDataObject(queryObject);
            return queryObject.MinInterval;
        }

        public async Task<byte> SetMinModemCommUploadInterval(byte minInterval)
        {
            // minInterval is a byte, so the type limits it to 255.
            var queryObject = new SetEnapiMinModemUploadInterval(minInterval);
            await QueryDataObject(queryObject);
            return queryObject.MinInterval;
        }

        public async Task<EnapiTls> GetTls()
        {
            var queryObject = new GetEnapiTls();
            await QueryDataObject(queryObject);
            return queryObject.Tls;
        }

        public async Task<EnapiTls> SetTls(EnapiTls tls)
        {
            // The TLS object is passed whole and the one read back is returned.
            var queryObject = new SetEnapiTls(tls);
            await QueryDataObject(queryObject);
            return queryObject.Tls;
        }

        public async Task<string> GetMqttTopicPrefix()
        {
            var queryObject = new GetMqttTopicPrefix();
            await QueryDataObject(queryObject);
            return queryObject.Prefix;
        }

        public async Task<string> SetMqttTopicPrefix(string prefix)
        {
            // Unlike SetModemCommParam, a null prefix is passed through here unchanged.
            var queryObject = new SetMqttTopicPrefix(prefix);
            await QueryDataObject(queryObject);
            return queryObject.Prefix;
        }

        /// <summary>
        /// Applies the Ethernet settings given before; the device restarts.
        /// </summary>
        public async Task ApplyEthernetSettings()
        {
            // Created inline because nothing is read back.
            await QueryDataObject(new EnapiApplyEthernetSettings());
        }

        /// <summary>
        /// Applies the modem communication settings given before.
        /// </summary>
        public async Task ApplyModemCommSettings()
        {
            await QueryDataObject(new EnapiApplyModemCommSettings());
        }

        /// <summary>
        /// Applies the MQTT settings given before.
        /// </summary>
        public async Task ApplyMqttSettings()
        {
            await QueryDataObject(new EnapiApplyMqttSettings());
        }

        /// <summary>
        /// Starts the firmware upgrade of each MCU of the bridge, one query per MCU.
        /// </summary>
        public async Task UpgradeBridge(EnapiUpgradeBridgeParams parameters)
        {
            // MCUs are handled strictly one after another: each query is awaited before the next,
            // and an exception stops the loop so later MCUs get no query. A null Mcus throws; an
            // empty list sends nothing.
            foreach (var mcu in parameters.Mcus)
            {
                await QueryDataObject(new EnapiUpgradeBridge(mcu));
            }
        }

        /// <summary>
        /// Starts the firmware upgrade of the bridge modem.
        /// </summary>
        public async Task UpgradeBridgeModem(EnapiUpgradeBridgeModemParams parameters)
        {
            // Only FirmwareUrl is taken from the parameters object.
            await QueryDataObject(new EnapiUpgradeBridgeModem(parameters.FirmwareUrl));
        }

        #endregion

        #region Alarm and UART output

        /// <summary>
        /// Reads the alarm flags selected by request.
        /// </summary>
        public async Task<ushort> GetAlarm(ushort request)
        {
            // request goes to the query unchanged, and the flags come back as a raw ushort for the
            // caller to decode.
            var queryObject = new GetEnapiAlarm(request);
            await QueryDataObject(queryObject);
            return queryObject.Flags;
        }

        /// <summary>
        /// Clears the given alarm flags; returns the flags the device reports.
        /// </summary>
        public async Task<ushort> ClearAlarm(ushort flags)
        {
            // The flags read back after the clear are returned, not the argument.
            var queryObject = new ClearEnapiAlarm(flags);
            await QueryDataObject(queryObject);
            return queryObject.Flags;
        }

        /// <summary>
        /// timeoutMillis defaults to null and goes to the QueryDataObject overload that takes a
        /// timeout; the two UART methods are the only ones in this file that pass one.
        /// </summary>
        public async Task<EnapiUartOutputMode> GetUartOutputMode(int? timeoutMillis = null)
        {
            var queryObject = new GetEnapiUartOutputMode();
            await QueryDataObject(queryObject, timeoutMillis);
            return queryObject.UartOutputMode;
        }

        public async Task<EnapiUartOutputMode> SetUartOutputMode(EnapiUartOutputMode uartOutputMode, int? timeoutMillis = null)
        {
            var queryObject = new SetEnapiUartOutputMode(uartOutputMode);
            // The timeout applies to this query only; the mode read back after the write is
            // returned.
            await QueryDataObject(queryObject, timeoutMillis);
            return queryObject.UartOutputMode;
        }

        #endregion
    }
}
