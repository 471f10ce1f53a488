/*
 * Pushes pending repeater setting changes to the device on a BackgroundWorker, then shows the
 * outcome on the form. DoWork takes the RepeaterModel from e.Argument and walks a fixed sequence
 * of change flags. For each flag that is set, it calls the matching Communicator setter, stores
 * the value the device returns back into the model, and clears the flag. A few steps also re-read
 * values that depend on the one just written. RunWorkerCompleted gets the same model through
 * e.Result. It reflects the model on the UI, decides between the success and partial-failure
 * dialogs, and reconnects when access needs a password.
 */
using Velsavo.Applications.Configurator.Models;
using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Mqtt;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Runs on the worker thread and blocks on Wait() until every awaited device call has
        /// finished, so the worker stays busy for the whole sequence. An exception thrown inside
        /// the lambda reaches BackgroundWorker wrapped in an AggregateException, which is why
        /// RunWorkerCompleted inspects e.Error.InnerException rather than e.Error itself.
        /// </summary>
        private void BgwConfigRepeaterApplyChanges_DoWork(object sender, DoWorkEventArgs e)
        {
            /*
             * In an ideal world, we shouldn't need t make this a asynchronous function
             * but C# doesn't provide a trivial way to run an async function and wait for the result
             * while providing task-monitoring out of the box
             */
            Task.Run(async () =>
            {
                Logger.Info("Time to apply changes to repeater!");

                // The `as` cast yields null both when no argument was passed and when the argument
                // is some other type, so the single check below rejects both cases.
                var repeater = e.Argument as RepeaterModel;

                if (repeater == null)
                {
                    Logger.Error("No valid repeater model was sent to worker-thread! Abort");
                    // The exception is thrown inside the task, so it arrives in RunWorkerCompleted
                    // as e.Error wrapped in an AggregateException, carrying the localized
                    // MissingDataModel message.
                    throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.MissingDataModel);
                }

                // The null-conditional Trim keeps an unset value as null instead of throwing. Both
                // values are assigned to Communicator before the first setter call because every
                // device call below uses them.
                string id = repeater.RepeaterId?.Trim();
                string encryptionKey = repeater.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = id;
                Communicator.EncryptionKey = encryptionKey;

                // Every block follows the same pattern: send the model value, overwrite the model
                // with whatever the device returns, then clear the flag. The flag is cleared only
                // after the await succeeds. If a call throws, that flag and all later ones stay
                // set while earlier ones are already cleared, and the remaining steps are skipped.
                if (repeater.UpdatedEncryptionMode)
                {
                    repeater.EncryptionMode = await Communicator.SetEncryptionMode(repeater.EncryptionMode);
                    repeater.UpdatedEncryptionMode = false;
                }

                // Any one of the three M-Bus flags sends all three fields in a single call,
                // because the setter takes the complete mode. The returned object then replaces
                // MbusMode as a whole, and all three flags are cleared together.
                if (repeater.UpdatedMbusModeInput || repeater.UpdatedMbusModeOutput || repeater.UpdatedMbusFrameFormatOutput)
                {
                    var inputMode = repeater.MbusMode.InputMode;
                    var outputMode = repeater.MbusMode.OutputMode;
                    var outputModeFormat = repeater.MbusMode.OutputModeFormat;

                    repeater.MbusMode = await Communicator.SetMbusMode(inputMode, outputMode, outputModeFormat);
                    repeater.UpdatedMbusModeInput = false;
                    repeater.UpdatedMbusModeOutput = false;
                    repeater.UpdatedMbusFrameFormatOutput = false;
                }

                if (repeater.UpdatedGlobalSuppressionTimer)
                {
                    var globalSuppressionTimer = repeater.GlobalSuppressionTimer;
                    // Stores the timer value the device accepted, which may differ from what was
                    // sent.
                    repeater.GlobalSuppressionTimer = await Communicator.SetGlobalSuppressionTimer(globalSuppressionTimer);
                    repeater.UpdatedGlobalSuppressionTimer = false;

                    // Only support it if AvailableSoftwareFeatures demands it
                    if (repeater.SupportSuppressionTimerIndexes)
                    {
                        // Index 0 is only read back here and is never written by this method. The
                        // model therefore picks up whatever the device reports for it after the
                        // global timer changed, but only when the repeater supports suppression
                        // timer indexes.
                        repeater.SuppressionTimerIndexes[0] = await Communicator.GetSuppressionTimerIndex(0); // 0: List timer
                    }
                }

                if (repeater.UpdatedInternalSuppressionTimer)
                {
                    var internalSuppressionTimer = repeater.InternalSuppressionTimer;
                    repeater.InternalSuppressionTimer = await Communicator.SetInternalSuppressionTimer(internalSuppressionTimer);
                    repeater.UpdatedInternalSuppressionTimer = false;
                }

                if (repeater.HasUpdatedSuppressionTimerIndexes())
                {
                    // The null check is part of the loop condition, so a missing flag array simply
                    // skips the loop. The flag array and SuppressionTimerIndexes are indexed by
                    // the same position, so SuppressionTimerIndexes must hold at least as many
                    // entries as there are flags.
                    for (int index = 0; (repeater.UpdatedSuppressionTimerIndexes != null) && (index < repeater.UpdatedSuppressionTimerIndexes.Length); index++)
                    {
                        if (repeater.UpdatedSuppressionTimerIndexes[index])
                        {
                            EnapiSuppressionTimerIndex suppressionTimerIndex = repeater.SuppressionTimerIndexes[index];
                            // The switch tests the entry's own Index property, not the loop
                            // position. Entries whose Index is 1, 2 or 3 are sent to the device.
                            // Any other entry, such as the list timer at 0, is not sent, yet its
                            // flag is still cleared below, so it no longer counts as pending.
                            switch (suppressionTimerIndex.Index)
                            {
                                case 1:
                                case 2:
                                case 3:
                                    repeater.SuppressionTimerIndexes[index] = await Communicator.SetSuppressionTimerIndex(suppressionTimerIndex);
                                    break;
                            }

                            repeater.UpdatedSuppressionTimerIndexes[index] = false;
                        }
                    }
                }

                if (repeater.UpdatedStartTime)
                {
                    var startTime = repeater.StartTime;
                    repeater.StartTime = await Communicator.SetStartTime(startTime);
                    repeater.UpdatedStartTime = false;
                }

                if (repeater.UpdatedMonthlyReading)
                {
                    var monthlyData = repeater.MonthlyReading;
                    repeater.MonthlyReading = await Communicator.SetMonthlyReading(monthlyData);
                    repeater.UpdatedMonthlyReading = false;
                }

                // Either flag triggers one call carrying both timers, so an unchanged timer is
                // resent with its current value.
                if (repeater.UpdatedListenTimer || repeater.UpdatedPauseTimer)
                {
                    /*
                     * Note - we update both timers simultaneously, just for the ease of keeping track of what it was
                     */
                    ushort listenTimer = Convert.ToUInt16(repeater.ListenTimerInSeconds / 60);
                    // Repeaters with SupportListenPauseTimersInSeconds count in 10-second units,
                    // others in minutes. For example, 600 seconds becomes 60 units on the former
                    // and 10 units on the latter. Convert.ToUInt16 throws OverflowException when
                    // the result exceeds 65535, which aborts every later step.
                    if (repeater.SupportListenPauseTimersInSeconds)
                    {
                        listenTimer = Convert.ToUInt16(repeater.ListenTimerInSeconds / 10); // NOTE: Different factor
                    }

                    ushort pauseTimer = Convert.ToUInt16(repeater.PauseTimerInSeconds / 60);
                    if (repeater.SupportListenPauseTimersInSeconds)
                    {
                        pauseTimer = Convert.ToUInt16(repeater.PauseTimerInSeconds / 10); // NOTE: Different factor
                    }

                    // Both fields are always filled, regardless of which of the two flags caused
                    // this block to run.
                    var listenPauseTimer = new EnapiListenPauseTimer()
                    {
                        ListenTimer = listenTimer,
                        PauseTimer = pauseTimer
                    };
                    // The returned struct holds the device's accepted values, in the same units
                    // that were sent.
                    listenPauseTimer = await Communicator.SetListenTimer(listenPauseTimer);

                    // Converts back to seconds with the factor used for sending. A value that is
                    // not a whole multiple of the unit does not survive the round trip. With
                    // minute units, 90 seconds is sent as a whole number of minutes and comes back
                    // as 60 or 120, not 90.
                    uint listenTimerInSeconds = Convert.ToUInt32(listenPauseTimer.ListenTimer * 60);
                    if (repeater.SupportListenPauseTimersInSeconds)
                    {
                        listenTimerInSeconds = Convert.ToUInt32(listenPauseTimer.ListenTimer * 10); // NOTE: Different factor
                    }

                    uint pauseTimerInSeconds = Convert.ToUInt32(listenPauseTimer.PauseTimer * 60);
                    if (repeater.SupportListenPauseTimersInSeconds)
                    {
                        pauseTimerInSeconds = Convert.ToUInt32(listenPauseTimer.PauseTimer * 10); // NOTE: Different factor
                    }

                    // Both flags are cleared because the single call above covered both timers.
                    repeater.ListenTimerInSeconds = listenTimerInSeconds;
                    repeater.PauseTimerInSeconds = pauseTimerInSeconds;
                    repeater.UpdatedListenTimer = false;
                    repeater.UpdatedPauseTimer = false;
                }

                // Runs after the listen/pause block, so the timer read below overwrites any
                // seconds values stored there in the same pass. UpdatedListenTimer and
                // UpdatedPauseTimer are left unchanged here.
                if (repeater.UpdatedListenTimerSettings)
                {
                    var listenTimerSettings = repeater.ListenTimerSettings;
                    repeater.ListenTimerSettings = await Communicator.SetListenTimerSettings(listenTimerSettings);

                    // The settings change can alter the listen and pause timers on the device, so
                    // they are fetched again. The conversion below mirrors the one used after
                    // SetListenTimer: ×10 for second-based devices and ×60 otherwise.
                    var listenPauseTimer = await Communicator.GetListenTimer(); // CASCADED-read
                    uint listenTimer = Convert.ToUInt32(listenPauseTimer.ListenTimer * 60);
                    if (repeater.SupportListenPauseTimersInSeconds)
                    {
                        listenTimer = Convert.ToUInt32(listenPauseTimer.ListenTimer * 10); // NOTE: Different factor
                    }

                    uint pauseTimer = Convert.ToUInt32(listenPauseTimer.PauseTimer * 60);
                    if (repeater.SupportListenPauseTimersInSeconds)
                    {
                        pauseTimer = Convert.ToUInt32(listenPauseTimer.PauseTimer * 10); // NOTE: Different factor
                    }

                    repeater.ListenTimerInSeconds = listenTimer;
                    repeater.PauseTimerInSeconds = pauseTimer;

                    repeater.UpdatedListenTimerSettings = false;
                }

                if (repeater.UpdatedStartupReedTimer)
                {
                    ushort startupReedTimer = repeater.StartupReedTimer;
                    repeater.StartupReedTimer = await Communicator.SetStartupReedTimer(startupReedTimer);
                    repeater.UpdatedStartupReedTimer = false;
                }

                if (repeater.UpdatedMinRSSI)
                {
                    // Convert.ToByte throws OverflowException for a value outside 0–255, which
                    // ends the remaining steps with flags from here onward still set.
                    byte minRSSI = Convert.ToByte(repeater.MinRSSI);
                    // The returned byte replaces the model value, so the UI later shows what the
                    // device actually stored.
                    repeater.MinRSSI = await Communicator.SetMinRssi(minRSSI);
                    repeater.UpdatedMinRSSI = false;
                }

                if (repeater.UpdatedRouteMessagesMode)
                {
                    var routeMessagesMode = repeater.RouteMessagesMode;
                    repeater.RouteMessagesMode = await Communicator.SetRouteMessages(routeMessagesMode);
                    repeater.UpdatedRouteMessagesMode = false;
                }

                if (repeater.UpdatedNextHopRepeaterId)
                {
                    var nextHopRepeaterId = repeater.NextHopRepeaterId;
                    repeater.NextHopRepeaterId = await Communicator.SetNextHopRepeaterId(nextHopRepeaterId);
                    repeater.UpdatedNextHopRepeaterId = false;
                }

                if (repeater.UpdatedSoundIndications)
                {
                    var soundIndications = repeater.SoundIndications;
                    repeater.SoundIndications = await Communicator.SetSoundIndications(soundIndications);
                    repeater.UpdatedSoundIndications = false;
                }

                if (repeater.UpdatedAppendRssi)
                {
                    var appendRssi = repeater.AppendRssi;
                    repeater.AppendRssi = await Communicator.SetAppendRssi(appendRssi);
                    repeater.UpdatedAppendRssi = false;
                }

                if (repeater.UpdatedAutomaticMeterInstallation)
                {
                    var automaticMeterInstallation = repeater.AutomaticMeterInstallation;
                    repeater.AutomaticMeterInstallation = await Communicator.SetAutomaticMeterInstallation(automaticMeterInstallation);
                    repeater.UpdatedAutomaticMeterInstallation = false;
                }

                if (repeater.UpdatedAntennaGain)
                {
                    var antennaGain = repeater.AntennaGain;
                    repeater.AntennaGain = await Communicator.SetAntennaGain(antennaGain);
                    repeater.UpdatedAntennaGain = false;
                }

                if (repeater.UpdatedWmbusAntenna)
                {
                    var wmbusAntenna = repeater.WmbusAntenna;
                    repeater.WmbusAntenna = await Communicator.SetWmbusAntenna(wmbusAntenna);
                    repeater.UpdatedWmbusAntenna = false;
                }

                if (repeater.UpdatedModemAntenna)
                {
                    var modemAntenna = repeater.ModemAntenna;
                    repeater.ModemAntenna = await Communicator.SetModemAntenna(modemAntenna);
                    repeater.UpdatedModemAntenna = false;
                }

                if (repeater.UpdatedOnlyRouteLongPackets)
                {
                    var onlyRouteLongPackets = repeater.OnlyRouteLongPackets;
                    repeater.OnlyRouteLongPackets = await Communicator.SetOnlyRouteLongestPackets(onlyRouteLongPackets);
                    repeater.UpdatedOnlyRouteLongPackets = false;
                }

                if (repeater.UpdatedMaxHops)
                {
                    var maxHops = repeater.MaxHops;
                    repeater.MaxHops = await Communicator.SetMaxHops(maxHops);
                    repeater.UpdatedMaxHops = false;
                }

                // Unlike the suppression timer indexes, this loop has no HasUpdated... pre-check;
                // the null test in the condition alone guards it. The array position doubles as
                // the slot number on the device. Convert.ToByte throws for positions above 255,
                // and AcceptedRepeaterIds must be at least as long as the flag array.
                for (int index = 0; (repeater.UpdatedAcceptedRepeaterIds != null) && (index < repeater.UpdatedAcceptedRepeaterIds.Length); index++)
                {
                    if (repeater.UpdatedAcceptedRepeaterIds[index])
                    {
                        string acceptedRepeaterId = repeater.AcceptedRepeaterIds[index];
                        // Only flagged slots are sent. Each slot's returned ID replaces that
                        // slot's entry alone.
                        repeater.AcceptedRepeaterIds[index] = await Communicator.SetAcceptedRepeaterId(Convert.ToByte(index), acceptedRepeaterId);
                        repeater.UpdatedAcceptedRepeaterIds[index] = false;
                    }
                }

                for (int index = 0; (repeater.UpdatedManufacturersToRoute != null) && (index < repeater.UpdatedManufacturersToRoute.Length); index++)
                {
                    if (repeater.UpdatedManufacturersToRoute[index])
                    {
                        var manufacturerToRoute = repeater.ManufacturersToRoute[index];
                        // Unlike accepted repeater IDs, no slot number is passed, so the setter
                        // receives only the entry itself.
                        repeater.ManufacturersToRoute[index] = await Communicator.SetManufacturerToRoute(manufacturerToRoute);
                        repeater.UpdatedManufacturersToRoute[index] = false;
                    }
                }

                if (repeater.UpdatedModemUploadTime)
                {
                    var modemUploadTime = repeater.ModemUploadTime;
                    repeater.ModemUploadTime = await Communicator.SetModemUploadTime(modemUploadTime);
                    repeater.UpdatedModemUploadTime = false;
                }

                if (repeater.UpdatedRandomModemUploadTime)
                {
                    var randomModemUploadTime = repeater.RandomModemUploadTime;
                    repeater.RandomModemUploadTime = await Communicator.SetRandomModemUploadTime(randomModemUploadTime);
                    repeater.UpdatedRandomModemUploadTime = false;
                }

                if (repeater.UpdatedMinModemUploadInterval)
                {
                    var minModemUploadInterval = repeater.MinModemUploadInterval;
                    // This block runs after the ModemUploadTime block, so the re-read below
                    // replaces any value that was stored there during the same pass.
                    repeater.MinModemUploadInterval = await Communicator.SetMinModemCommUploadInterval(minModemUploadInterval);

                    // We need to re-fetch this, cause changing the Min Upload time also changes the UploadTime itself
                    // so for cascading support, fetch the upload time again...
                    repeater.ModemUploadTime = await Communicator.GetModemUploadTime();

                    repeater.UpdatedMinModemUploadInterval = false;
                }

                if (repeater.UpdatedModemCommSettings)
                {
                    var modemCommSettings = repeater.ModemCommSettings;
                    repeater.ModemCommSettings = await Communicator.SetModemCommSettings(modemCommSettings);
                    repeater.UpdatedModemCommSettings = false;
                }

                if (repeater.UpdatedModemCommParam)
                {
                    repeater.ModemCommParam = await Communicator.SetModemCommParam(repeater.ModemCommParam);
                    repeater.UpdatedModemCommParam = false;
                }

                if (repeater.UpdatedNetworkInterfacePolicy)
                {
                    repeater.NetworkInterfacePolicy = await Communicator.SetNetworkInterfacePolicy(repeater.NetworkInterfacePolicy);
                    repeater.UpdatedNetworkInterfacePolicy = false;
                }

                if (repeater.UpdatedModemTransportType)
                {
                    repeater.ModemTransportType = await Communicator.SetModemTransportType(repeater.ModemTransportType);
                    repeater.UpdatedModemTransportType = false;
                }

                if (repeater.UpdatedInternetSecurity)
                {
                    var internetSecurity = repeater.InternetSecurity;
                    repeater.InternetSecurity = await Communicator.SetInternetSecurity(internetSecurity);
                    repeater.UpdatedInternetSecurity = false;
                }

                if (repeater.UpdatedModemCommAlwaysOnline)
                {
                    // The value is passed straight from the model, and the device's answer
                    // replaces it.
                    repeater.ModemCommAlwaysOnline = await Communicator.SetModemCommAlwaysOnline(repeater.ModemCommAlwaysOnline);

                    if (repeater.SupportModemConfigUptime)
                    {
                        // Uptime is re-read only when supported. RunWorkerCompleted uses it,
                        // together with ModemCommAlwaysOnline, to decide whether to restart the
                        // uptime countdown.
                        repeater.ModemConfigUptime = await Communicator.GetModemConfigUptime();
                    }

                    repeater.UpdatedModemCommAlwaysOnline = false;
                }

                if (repeater.UpdatedInternetSettings)
                {
                    var internetSettings = repeater.InternetSettings;
                    repeater.InternetSettings = await Communicator.SetInternetSettings(internetSettings);
                    repeater.UpdatedInternetSettings = false;
                }

                if (repeater.UpdatedModemSettings)
                {
                    var modemSettings = repeater.ModemSettings;
                    repeater.ModemSettings = await Communicator.SetModemSettings(modemSettings);
                    repeater.UpdatedModemSettings = false;
                }

                // Collects whether any of the five Ethernet setters below completed. If so,
                // ApplyEthernetSettings is sent exactly once at the end instead of once per
                // parameter.
                bool didChangedEthernetSetting = false;
                if (repeater.UpdatedDhcpEnabled)
                {
                    var dhcpEnabled = repeater.DhcpEnabled;
                    // Each Ethernet setter stores its returned value and marks the flag before
                    // clearing its own change flag.
                    repeater.DhcpEnabled = await Communicator.SetDhcpEnabled(dhcpEnabled);
                    didChangedEthernetSetting = true;
                    repeater.UpdatedDhcpEnabled = false;
                }

                if (repeater.UpdatedIpAddress)
                {
                    var ipAddress = repeater.IpAddress;
                    repeater.IpAddress = await Communicator.SetIpAddress(ipAddress);
                    didChangedEthernetSetting = true;
                    repeater.UpdatedIpAddress = false;
                }

                if (repeater.UpdatedNetworkMask)
                {
                    var networkMask = repeater.NetworkMask;
                    repeater.NetworkMask = await Communicator.SetNetworkMask(networkMask);
                    didChangedEthernetSetting = true;
                    repeater.UpdatedNetworkMask = false;
                }

                if (repeater.UpdatedStandardGatewayAddress)
                {
                    var standardGatewayAddress = repeater.StandardGatewayAddress;
                    repeater.StandardGatewayAddress = await Communicator.SetStandardGatewayAddress(standardGatewayAddress);
                    didChangedEthernetSetting = true;
                    repeater.UpdatedStandardGatewayAddress = false;
                }

                if (repeater.UpdatedDnsAddress)
                {
                    var dnsAddress = repeater.DnsAddress;
                    repeater.DnsAddress = await Communicator.SetDnsAddress(dnsAddress);
                    didChangedEthernetSetting = true;
                    repeater.UpdatedDnsAddress = false;
                }

                if (repeater.UpdatedMaxDevices)
                {
                    var maxDevices = repeater.MaxDevices;
                    repeater.MaxDevices = await Communicator.SetMaxDevices(maxDevices);
                    repeater.UpdatedMaxDevices = false;
                }

                if (repeater.UpdatedIgnoreDutyCycle)
                {
                    var ignoreDutyCycle = repeater.IgnoreDutyCycle;
                    repeater.IgnoreDutyCycle = await Communicator.SetIgnoreDutyCycle(ignoreDutyCycle);
                    repeater.UpdatedIgnoreDutyCycle = false;
                }

                if (repeater.UpdatedAutomaticMeterListClear)
                {
                    var automaticMeterListClear = repeater.AutomaticMeterListClear;
                    repeater.AutomaticMeterListClear = await Communicator.SetAutomaticMeterListClear(automaticMeterListClear);
                    repeater.UpdatedAutomaticMeterListClear = false;
                }

                if (repeater.UpdatedMiotyFormat)
                {
                    var miotyFormat = repeater.MiotyFormat;
                    repeater.MiotyFormat = await Communicator.SetMiotyFormat(miotyFormat);
                    repeater.UpdatedMiotyFormat = false;
                }

                if (repeater.UpdatedLbtMiotyBridge)
                {
                    var lbtMiotyBridge = repeater.LbtMiotyBridge;
                    repeater.LbtMiotyBridge = await Communicator.SetLbtMiotyBridge(lbtMiotyBridge);
                    repeater.UpdatedLbtMiotyBridge = false;
                }

                if (repeater.UpdatedAsyncSyncSupression)
                {
                    var asyncSyncSupression = repeater.AsyncSyncSupression;
                    repeater.AsyncSyncSupression = await Communicator.SetAsyncSyncSupression(asyncSyncSupression);
                    repeater.UpdatedAsyncSyncSupression = false;
                }

                if (repeater.UpdatedExtensionCardReadInterval)
                {
                    var extensionCardReadInterval = repeater.ExtensionCardReadInterval;
                    repeater.ExtensionCardReadInterval = await Communicator.SetExtensionCardReadInterval(extensionCardReadInterval);
                    repeater.UpdatedExtensionCardReadInterval = false;
                }

                if (repeater.UpdatedPulseVoltage)
                {
                    var pulseVoltage = repeater.PulseVoltage;
                    repeater.PulseVoltage = await Communicator.SetPulseVoltage(pulseVoltage);
                    repeater.UpdatedPulseVoltage = false;
                }

                // Go thru all PULSE ports, for updated fields, disable once completed...
                // To ensure we support the least capabilities, find how many pulse ports to process
                for (uint portIndex = 0; portIndex < repeater.NbrOfPulsePorts; portIndex++)
                {
                    // The loop bound is NbrOfPulsePorts, not the length of any array. Each
                    // non-null flag array and its matching value array must hold at least that
                    // many entries, or indexing throws. Each of the four flag arrays is
                    // null-checked on its own, so every port setting is applied independently of
                    // the others.
                    if ((repeater.UpdatedPulse != null) && repeater.UpdatedPulse[portIndex])
                    {
                        var pulse = repeater.Pulse[portIndex];
                        // The port position is sent as the device port number; Convert.ToByte
                        // throws for positions above 255.
                        repeater.Pulse[portIndex] = await Communicator.SetPulse(Convert.ToByte(portIndex), pulse);
                        repeater.UpdatedPulse[portIndex] = false;
                    }

                    if ((repeater.UpdatedPulseLength != null) && repeater.UpdatedPulseLength[portIndex])
                    {
                        var pulseLength = repeater.PulseLength[portIndex];
                        repeater.PulseLength[portIndex] = await Communicator.SetPulseLength(Convert.ToByte(portIndex), pulseLength);
                        repeater.UpdatedPulseLength[portIndex] = false;
                    }

                    if ((repeater.UpdatedPulseFactor != null) && repeater.UpdatedPulseFactor[portIndex])
                    {
                        var pulseFactor = repeater.PulseFactor[portIndex];
                        repeater.PulseFactor[portIndex] = await Communicator.SetPulseFactor(Convert.ToByte(portIndex), pulseFactor);
                        repeater.UpdatedPulseFactor[portIndex] = false;
                    }

                    if ((repeater.UpdatedPulsePullup != null) && repeater.UpdatedPulsePullup[portIndex])
                    {
                        var pulsePullup = repeater.PulsePullup[portIndex];
                        repeater.PulsePullup[portIndex] = await Communicator.SetPulsePullup(Convert.ToByte(portIndex), pulsePullup);
                        repeater.UpdatedPulsePullup[portIndex] = false;
                    }
                }

                // Placed after the pulse ports, so the Ethernet apply command is the last write in
                // the sequence. It is skipped entirely when no Ethernet setter ran, or when one
                // threw before this point.
                if (didChangedEthernetSetting)
                {
                    // Let the Repeater know, that we are done changing Ethernet parameters
                    await Communicator.ApplyEthernetSettings();
                }

                if (repeater.SupportAutoLockStatus)
                {
                    // Read on every pass where supported, even if nothing else changed, so the UI
                    // always gets the current lock state.
                    repeater.AutoLockStatus = await Communicator.GetAutoLockStatus();
                }

                // Returns the same instance that came in through e.Argument. Every step that
                // completed has had its flag cleared and its value replaced with the device's
                // answer.
                e.Result = repeater;
            }).Wait();
        }

        private void BgwConfigRepeaterApplyChanges_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Not in use currently
        }

        /// <summary>
        /// The error branch is tested first. When a worker has failed, reading
        /// RunWorkerCompletedEventArgs.Result throws instead of returning null, so the branch order
        /// matters.
        /// </summary>
        private void BgwConfigRepeaterApplyChanges_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Exception
            if (e.Error != null)
            {
                Logger.Error("Failed applying changes to repeater", e.Error);

                showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.FailedApplyingChanges, e.Error);

                // Only the first wrapped exception is examined, because Task.Wait delivers the
                // worker's exception inside an AggregateException. Any other failure shows the
                // error dialog and then falls through to RepeaterConnected mode.
                if (e.Error.InnerException is EnapiPasswordRequiredForAccessGroupException)
                {
                    // Auto-attempt reconnect on error - if we failed because a password is required for the attempted AccessGroup
                    Logger.Info("Reconnecting automatically due to password requirement...");

                    // Clear controls to ensure we don't show 'mixed information' on 'failed reconnect' (and we don't show identical previous MbusPackets)
                    ClearControls();
                    this.ManualMetersDataTable.Clear();
                    // Switches the form to disconnected before the connect button is clicked
                    // programmatically.
                    SetUxMode(GalveZaUxMode.Disconnected);

                    btnConfigRepeaterConnect.PerformClick(); // Trigger re-connect
                    // Returning here leaves the UI mode to the reconnect path.
                    return;
                }
            }
            else if (e.Result != null)
            {
                // The cast cannot yield null here, because DoWork only ever sets e.Result to the
                // RepeaterModel it received.
                var repeater = e.Result as RepeaterModel;
                // Shows the values the device returned, including those from cascaded reads such
                // as ModemUploadTime or the listen and pause timers.
                ReflectRepeaterObjectOnUx(repeater);

                // When the model still reports pending updates after the worker finished, the
                // partial-failure dialog is shown instead of the success message.
                if (!repeater.HasUpdatedValues())
                {
                    // The countdown is handled only for the MQTT communicator. It restarts from
                    // ModemConfigUptime when that value is known and the modem is not always
                    // online, and it stops in every other case.
                    if (Communicator is EnapiMqttCommunicator)
                    {
                        if (repeater.ModemConfigUptime.HasValue && !repeater.ModemCommAlwaysOnline)
                        {
                            RestartModemConfigUptimeCountdown(repeater.ModemConfigUptime.Value);
                        }
                        else
                        {
                            StopModemConfigUptimeCountdown();
                        }
                    }

                    showInformationDialog(Velsavo.Applications.Configurator.Resources.Configurator.ChangesAppliedSuccessfully);
                }
                else
                {
                    // Not all elements was updated... Inform user
                    Logger.Error("Failed applying *some* changes to repeater", e.Error);

                    // The format string receives Environment.NewLine as its only argument, which
                    // supplies the line break inside the localized message.
                    showErrorDialog(
                        Velsavo.Applications.Configurator.Resources.Configurator.FailedApplyingChanges,
                        string.Format(Velsavo.Applications.Configurator.Resources.Configurator.FailedApplyingOneOrMoreSettingsTryAgain, Environment.NewLine));
                }
            }

            // This is skipped after the reconnect click above, which sets the mode itself.
            SetUxMode(GalveZaUxMode.RepeaterConnected);
        }
    }
}
