/*
 * Handles the repeater settings tab. Picker changes turn times into minutes after midnight and
 * pass them to updateStartTimeValues or updateModemUploadTimeValues, and 65535 marks a
 * switched-off time. Start time and a next-hop repeater ID exclude each other, and each of the two
 * handlers enforces this. Timer text boxes feed updatePauseTimer, updateMonthlyListenTimer and
 * updateConfigRepeaterBattery. Clock sync and Ethernet refresh share one pattern: the click locks
 * the UI and passes a clone of CurrentRepeater to a BackgroundWorker, DoWork points the shared
 * Communicator at that repeater and awaits its calls, and RunWorkerCompleted copies results back
 * and unlocks the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velsavo.Applications.Configurator.Models;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;

namespace Velsavo.Applications.Configurator
{
    using Velsavo.Applications.Configurator.Resources;

    public partial class ConfiguratorForm
    {
        /// <summary>
        /// Acts on the picker's own Checked state, so it sees the state after the toggle, whether a
        /// user or code changed it.
        /// </summary>
        private void checkConfigRepeaterStartTime_CheckedChanged(object sender, EventArgs e)
        {
            Logger.Debug($"Changed Start-time enabled");
            if (datePickerConfigRepeaterStartTime.Checked)
            {
                // The next-hop field must be completely empty, because IsNullOrEmpty treats text
                // made only of spaces as a next hop that blocks the start time.
                if (string.IsNullOrEmpty(txtConfigRepeaterNextHopRepeaterId.Text))
                {
                    // Start time is sent as minutes after midnight, e.g. 06:30 gives 6 * 60 + 30 =
                    // 390, within 0 to 1439.
                    var transformedRepeaterStartTime = Convert.ToUInt16((datePickerConfigRepeaterStartTime.Value.Hour * 60) + datePickerConfigRepeaterStartTime.Value.Minute);
                    updateStartTimeValues(transformedRepeaterStartTime);
                }
                else
                {
                    Logger.Error($"Next-hop prevented start-time values");
                    // A start time may not be set together with a next-hop repeater, so the
                    // checkbox is unchecked again.
                    datePickerConfigRepeaterStartTime.Checked = false;
                    showErrorDialog(Configurator.StartTimeEnablePreventedByNextHop);
                }
            }
            else
            {
                // 65535 is passed when the start time is switched off.
                updateStartTimeValues(65535);
            }
        }

        private void checkConfigRepeaterModemUploadTime_CheckedChanged(object sender, EventArgs e)
        {
            Logger.Debug($"Changed modem upload time checked");
            if (datePickerConfigRepeaterModemUploadTime.Checked)
            {
                // Same minutes-after-midnight conversion as the start time, e.g. 23:59 gives 23 *
                // 60 + 59 = 1439.
                var transformedModemUploadTime = Convert.ToUInt16((datePickerConfigRepeaterModemUploadTime.Value.Hour * 60) + datePickerConfigRepeaterModemUploadTime.Value.Minute);
                const ushort defaultEndTime = 0x0001;
                // On enabling, the end value is set to 1 by default; on disabling, 65535 and 0 are
                // passed instead.
                updateModemUploadTimeValues(transformedModemUploadTime, defaultEndTime);
            }
            else
            {
                updateModemUploadTimeValues(65535, 0);
            }
        }
        
        private void comboConfigRepeaterModemUploadTimeRepeatWeekly_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early when nothing is selected, so the cast below only runs on an actual
            // item.
            if (comboConfigRepeaterModemUploadTimeRepeatWeekly.SelectedValue == null) return;
            // The combo's items must be byte/string pairs, or this cast throws.
            var selectedCfg = (KeyValuePair<byte, string>) comboConfigRepeaterModemUploadTimeRepeatWeekly.SelectedItem;
            Logger.Info($"ModemUpload time period repeat weekly changed:{selectedCfg.Value}");

            // Key 255 is the option for which the individual weekday checkboxes are shown, and
            // only while upload time is enabled.
            var visible = datePickerConfigRepeaterModemUploadTime.Checked && selectedCfg.Key == 255;
            lblConfigRepeaterModemUploadTimeRepeatWeeklyDays.Visible = visible;
            btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll.Visible = visible;
            btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear.Visible = visible;
            // This is the same checkbox collection that the select-all and clear buttons set.
            foreach (CheckBox day in CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays)
            {
                day.Visible = visible;
            }
        }

        private void comboConfigureRepeaterTls_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Falls back to Disabled when the selection is missing, not an EnapiTls value, or not a
            // defined member, so the warning shows in every unclear case.
            var value = EnapiTls.Disabled;
            try
            {
                // The pattern matches only when SelectedValue is a boxed byte, so an int or
                // another type keeps the Disabled fallback.
                if (comboConfigureRepeaterTls.SelectedValue is byte cfgValue && EnumHelper.IsValidMember<EnapiTls>(cfgValue)) value = (EnapiTls)cfgValue;
            }
            catch (Exception)
            {
                // ignored
            }

            lblConfigureRepeaterTlsWarning.Visible = value == EnapiTls.Disabled;
        }

        private void btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll_Click(object sender, EventArgs e)
        {
            foreach (CheckBox day in CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays)
            {
                day.Checked = true;
            }
        }

        private void btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear_Click(object sender, EventArgs e)
        {
            foreach (CheckBox day in CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays)
            {
                day.Checked = false;
            }
        }

        private void checkConfigRepeaterMonthlyReading_CheckedChanged(object sender, EventArgs e)
        {
            Logger.Debug($"Changed monthly reading (checked:{datePickerConfigRepeaterMonthlyReadingStartTime.Checked})");
            // The start-day combo and the monthly listen timer box are editable only while the
            // monthly reading picker is checked.
            if (datePickerConfigRepeaterMonthlyReadingStartTime.Checked)
            {
                comboConfigureRepeaterMonthlyReadingStartDay.Enabled = true;
                txtConfigRepeaterMonthlyReadingListenTimer.Enabled = true;
            }
            else
            {
                comboConfigureRepeaterMonthlyReadingStartDay.Enabled = false;
                txtConfigRepeaterMonthlyReadingListenTimer.Enabled = false;
            }

            try
            {
                // Non-numeric text makes Parse throw; the empty catch then skips the battery
                // update without telling the user.
                var listenTimer = uint.Parse(txtConfigRepeaterListenTimer.Text);
                var pauseTimer = uint.Parse(txtConfigRepeaterPauseTimer.Text);

                // Minutes are turned into seconds, e.g. 5 gives 300, unless the repeater takes
                // these timers in seconds already, in which case the value is kept.
                var batteryTimer = listenTimer * 60;
                if (CurrentRepeater?.SupportListenPauseTimersInSeconds ?? false)
                {
                    batteryTimer = listenTimer;
                }

                // Converted the same way as the listen timer, e.g. 2 gives 120, or kept as entered
                // when the repeater takes seconds.
                var pauseTimerInMinutes = pauseTimer * 60;
                if (CurrentRepeater?.SupportListenPauseTimersInSeconds ?? false)
                {
                    pauseTimerInMinutes = pauseTimer;
                }

                // Uses the general listen and pause timer boxes, not the monthly listen timer box
                // enabled above.
                updateConfigRepeaterBattery(batteryTimer, pauseTimerInMinutes);
            }
            catch
            {
            }
        }

        private void txtConfigRepeaterListenTimer_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug($"Changed listen-timer value");
            // Both the listen and the pause timer boxes recompute through updatePauseTimer on
            // every text change.
            updatePauseTimer();
        }

        private void txtConfigRepeaterPauseTimer_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug($"Changed monthly listen-timer value");
            updatePauseTimer();
        }

        private void txtConfigRepeaterMonthlyTimer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception from updateMonthlyListenTimer is discarded, with no log entry and
                // no dialog.
                updateMonthlyListenTimer();
            }
            catch
            {
            }
        }

        private void txtConfigRepeaterNextHopRepeaterId_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug($"Changed next-hop repeater value");
            // Entering a next hop unchecks the start time, which re-runs its handler with 65535.
            if (txtConfigRepeaterNextHopRepeaterId.Text != "")
            {
                Logger.Debug($"Non-empty next-hop value detected -- auto purge start-time settings");
                datePickerConfigRepeaterStartTime.Checked = false;
            }
        }

        private void btnConfigRepeaterSyncClock_Click(object sender, EventArgs e)
        {
            // The check comes before the UI is locked, so a missing connection leaves the form
            // usable.
            if (Communicator == null)
            {
                showErrorDialog(Configurator.MissingCommunicator);
                return;
            }

            SetUxMode(GalveZaUxMode.Busy);
            // The worker gets a snapshot of ID and key, and CurrentRepeater itself is written only
            // on the UI thread in the completed handler.
            var currentRepeater = (RepeaterModel) CurrentRepeater.Clone();
            bgwConfigRepeaterSyncClock.RunWorkerAsync(currentRepeater);
        }

        private void BgwConfigRepeaterSyncClock_DoWork(object sender, DoWorkEventArgs e)
        {
            // Task.Run followed by Wait blocks the worker thread on the async body, and an
            // exception thrown inside reaches e.Error wrapped in an AggregateException.
            Task.Run(async () =>
            {
                var repeater = e.Argument as RepeaterModel;
                var repeaterId = repeater.RepeaterId?.Trim();
                var encryptionKey = repeater.EncryptionKey?.Trim();
                // Communicator is shared, so its target ID and key are set again at the start of
                // every operation.
                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = encryptionKey;
                Logger.Info($"Starting async clock sync process for Repeater ID: {repeaterId}");

                try
                {
                    // Repeater time is kept in UTC.
                    var newRepeaterClock = DateTime.UtcNow;

                    // The value returned here is replaced by the read-back on the next line.
                    newRepeaterClock = await Communicator.SetCurrentClock(newRepeaterClock);
                    // The clock is read back after setting it, so the shown time and difference
                    // are what the repeater actually holds.
                    newRepeaterClock = await Communicator.GetCurrentClock();

                    // Positive when the repeater is ahead; the gap also includes the time taken by
                    // the read-back.
                    var repeaterClockDiff = newRepeaterClock.Subtract(DateTime.UtcNow);
                    // Only the two clock fields are filled, and the completed handler copies just
                    // those onto CurrentRepeater.
                    e.Result = new RepeaterModel
                    {
                        CurrentClock = newRepeaterClock, 
                        ClockDiff = repeaterClockDiff,
                    };
                }
                catch (Exception ex)
                {
                    Logger.Error($"Failed syncing clock", ex);
                    // Rethrowing lets the BackgroundWorker report the failure through e.Error.
                    throw;
                }
            }).Wait();
        }

        private void BgwConfigRepeaterSyncClock_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The UI is unlocked first, before either dialog is shown.
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null)
            {
                Logger.Error($"Failed syncing clock for repeater", e.Error);
                showErrorDialog(Configurator.FailedClockSync, e.Error);
            }
            else
            {
                showInformationDialog(Configurator.ClockSyncedSuccessfully);
                if (e.Result is RepeaterModel repeater)
                {
                    // The text boxes below are updated even when CurrentRepeater is null.
                    if (CurrentRepeater != null)
                    {
                        CurrentRepeater.ClockDiff = repeater.ClockDiff;
                        CurrentRepeater.CurrentClock = repeater.CurrentClock;
                    }

                    // Formatted in the current culture's default DateTime format.
                    txtConfigRepeaterCurrentTime.Text = repeater.CurrentClock.ToString();
                    // Whole seconds, cut toward zero, e.g. -3.7 gives -3.
                    txtConfigRepeaterClockDiff.Text = ((long)Math.Truncate(repeater.ClockDiff.TotalSeconds)).ToString();

                    // A difference of 10 seconds or more in either direction marks both fields as
                    // changed.
                    var diffIsSmall = Math.Abs(repeater.ClockDiff.TotalSeconds) < 10;
                    // For example, a difference of -12.4 s flags both fields, while 9.9 s clears
                    // the flag.
                    SetControlChanged(txtConfigRepeaterCurrentTime, !diffIsSmall);
                    SetControlChanged(txtConfigRepeaterClockDiff, !diffIsSmall);
                }
            }
        }

        private void btnConfigRepeaterRefreshEthernetSettings_Click(object sender, EventArgs e)
        {
            // As with clock sync, a missing communicator is reported before the UI is locked.
            if (Communicator == null)
            {
                showErrorDialog(Configurator.MissingCommunicator);
                return;
            }

            SetUxMode(GalveZaUxMode.Busy);

            // Here the worker writes the fetched values into this clone and returns it as the
            // result.
            var currentRepeater = (RepeaterModel) CurrentRepeater.Clone();
            bgwConfigRepeaterRefreshEthernetSettings.RunWorkerAsync(currentRepeater);
        }

        private void BgwConfigRepeaterRefreshEthernetSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var repeater = e.Argument as RepeaterModel;
                var repeaterId = repeater.RepeaterId?.Trim();
                var encryptionKey = repeater.EncryptionKey?.Trim();
                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = encryptionKey;
                Logger.Info($"Starting async Ethernet settings refresh process for Repeater ID: {repeaterId}");

                try
                {
                    // Only values the repeater supports are read; the others keep whatever the
                    // cloned snapshot held.
                    if (repeater.SupportDhcpEnabled)
                        repeater.DhcpEnabled = await Communicator.GetDhcpEnabled();
                    if (repeater.SupportMacAddress)
                        repeater.MacAddress = await Communicator.GetMacAddress();
                    if (repeater.SupportIpAddress)
                        repeater.IpAddress = await Communicator.GetIpAddress();
                    if (repeater.SupportNetworkMask)
                        repeater.NetworkMask = await Communicator.GetNetworkMask();
                    if (repeater.SupportStandardGatewayAddress)
                        repeater.StandardGatewayAddress = await Communicator.GetStandardGatewayAddress();
                    if (repeater.SupportDnsAddress)
                        repeater.DnsAddress = await Communicator.GetDnsAddress();
                    if (repeater.SupportNetworkStatus)
                    {
                        // Network status is stored as the text from its ToString.
                        var nwsResult = await Communicator.GetNetworkStatus();
                        repeater.NetworkStatus = nwsResult.ToString();
                    }

                    // The whole clone is returned, including fields that were not read from the
                    // repeater.
                    e.Result = repeater;
                }
                catch (Exception ex)
                {
                    Logger.Error($"Failed refresh Ethernet settings", ex);
                    throw;
                }
            }).Wait();
        }

        private void BgwConfigRepeaterRefreshEthernetSettings_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
	        // On error nothing is copied, and the form keeps the values it showed before.
	        if (e.Error != null)
	        {
                Logger.Error($"Failed refresh Ethernet settings for repeater", e.Error);
                showErrorDialog(Configurator.FailedRefreshEthernetSettings, e.Error);
	        }
	        else
            {
	        	// When the result is not a RepeaterModel, no dialog is shown at all.
	        	if (e.Result is RepeaterModel repeater)
			    {
				    // The result is copied field by field onto the live model, so other settings
				    // changed on the form meanwhile are kept.
				    if (CurrentRepeater != null)
				    {
					    CurrentRepeater.DhcpEnabled = repeater.DhcpEnabled;
					    CurrentRepeater.MacAddress = repeater.MacAddress;
					    CurrentRepeater.IpAddress = repeater.IpAddress;
					    CurrentRepeater.NetworkMask = repeater.NetworkMask;
					    CurrentRepeater.StandardGatewayAddress = repeater.StandardGatewayAddress;
					    CurrentRepeater.DnsAddress = repeater.DnsAddress;
					    CurrentRepeater.NetworkStatus = repeater.NetworkStatus;
                        ReflectRepeaterObjectOnUx(CurrentRepeater);
				    }

			        // Shown even when CurrentRepeater is null and nothing was copied.
			        showInformationDialog(Configurator.RefreshEthernetSettingsSuccessfully);
			    }
            }
            // Unlike the other handlers, the UI is unlocked only after the dialog is closed.
            SetUxMode(GalveZaUxMode.RepeaterConnected);
        }
    }
}
