using System;
using System.Threading.Tasks;
using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;
using Velsavo.Mbus.Models;

namespace Velsavo.Enapi
{
    /// <summary>
    /// Tables (device type and custom meter suppression timers, manual meters), factory reset and
    /// restart, custom query, debug, the pulse extension card and the pulse meter / pulse counter /
    /// Modbus master settings.
    /// </summary>
    public abstract partial class AbstractEnapiCommunicator
    {
        #region Device type and custom meter suppression timers

        /// <summary>
        /// Reads one slot of the device type suppression timer table; an unused slot comes back
        /// with SuppressionTimerIndex 0xFF.
        /// </summary>
        public async Task<EnapiDeviceTypeSuppressionTimer> GetDeviceTypeSuppressionTimer(uint slotIndex)
        {
            var queryObject = new GetEnapiDeviceTypeSuppressionTimer(Convert.ToByte(slotIndex));
            await QueryDataObject(queryObject);
            return queryObject.DeviceTypeSuppressionTimer;
        }

        public async Task<uint> GetDeviceTypeSuppressionTimerUsedSlots()
        {
            var queryObject = new GetEnapiDeviceTypeSuppressionTimerUsedSlots();
            await QueryDataObject(queryObject);
            return queryObject.NbrOfUsedSlots;
        }

        /// <summary>
        /// Adds the mapping in a free slot; the result names the slot (SLOT_INDEX_UNUSED when the
        /// table is full).
        /// </summary>
        public async Task<EnapiDeviceTypeSuppressionTimer> AddDeviceTypeSuppressionTimer(EnapiDeviceTypeSuppressionTimer mapping)
        {
            var queryObject = new SetEnapiDeviceTypeSuppressionTimer(new EnapiDeviceTypeSuppressionTimer(EnapiDeviceTypeSuppressionTimer.SLOT_INDEX_UNUSED, mapping.DeviceType, mapping.SuppressionTimerIndex));
            await QueryDataObject(queryObject);
            return queryObject.DeviceTypeSuppressionTimer;
        }

        /// <summary>
        /// Clears the mapping's slot; the result echoes the slot cleared.
        /// </summary>
        public async Task<EnapiDeviceTypeSuppressionTimer> DeleteDeviceTypeSuppressionTimer(EnapiDeviceTypeSuppressionTimer mapping)
        {
            var queryObject = new SetEnapiDeviceTypeSuppressionTimer(new EnapiDeviceTypeSuppressionTimer(mapping.SlotIndex));
            await QueryDataObject(queryObject);
            return queryObject.DeviceTypeSuppressionTimer;
        }

        public async Task DeleteAllDeviceTypeSuppressionTimers()
        {
            await QueryDataObject(new SetEnapiDeviceTypeSuppressionTimer(new EnapiDeviceTypeSuppressionTimer()));
        }

        /// <summary>
        /// Sets the custom suppression timer of the manual meters matching the pattern; returns how
        /// many meters the device changed.
        /// </summary>
        public async Task<uint> SetCustomMeterSuppressionTimer(EnapiCustomMeterSuppressionTimer customMeterSuppressionTimer)
        {
            var queryObject = new SetEnapiCustomMeterSuppressionTimer(customMeterSuppressionTimer);
            await QueryDataObject(queryObject);
            return queryObject.NbrOfChangedMeters;
        }

        #endregion

        #region Manual meters (sensor routing table)

        public async Task<ushort> GetEnapiSensorRoutingUsedSlots()
        {
            var queryObject = new GetEnapiSensorRoutingUsedMeters();
            await QueryDataObject(queryObject);
            return queryObject.NbrOfUsedMeters;
        }

        /// <summary>
        /// Reads one page of meters from startIndex on; its last entry is the INDEX_MORE or
        /// INDEX_UNUSED marker.
        /// </summary>
        public async Task<EnapiSensorRoutingMeter[]> GetEnapiSensorRoutingMeters(ushort startIndex)
        {
            var queryObject = new GetEnapiSensorRoutingMeters(startIndex);
            await QueryDataObject(queryObject);
            return queryObject.ResponseMeters;
        }

        /// <summary>
        /// Adds the first meters given (as many as fit in one query); returns the meters listed in
        /// the response, which the caller removes from its pending list before calling again.
        /// </summary>
        public async Task<EnapiSensorRoutingMeter[]> AddEnapiSensorRoutingMeters(EnapiSensorRoutingMeter[] meters)
        {
            var queryObject = new AddEnapiSensorRoutingMeters(meters);
            await QueryDataObject(queryObject);
            return queryObject.ResponseMeters;
        }

        /// <summary>
        /// Deletes the first meters given (as many as fit in one query); returns the meters listed
        /// in the response.
        /// </summary>
        public async Task<EnapiSensorRoutingMeter[]> DeleteEnapiSensorRoutingMeters(EnapiSensorRoutingMeter[] meters)
        {
            var queryObject = new DeleteEnapiSensorRoutingMeters(meters);
            await QueryDataObject(queryObject);
            return queryObject.ResponseMeters;
        }

        public async Task DeleteAllEnapiSensorRoutingMeters()
        {
            await QueryDataObject(new DeleteAllEnapiSensorRoutingMeters());
        }

        #endregion

        #region Factory reset, restart, custom query and debug

        public async Task FactoryReset()
        {
            await QueryDataObject(new EnapiFactoryReset());
        }

        /// <summary>
        /// Restarts the device. It restarts without answering, so running out of time waiting for
        /// an answer is the expected end and is only logged.
        /// </summary>
        public async Task RestartCpu()
        {
            try
            {
                await QueryDataObject(new EnapiRestartCpu());
            }
            catch (EnapiCommandTimeoutException ex)
            {
                Logger.Info("No response to restart -- expected, the device restarts", ex);
            }
        }

        /// <summary>
        /// Sends a raw command (and payload) to the device with the given identification number
        /// and key, which stand in for IdentificationNumber and EncryptionKey during the query. The
        /// packets themselves are reported by EnapiPacketizer's generated and response events.
        /// </summary>
        public async Task<EnapiCustomQueryResponse> CustomQuery(string identificationNumber, string encryptionKey, byte[] command, byte[] payload = null)
        {
            var queryObject = new EnapiCustomQuery(command, payload);
            var previousIdentificationNumber = IdentificationNumber;
            var previousEncryptionKey = EncryptionKey;
            IdentificationNumber = identificationNumber;
            EncryptionKey = encryptionKey;
            try
            {
                await QueryDataObject(queryObject);
            }
            finally
            {
                IdentificationNumber = previousIdentificationNumber;
                EncryptionKey = previousEncryptionKey;
            }
            return new EnapiCustomQueryResponse
            {
                RequestCommand = queryObject.RequestCommand,
                RequestPayload = queryObject.RequestPayload,
                ResponseCommand = queryObject.ResponseCommand,
                ResponsePayload = queryObject.ResponsePayload
            };
        }

        /// <summary>
        /// Sets the debug mode (On: extended debug packets over the wired link); returns the mode
        /// the device reports.
        /// </summary>
        public async Task<EnapiDebug> SetDebug(EnapiDebug debug)
        {
            var queryObject = new SetEnapiDebug(debug);
            await QueryDataObject(queryObject);
            return queryObject.Debug;
        }

        #endregion

        #region Pulse extension card

        public async Task<EnapiExtensionCardType> GetExtensionCardType()
        {
            var queryObject = new GetEnapiExtensionCardType();
            await QueryDataObject(queryObject);
            return queryObject.ExtensionCardType;
        }

        public async Task<uint> GetExtensionCardReadInterval()
        {
            var queryObject = new GetEnapiExtensionCardReadInterval();
            await QueryDataObject(queryObject);
            return queryObject.ReadInterval;
        }

        public async Task<uint> SetExtensionCardReadInterval(uint readInterval)
        {
            var queryObject = new SetEnapiExtensionCardReadInterval(readInterval);
            await QueryDataObject(queryObject);
            return queryObject.ReadInterval;
        }

        public async Task<byte> GetPulseLength(byte index)
        {
            var queryObject = new GetEnapiPulseLength(index);
            await QueryDataObject(queryObject);
            return queryObject.PulseLength;
        }

        public async Task<byte> SetPulseLength(byte index, byte pulseLength)
        {
            var queryObject = new SetEnapiPulseLength(index, pulseLength);
            await QueryDataObject(queryObject);
            return queryObject.PulseLength;
        }

        public async Task<EnapiPulsePullup> GetPulsePullup(byte index)
        {
            var queryObject = new GetEnapiPulsePullup(index);
            await QueryDataObject(queryObject);
            return queryObject.PulsePullup;
        }

        public async Task<EnapiPulsePullup> SetPulsePullup(byte index, EnapiPulsePullup pulsePullup)
        {
            var queryObject = new SetEnapiPulsePullup(index, pulsePullup);
            await QueryDataObject(queryObject);
            return queryObject.PulsePullup;
        }

        public async Task<EnapiPulseVoltage> GetPulseVoltage()
        {
            var queryObject = new GetEnapiPulseVoltage();
            await QueryDataObject(queryObject);
            return queryObject.PulseVoltage;
        }

        public async Task<EnapiPulseVoltage> SetPulseVoltage(EnapiPulseVoltage pulseVoltage)
        {
            var queryObject = new SetEnapiPulseVoltage(pulseVoltage);
            await QueryDataObject(queryObject);
            return queryObject.PulseVoltage;
        }

        #endregion

        #region Pulse meter and pulse counter

        /// <summary>
        /// Reads the pulse count of the pulse input with the given index.
        /// </summary>
        public async Task<ulong> GetPulse(byte index)
        {
            var queryObject = new GetEnapiPulse(index);
            await QueryDataObject(queryObject);
            return queryObject.Pulse;
        }

        public async Task<ulong> SetPulse(byte index, ulong pulse)
        {
            var queryObject = new SetEnapiPulse(index, pulse);
            await QueryDataObject(queryObject);
            return queryObject.Pulse;
        }

        public async Task<EnapiPulseFactor> GetPulseFactor(byte index)
        {
            var queryObject = new GetEnapiPulseFactor(index);
            await QueryDataObject(queryObject);
            return queryObject.PulseFactor;
        }

        public async Task<EnapiPulseFactor> SetPulseFactor(byte index, EnapiPulseFactor pulseFactor)
        {
            var queryObject = new SetEnapiPulseFactor(index, pulseFactor);
            await QueryDataObject(queryObject);
            return queryObject.PulseFactor;
        }

        public async Task<string> GetMeterId()
        {
            var queryObject = new GetEnapiMeterId();
            await QueryDataObject(queryObject);
            return queryObject.MeterId;
        }

        public async Task<string> SetMeterId(string meterId)
        {
            var queryObject = new SetEnapiMeterId(meterId);
            await QueryDataObject(queryObject);
            return queryObject.MeterId;
        }

        public async Task<MbusDeviceType> GetNodeType()
        {
            var queryObject = new GetEnapiNodeType();
            await QueryDataObject(queryObject);
            return queryObject.NodeType;
        }

        public async Task<MbusDeviceType> SetNodeType(MbusDeviceType nodeType)
        {
            var queryObject = new SetEnapiNodeType(nodeType);
            await QueryDataObject(queryObject);
            return queryObject.NodeType;
        }

        #endregion

        #region Modbus master

        /// <summary>
        /// The indexes of the Modbus master settings in use, lowest first.
        /// </summary>
        public async Task<byte[]> GetEnapiModbusMasterUsedSettingIndexes()
        {
            var queryObject = new GetEnapiModbusMasterUsedSettingIndexes();
            await QueryDataObject(queryObject);
            return queryObject.UsedSettingIndexes;
        }

        public async Task<EnapiModbusMasterSetting> GetModbusMasterSetting(byte index)
        {
            var queryObject = new GetEnapiModbusMasterSetting(index);
            await QueryDataObject(queryObject);
            return queryObject.ModbusMasterSetting;
        }

        /// <summary>
        /// Writes the setting at the given index; returns the setting the device stored.
        /// </summary>
        public async Task<EnapiModbusMasterSetting> SetModbusMasterSetting(byte index, EnapiModbusMasterSetting setting)
        {
            var queryObject = new SetEnapiModbusMasterSetting(new EnapiModbusMasterSetting(setting.Request, index, setting.RepeatMinutes, setting.Baudrate, setting.Stopbits, setting.Parity, setting.ResponseType));
            await QueryDataObject(queryObject);
            return queryObject.ModbusMasterSetting;
        }

        /// <summary>
        /// Clears the setting at the given index (repeat minutes REPEAT_MINUTES_CLEAR_INDEX).
        /// </summary>
        public async Task<EnapiModbusMasterSetting> RemoveModbusMasterSetting(byte index)
        {
            var queryObject = new SetEnapiModbusMasterSetting(new EnapiModbusMasterSetting(null, index, EnapiModbusMasterSetting.REPEAT_MINUTES_CLEAR_INDEX));
            await QueryDataObject(queryObject);
            return queryObject.ModbusMasterSetting;
        }

        #endregion
    }
}
