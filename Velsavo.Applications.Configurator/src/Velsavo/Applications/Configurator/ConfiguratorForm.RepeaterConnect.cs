/*
 * Reads a repeater's whole configuration in the background, drives the form's extended debug view,
 * and collects incoming debug packets into a grid. BgwConfigRepeaterConnect_DoWork sets the
 * identity and key on the shared Communicator. Over MQTT it waits on MqttBridgeConnected, which a
 * successful version read or MqttCommunicator_OnDeviceConnected sets. It then reads the version
 * first and fills a fresh RepeaterModel, querying only the settings whose Support flag is true.
 * The extended debug workers call Communicator.SetDebug and show the returned mode in the combo
 * box; their completion handlers restore PreviousMode after the Busy mode set before the change.
 * Packet events are marshalled to the UI thread and added as rows to
 * AllReceivedExtendedDebugEventsDataTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using log4net;
using log4net.Appender;

using Velsavo.Applications.Configurator.Models;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;
using Velsavo.Modbus;

using Velsavo.Dongle;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mqtt;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        #region Connect

        /// <summary>
        /// Runs on the worker's thread and blocks it until the async read sequence below completes.
        /// Any exception thrown here or inside the task reaches the worker's completion as its
        /// Error; from the task it arrives wrapped in an AggregateException by Task.Wait.
        /// </summary>
        private void BgwConfigRepeaterConnect_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument must be a RepeaterModel; if it is null or another type, the Trim calls
            // on the next lines throw NullReferenceException.
            RepeaterModel repeater = e.Argument as RepeaterModel;
            // Id and key are trimmed once here and reused both for the communicator and for the
            // fresh model, so surrounding whitespace never reaches the device; null values stay
            // null.
            string repeaterId = repeater.RepeaterId?.Trim();
            string encryptionKey = repeater.EncryptionKey?.Trim();
            // Captured before the model is replaced, because the replacement below keeps only id
            // and key and this requested value would otherwise be lost.
            ushort? modemConfigUptime = repeater.ModemConfigUptime;

            Logger.Info($"Starting async connect process for Repeater ID: {repeaterId} (modemConfigUptime: {modemConfigUptime}s)");

            if (Communicator == null)
            {
                Logger.Error("Failed finding any communicator to work with...");
                // Thrown before any state is touched, so the worker completes with this error and
                // CurrentRepeater keeps its previous value.
                throw new Exception(Resources.Configurator.MissingCommunicator);
            }
            // These must be set before the first command, because every Communicator call below
            // depends on this identity and key.
            Communicator.IdentificationNumber = repeaterId;
            Communicator.EncryptionKey = encryptionKey;

            // Cleared up front so that a failed or cancelled read leaves no stale repeater from an
            // earlier connection.
            CurrentRepeater = null;
            // The lambda writes e.Result directly; Wait keeps DoWork from returning before that
            // assignment, so the worker sees the final result.
            Task.Run(async () => {
                // Starts from a blank model with Version null; all other fields come only from the
                // device reads that follow.
                repeater = new RepeaterModel() {
                    RepeaterId = repeaterId,
                    EncryptionKey = encryptionKey,
                    Version = null,
                };

                // Do we have a MQTT connection?
                if (Communicator is EnapiMqttCommunicator)
                {
                    Logger.Info("MQTT connection detected -- let's try to connect to bridge...");
                    // Reset first so that a signal left over from an earlier connection cannot end
                    // the wait early. The handle is then set either by a successful version read
                    // here or by MqttCommunicator_OnDeviceConnected when the matching bridge
                    // announces itself.
                    MqttBridgeConnected.Reset();
                    try {
                        // On success the version is stored and the later version read is skipped,
                        // because it only runs while Version is still null.
                        repeater.Version = await Communicator.GetVersion();
                        MqttBridgeConnected.Set();
                    }
                    // The bridge may be asleep -- then there will be a timeout but that's OK
                    catch (Exception ex) {
                        // The failure is swallowed and the version stays null; the wait loop below
                        // decides whether to go on.
                        Logger.Warn("... bridge seems to be sleeping", ex);
                    }
                    // The bridge connection may fail if it has been sleeping a while -- keep trying to connect until success!
                    while (!bgwConfigRepeaterConnect.CancellationPending && !MqttBridgeConnected.WaitOne(TimeSpan.FromMilliseconds(5000))) {
                        // Each round waits up to 5000 ms and checks CancellationPending first, so
                        // a cancel request is seen within about five seconds. Without a cancel or
                        // a connect signal the loop never ends.
                        Logger.Info("... timeout waiting for bridge, go again!");
                        updateRepeaterConnectStatus("Waiting for bridge...");
                    }
                }

                // A cancel leaves Result null and skips every read. The same check is reached for
                // non-MQTT communicators, which skip the wait.
                if (bgwConfigRepeaterConnect.CancellationPending)
                {
                    // Cancelled!
                    e.Result = null;
                    return;
                }

                // Status text is shown only through updateRepeaterConnectStatus; nothing else here
                // reports progress.
                updateRepeaterConnectStatus("Reading config...");

                // NOTE: Earlier versions of modems and repeaters do not understand the version command...
                if (repeater.Version == null) {
                    // Must come before every Support check below, since those flags are read from
                    // this model only after Version has been assigned.
                    repeater.Version = await Communicator.GetVersion();
                }

                // Read network interface type
                if (repeater.SupportNetworkInterfaceType) {
                    repeater.NetworkInterfaceType = await Communicator.GetNetworkInterfaceType();
                }

                // Read the MCU versions
                if (repeater.NbrOfMcus > 1) {
                    // MCU 0 is covered by the main version read, so extra versions start at index
                    // 1. For example, NbrOfMcus 3 queries indexes 1 and 2 and stores two entries.
                    List<EnapiVersion> extraMcuVersions = new List<EnapiVersion>();
                    for (int m = 1; m < repeater.NbrOfMcus; m++) {
                        extraMcuVersions.Add(await Communicator.GetVersion((byte)m));
                    }
                    // An empty list is stored as null rather than as an empty array.
                    repeater.ExtraMcuVersions = (extraMcuVersions.Count > 0) ? extraMcuVersions.ToArray() : null;
                }

                // Update the Wait Before Config Expire -- just after Version, because we don't have a proper baud rate until this point...
                if (modemConfigUptime != null && repeater.SupportModemConfigUptime && Communicator is EnapiMqttCommunicator) {
                    // Sent only over MQTT, when a value was requested and the repeater supports
                    // it. The value stored here is later overwritten by the read of the same
                    // setting further down, so the model ends with the device's reported value.
                    repeater.ModemConfigUptime = await Communicator.SetModemConfigUptime(modemConfigUptime.Value);
                }

                // Read the MBUS Mode
                if (repeater.SupportMbusModeRead) {
                    repeater.MbusMode = await Communicator.GetMbusMode();
                }

                // Read the Listen / Pause Timer
                if (repeater.SupportListenPauseTimer)
                {
                    EnapiListenPauseTimer listenPauseTimer = await Communicator.GetListenTimer();
                    // The raw values are scaled to seconds: times 60 by default, or times 10 when
                    // the repeater reports timers in seconds. For example, a raw ListenTimer of 5
                    // gives 300, or 50 with that flag. Convert.ToUInt32 throws if the product is
                    // negative or too large.
                    uint listenTimer = Convert.ToUInt32(listenPauseTimer.ListenTimer * 60);
                    // Overwrites the value computed just above; the default scaling is always
                    // computed first and replaced when this flag is set.
                    if (repeater.SupportListenPauseTimersInSeconds) {
                        listenTimer = Convert.ToUInt32(listenPauseTimer.ListenTimer * 10);
                    }
                    uint pauseTimer = Convert.ToUInt32(listenPauseTimer.PauseTimer * 60);
                    if (repeater.SupportListenPauseTimersInSeconds) {
                        pauseTimer = Convert.ToUInt32(listenPauseTimer.PauseTimer * 10);
                    }

                    // Stored only in the seconds fields; the raw EnapiListenPauseTimer values are
                    // not kept on the model.
                    repeater.ListenTimerInSeconds = listenTimer;
                    repeater.PauseTimerInSeconds = pauseTimer;
                }

                // Read the listen timer settings
                if (repeater.SupportListenTimerSettings) {
                    repeater.ListenTimerSettings = await Communicator.GetListenTimerSettings();
                }

                // Read Global Suppression Timer
                if (repeater.SupportGlobalSuppressionTimer) {
                    repeater.GlobalSuppressionTimer = await Communicator.GetGlobalSuppressionTimer();
                }

                // Read Internal Suppression Timer
                if (repeater.SupportInternalSuppressionTimer) {
                    repeater.InternalSuppressionTimer = await Communicator.GetInternalSuppressionTimer();
                }

                if (repeater.SupportSuppressionTimerIndexes) {
                    repeater.SuppressionTimerIndexes = await Communicator.GetAllSuppressionTimerIndexes();
                }

                // Get MQTT Certificate Timestamps
                if (repeater.SupportCertificates) {
                    repeater.CertificateTimestamps = await Communicator.GetCertificateTimestamps();
                }

                // Read Startup Reed Timer
                if (repeater.SupportStartupReedTimer) {
                    repeater.StartupReedTimer = await Communicator.GetStartupReedTimer();
                }

                // Read MinRSSI
                if (repeater.SupportMinRSSI) {
                    repeater.MinRSSI = await Communicator.GetMinRssi();
                }

                // Read NextHopRepeaterID
                if (repeater.SupportNextHopRepeaterId) {
                    repeater.NextHopRepeaterId = await Communicator.GetNextHopRepeaterId();
                }

                // Read Sound Indications
                if (repeater.SupportSoundIndications) {
                    repeater.SoundIndications = await Communicator.GetSoundIndications();
                }

                // Read AppendRssi
                if (repeater.SupportAppendRssi) {
                    repeater.AppendRssi = await Communicator.GetAppendRssi();
                }

                // Read Max Hops
                if (repeater.SupportMaxHops) {
                    repeater.MaxHops = await Communicator.GetMaxHops();
                }

                // Read Accepted Repeater IDs all indexes (0-3)
                if (repeater.SupportAcceptedRepeaterIds) {
                    // Requests the four indexes 0 to 3 in one call.
                    repeater.AcceptedRepeaterIds = await Communicator.GetAcceptedRepeaterIds(new byte[] { 0x00, 0x01, 0x02, 0x03, });
                }

                // Read Monthly Reading
                if (repeater.SupportMonthlyReading) {
                    repeater.MonthlyReading = await Communicator.GetMonthlyReading();
                }

                // Read Route Messages
                if (repeater.SupportRouteMessagesMode) {
                    repeater.RouteMessagesMode = await Communicator.GetRouteMessages();
                }

                // Read Antenna Gain
                if (repeater.SupportAntennaGain) {
                    repeater.AntennaGain = await Communicator.GetAntennaGain();
                }

                // Read Wmbus Antenna
                if (repeater.SupportWmbusAntenna) {
                    repeater.WmbusAntenna = await Communicator.GetWmbusAntenna();
                }

                // Read Modem Antenna
                if (repeater.SupportModemAntenna) {
                    repeater.ModemAntenna = await Communicator.GetModemAntenna();
                }

                // Read Automatic Meter Installation
                if (repeater.SupportAutomaticMeterInstallation) {
                    repeater.AutomaticMeterInstallation = await Communicator.GetAutomaticMeterInstallation();
                }

                // Read Wmbus Encryption mode
                if (repeater.SupportEncryptionMode) {
                    repeater.EncryptionMode = await Communicator.GetEncryptionMode();
                }

                // Read the clock
                if (repeater.SupportGetClock) {
                    repeater.CurrentClock = await Communicator.GetCurrentClock();
                    // A positive difference means the repeater clock is ahead of local UTC. For
                    // example, a device clock of 12:00:05 read at 12:00:00 UTC gives +5 seconds.
                    // Network latency between the read and this line is included in the result.
                    repeater.ClockDiff = repeater.CurrentClock.Subtract(DateTime.UtcNow);
                }

                // Read the start time
                if (repeater.SupportStartTime) {
                    repeater.StartTime = await Communicator.GetStartTime();
                }

                // Read the manufacturer to route
                if (repeater.SupportManufacturersToRoute) {
                    // Requests the twelve indexes 0x00 to 0x0B in one call.
                    repeater.ManufacturersToRoute = await Communicator.GetManufacturersToRoute(new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B });
                }

                // Read the OnlyRouteLongPackets
                if (repeater.SupportOnlyRouteLongPackets) {
                    repeater.OnlyRouteLongPackets = await Communicator.GetOnlyRouteLongestPackets();
                }

                // Get the modem upload time
                if (repeater.SupportModemUploadTime) {
                    repeater.ModemUploadTime = await Communicator.GetModemUploadTime();
                }

                // Get the Random Modem Upload Time
                if (repeater.SupportRandomModemUploadTime) {
                    repeater.RandomModemUploadTime = await Communicator.GetRandomModemUploadTime();
                }

                // Get the Minimum / Blocking Modem Upload Interval
                if (repeater.SupportMinModemUploadInterval) {
                    repeater.MinModemUploadInterval = await Communicator.GetMinModemCommUploadInterval();
                }

                // Read Wait before config
                if (repeater.SupportModemConfigUptime) {
                    // Reads back the value even when it was just set above, so the model holds
                    // what the device reports.
                    repeater.ModemConfigUptime = await Communicator.GetModemConfigUptime();
                }

                // Get the ModemCommSettings
                if (repeater.SupportModemCommSettings) {
                    repeater.ModemCommSettings = await Communicator.GetModemCommSettings();
                    // Each field is trimmed and compared with its original. A mismatch can only
                    // come from whitespace, because trimming never changes case and the comparison
                    // ignores case.
                    var newHost = repeater.ModemCommSettings.Host?.Trim();
                    var newPort = repeater.ModemCommSettings.Port?.Trim();
                    var newUsername = repeater.ModemCommSettings.Username?.Trim();
                    var newPassword = repeater.ModemCommSettings.Password?.Trim();
                    // A null field gives a null comparison, which is not equal to false, so null
                    // fields never mark an update. For example, Host " abc " becomes "abc",
                    // differs, and triggers the rewrite. Then all four fields are replaced and
                    // UpdatedModemCommSettings is set so that the cleaned values can be written
                    // back later.
                    if (newHost?.Equals(repeater.ModemCommSettings.Host, StringComparison.CurrentCultureIgnoreCase) == false ||
                        newPort?.Equals(repeater.ModemCommSettings.Port, StringComparison.CurrentCultureIgnoreCase) == false ||
                        newUsername?.Equals(repeater.ModemCommSettings.Username, StringComparison.CurrentCultureIgnoreCase) == false ||
                        newPassword?.Equals(repeater.ModemCommSettings.Password, StringComparison.CurrentCultureIgnoreCase) == false ) {
                        repeater.ModemCommSettings.Host = newHost;
                        repeater.ModemCommSettings.Port = newPort;
                        repeater.ModemCommSettings.Username = newUsername;
                        repeater.ModemCommSettings.Password = newPassword;
                        repeater.UpdatedModemCommSettings = true;
                    }
                }

                // Get the ModemTransportType
                if (repeater.SupportModemTransportType) {
                    repeater.ModemTransportType = await Communicator.GetModemTransportType();
                }

                // Read used network interface type
                if (repeater.SupportUsedNetworkInterfaceType) {
                    repeater.UsedNetworkInterfaceType = await Communicator.GetUsedNetworkInterfaceType();
                }

                // Read network interface policy
                if (repeater.SupportNetworkInterfacePolicy) {
                    repeater.NetworkInterfacePolicy = await Communicator.GetNetworkInterfacePolicy();
                }

                // Get the ModemCommParam
                if (repeater.SupportModemCommParam) {
                    repeater.ModemCommParam = await Communicator.GetModemCommParam();
                    // Same whitespace check as for the comm settings: a null parameter is left
                    // alone, and a padded one is trimmed and flagged through
                    // UpdatedModemCommParam.
                    var newModemCommParam = repeater.ModemCommParam?.Trim();
                    if (newModemCommParam?.Equals(repeater.ModemCommParam, StringComparison.CurrentCultureIgnoreCase) == false) {
                        repeater.ModemCommParam = newModemCommParam;
                        repeater.UpdatedModemCommParam = true;
                    }
                }

                // Get the Internet Security
                if (repeater.SupportInternetSecurity) {
                    repeater.InternetSecurity = await Communicator.GetInternetSecurity();
                }

                // Get the InternetSettings
                if (repeater.SupportInternetSettings) {
                    repeater.InternetSettings = await Communicator.GetInternetSettings();
                    // Only APN and NTP are checked. If either has surrounding whitespace, both are
                    // replaced with their trimmed forms and UpdatedInternetSettings is set.
                    var newAPN = repeater.InternetSettings.APN?.Trim();
                    var newNTP = repeater.InternetSettings.NTP?.Trim();
                    if (newAPN?.Equals(repeater.InternetSettings.APN, StringComparison.CurrentCultureIgnoreCase) == false ||
                        newNTP?.Equals(repeater.InternetSettings.NTP, StringComparison.CurrentCultureIgnoreCase) == false) {
                        repeater.InternetSettings.APN = newAPN;
                        repeater.InternetSettings.NTP = newNTP;
                        repeater.UpdatedInternetSettings = true;
                    }
                }

                // Get the ModemVersion information
                if (repeater.SupportModemVersion) {
                    repeater.ModemVersion = await Communicator.GetModemVersion();
                }

                // Get the ModemSettings information
                if (repeater.SupportModemSettings) {
                    repeater.ModemSettings = await Communicator.GetModemSettings();
                }

                // Get the ModemCommAlwaysOnline
                if (repeater.SupportCommAlwaysOnline) {
                    repeater.ModemCommAlwaysOnline = await Communicator.GetModemCommAlwaysOnline();
                }

                // Get the DhcpEnabled
                if (repeater.SupportDhcpEnabled) {
                    repeater.DhcpEnabled = await Communicator.GetDhcpEnabled();
                }

                // Get the MacAddress
                if (repeater.SupportMacAddress) {
                    repeater.MacAddress = await Communicator.GetMacAddress();
                }

                // Get the IpAddress
                if (repeater.SupportIpAddress) {
                    repeater.IpAddress = await Communicator.GetIpAddress();
                }

                // Get the NetworkMask
                if (repeater.SupportNetworkMask) {
                    repeater.NetworkMask = await Communicator.GetNetworkMask();
                }

                // Get the StandardGatewayAddress
                if (repeater.SupportStandardGatewayAddress) {
                    repeater.StandardGatewayAddress = await Communicator.GetStandardGatewayAddress();
                }

                // Get the DnsAddress
                if (repeater.SupportDnsAddress) {
                    repeater.DnsAddress = await Communicator.GetDnsAddress();
                }

                // Get the NetworkStatus
                if (repeater.SupportNetworkStatus) {
                    var networkStatus = await Communicator.GetNetworkStatus();
                    // Stored as the text form of whatever GetNetworkStatus returns, not as the
                    // value itself.
                    repeater.NetworkStatus = networkStatus.ToString();
                }

                // Get the AutoLockStatus
                if (repeater.SupportAutoLockStatus) {
                    repeater.AutoLockStatus = await Communicator.GetAutoLockStatus();
                }

                // Get the MaxDevices
                if (repeater.SupportMaxDevices) {
                    repeater.MaxDevices = await Communicator.GetMaxDevices();
                }

                // Get the IgnoreDutyCycle
                if (repeater.SupportIgnoreDutyCycle) {
                    repeater.IgnoreDutyCycle = await Communicator.GetIgnoreDutyCycle();
                }

                // Get the AutomaticMeterListClear
                if (repeater.SupportAutomaticMeterListClear) {
                    repeater.AutomaticMeterListClear = await Communicator.GetAutomaticMeterListClear();
                }

                // Get the Mioty Format
                if (repeater.SupportMiotyFormat) {
                    repeater.MiotyFormat = await Communicator.GetMiotyFormat();
                }

                // Get the Lbt Mioty Bridge
                if (repeater.SupportLbtMiotyBridge) {
                    repeater.LbtMiotyBridge = await Communicator.GetLbtMiotyBridge();
                }

                // Get the Async/Sync Supression
                if (repeater.SupportAsyncSyncSupression) {
                    repeater.AsyncSyncSupression = await Communicator.GetAsyncSyncSupression();
                }

                // Get the Extension Card Type
                if (repeater.SupportExtensionCardType) {
                    repeater.ExtensionCardType = await Communicator.GetExtensionCardType();
                }

                // Get the Extension Card Read Interval
                if (repeater.SupportExtensionCardReadInterval) {
                    repeater.ExtensionCardReadInterval = await Communicator.GetExtensionCardReadInterval();
                }

                // Get the Pulse
                if (repeater.SupportPulse) {
                    // All four per-port arrays are sized by NbrOfPulsePorts and filled one port at
                    // a time with one awaited call each. Zero ports gives an empty array and no
                    // calls.
                    repeater.Pulse = new ulong[repeater.NbrOfPulsePorts];
                    for (uint portIndex = 0; portIndex < repeater.NbrOfPulsePorts; portIndex++) {
                        // Convert.ToByte throws OverflowException for a port index above 255.
                        repeater.Pulse[portIndex] = await Communicator.GetPulse(Convert.ToByte(portIndex));
                    }
                }

                // Get the PulseFactor
                if (repeater.SupportPulseFactor) {
                    repeater.PulseFactor = new EnapiPulseFactor[repeater.NbrOfPulsePorts];
                    for (uint portIndex = 0; portIndex < repeater.NbrOfPulsePorts; portIndex++) {
                        repeater.PulseFactor[portIndex] = await Communicator.GetPulseFactor(Convert.ToByte(portIndex));
                    }
                }

                // Get the PulseLength
                if (repeater.SupportPulseLength) {
                    repeater.PulseLength = new byte[repeater.NbrOfPulsePorts];
                    for (uint portIndex = 0; portIndex < repeater.NbrOfPulsePorts; portIndex++) {
                        repeater.PulseLength[portIndex] = await Communicator.GetPulseLength(Convert.ToByte(portIndex));
                    }
                }

                // Get the PulsePullup port-by-port
                if (repeater.SupportPulsePullup) {
                    repeater.PulsePullup = new EnapiPulsePullup[repeater.NbrOfPulsePorts];
                    for (uint portIndex = 0; portIndex < repeater.NbrOfPulsePorts; portIndex++) {
                        repeater.PulsePullup[portIndex] = await Communicator.GetPulsePullup(Convert.ToByte(portIndex));
                    }
                }

                // Get the PulseVoltage
                if (repeater.SupportPulseVoltage) {
                    repeater.PulseVoltage = await Communicator.GetPulseVoltage();
                }

                // Get the ManualMeterReadingQuantity
                await RefreshRepeaterManualMeterQuantityAsync(repeater);

                // Get the SuppressionTimerQuantity
                await RefreshRepeaterDeviceTypeSuppressionTimerQuantityAsync(repeater);

                // Done!
                e.Result = repeater;
            }).Wait();
        }

        /// <summary>
        /// Sets MqttBridgeConnected only when the connected device is a serial bridge whose
        /// identification number exactly matches the trimmed repeater ID text box. This releases
        /// the wait loop in BgwConfigRepeaterConnect_DoWork.
        /// </summary>
        private void MqttCommunicator_OnDeviceConnected(object sender, EnapiMqttDeviceConnectedEventArgs e)
        {
            Logger.Info("MQTT device just connected!");
            // The ID is taken from the text box at event time, not from the model the worker
            // started with.
            string bridgeId = txtConfigRepeaterID.Text?.Trim();
            // The match is case-sensitive and ordinal; a null bridgeId never matches, so that
            // device only logs a warning.
            if (e.DeviceType == MbusDeviceType.SerialBridge && e.IdentificationNumber.Equals(bridgeId)) {
                MqttBridgeConnected.Set();
            }
            else {
                Logger.Warn("Connected MQTT communicator is NOT the expected bridge/ID");
            }
        }

        #endregion


        #region Extended Debug Events

        /// <summary>
        /// Starts a background change of the debug mode for the newly selected value.
        /// </summary>
        private void comboExtendedDebugDebug_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedText is the highlighted text of the combo's edit area, not the selected
            // item; the selected mode itself is logged further down.
            Logger.Info("Selected extended debug mode: " + comboExtendedDebugDebug.SelectedText);

            // Changes made while another tab is shown, such as setting the selection from code,
            // are ignored and send nothing to the device.
            if(tabControl.SelectedTab != tabExtendedDebug) {
                // We're not shown yet...
                return;
            }

            // Set the extended debug mode
            object comboSelectedItem = comboExtendedDebugDebug.SelectedItem;
            // Both checks must pass: the item has to be an EnapiDebug and also a defined member of
            // that enum, so other items are silently ignored.
            if (EnumHelper.IsValidMember<EnapiDebug>(comboSelectedItem) == true && comboSelectedItem is EnapiDebug)
            {
                EnapiDebug newDebug = (EnapiDebug)comboSelectedItem;
                Logger.Info("Selected extended debug mode: " + newDebug.ToString());
                // Busy mode is set before starting, and
                // BgwConfigExtendedDebugChange_RunWorkerCompleted returns to PreviousMode.
                // RunWorkerAsync throws InvalidOperationException if this worker is still running.
                SetUxMode(GalveZaUxMode.Busy);
                // Change on background thread to maintain functionality of GUI
                bgwConfigExtendedDebugChange.RunWorkerAsync(newDebug);
            }
        }

        /// <summary>
        /// Empties only the grid's data table.
        /// </summary>
        private void buttonExtendedDebugClearAll_Click(object sender, EventArgs e)
        {
            Logger.Info("Clear all extended debug logs!");
            // ReceivedExtendedDebugEvents is left as is, so new events keep numbering from its
            // current count.
            AllReceivedExtendedDebugEventsDataTable.Clear();
        }

        /// <summary>
        /// Sends SetDebug with Off and returns the mode the communicator reports, so this check
        /// also leaves extended debug switched off.
        /// </summary>
        private void BgwConfigExtendedDebugCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            Logger.Info("Starting async extended debug check");
            Task.Run(async () => {
                // The task's exception, if any, is wrapped by Wait and reported to the completion
                // handler as e.Error.
                EnapiDebug extendedDebug = await Communicator.SetDebug(EnapiDebug.Off);
                e.Result = extendedDebug;
            }).Wait();
        }

        /// <summary>
        /// Restores the previous UX mode first, so the form leaves its busy state on both success
        /// and failure.
        /// </summary>
        private void BgwConfigExtendedDebugCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetUxMode(PreviousMode);
            if (e.Error != null)
            {
                Logger.Error("Failed checking debug mode", e.Error);
                showErrorDialog("Failed checking debug mode", e.Error);
                return;
            }

            // A null or non-EnapiDebug result leaves the combo unchanged. Setting SelectedItem
            // raises the combo's SelectedIndexChanged handler above.
            if (e.Result is EnapiDebug) {
                // Set the extended debug info
                EnapiDebug debug = (EnapiDebug)e.Result;
                comboExtendedDebugDebug.SelectedItem = debug;
            }
        }

        /// <summary>
        /// Applies the requested mode through SetDebug and returns the mode the communicator
        /// reports, which may differ from the request.
        /// </summary>
        private void BgwConfigExtendedDebugChange_DoWork(object sender, DoWorkEventArgs e)
        {
            // The as-cast gives null for any argument that is not a boxed EnapiDebug, including
            // null.
            EnapiDebug? debug = e.Argument as EnapiDebug?;
            Logger.Info("Starting async extended debug change: " + debug);
            // Thrown before any communication, so the completion handler shows this message as its
            // error.
            if (debug == null)
            {
                throw new Exception(string.Format("Invalid debug-value {0}", e.Argument));
            }
            // Blocks the worker thread until the async call ends, the same way as the check
            // worker.
            Task.Run(async () => {
                EnapiDebug extendedDebug = await Communicator.SetDebug(debug.Value);
                e.Result = extendedDebug;
            }).Wait();
        }

        /// <summary>
        /// Same flow as the check completion: restore the mode, report the error, or show the
        /// returned mode in the combo.
        /// </summary>
        private void BgwConfigExtendedDebugChange_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetUxMode(PreviousMode);
            if (e.Error != null)
            {
                Logger.Error("Failed changing debug mode", e.Error);
                showErrorDialog("Failed changing debug mode", e.Error);
                return;
            }

            if (e.Result is EnapiDebug) {
                // Set the extended debug info
                EnapiDebug debug = (EnapiDebug)e.Result;
                comboExtendedDebugDebug.SelectedItem = debug;
            }
        }

        /// <summary>
        /// May run off the UI thread, so the row is added through BeginInvoke, while the event is
        /// recorded in the list right away on the calling thread.
        /// </summary>
        private void EnapiPacketizer_OnReceivedExtendedDebugPacketEvent(object sender, EnapiPacketizerReceivedExtendedDebugPacketEventArgs e)
        {
            Logger.Info("Recevied extended debug packet!");

            // The event index is the list count before this event is added, so indexes start at 0
            // and rise by one for each packet.
            ReceivedExtendedDebugEvent receivedExtendedDebugEvent = new ReceivedExtendedDebugEvent(ReceivedExtendedDebugEvents.Count, e);

            // Add events to table
            dataGridExtendedDebugLog.BeginInvoke(
                new MethodInvoker(() =>
                {
                    // Runs later on the UI thread; layout is suspended while the row is built and
                    // added.
                    dataGridExtendedDebugLog.SuspendLayout();
                    DataRow row = AllReceivedExtendedDebugEventsDataTable.NewRow();
                    // Each fragment name must be a column in
                    // AllReceivedExtendedDebugEventsDataTable; SetField throws ArgumentException
                    // for a missing column.
                    foreach (string fragment in ReceivedExtendedDebugEvent.AllFragments)
                    {
                        object value = receivedExtendedDebugEvent.GetFragment(fragment);
                        row.SetField(fragment, value);
                    }
                    AllReceivedExtendedDebugEventsDataTable.Rows.Add(row);
                    dataGridExtendedDebugLog.ResumeLayout();
                }
            ));

            // Added after the UI update is queued, so the list can hold an event whose row has not
            // yet appeared in the grid.
            ReceivedExtendedDebugEvents.Add(receivedExtendedDebugEvent);
        }

        /// <summary>
        /// Any change to the checked command list reruns filterExtendedDebugCommands with the same
        /// sender and arguments.
        /// </summary>
        private void chkBoxListExtendedDebugCommands_SelectedIndexChanged(object sender, EventArgs e)
        {
            filterExtendedDebugCommands(sender, e);
        }

        #endregion
    }
}
