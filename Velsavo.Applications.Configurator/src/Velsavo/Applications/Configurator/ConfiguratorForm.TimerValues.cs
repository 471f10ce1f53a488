/*
 * Handles several timer and time-related parts of the repeater configuration form. It filters the
 * extended debug event list by the checked commands. It finishes the background repeater connect
 * and, for MQTT links, runs a once-per-second countdown that shows the remaining modem config
 * uptime and clicks Disconnect at the deadline. It asks the shared Communicator for used slot
 * counts and converts repeater timestamps (seconds since 2000-01-01 UTC) to and from DateTime. It
 * also syncs the start-time and modem-upload pickers from 16-bit minute values and recomputes the
 * pause timer, global suppression timer and battery estimate from the listen and pause text boxes.
 */
using log4net;
using Velsavo.Applications.Configurator.Models;
using Velsavo.Applications.Configurator.Resources;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Modbus;
using Velsavo.Mqtt;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Builds one filter expression that matches rows whose Command column contains any checked
        /// command. For example, checked items A and B give ([Command] LIKE '%A%') OR ([Command]
        /// LIKE '%B%').
        /// </summary>
        public void filterExtendedDebugCommands(object sender, EventArgs e)
        {
            List<string> filter = new List<string>();

            foreach (var item in chkBoxListExtendedDebugCommands.CheckedItems)
            {
                string cmd = Convert.ToString(item);

                // Doubling single quotes keeps a command containing an apostrophe inside the
                // quoted literal, so it's becomes 'it''s' instead of ending the string early.
                filter.Add(String.Format("([{0}] LIKE '%{1}%')", "Command", cmd.Replace("'", "''")));
            }

            // With nothing checked the filter stays null, which removes filtering so every
            // received event is listed again.
            string itemFilter = null;

            if (filter.Count > 0)
            {
                itemFilter = string.Join(" OR ", filter);
            }

            ReceivedExtendedDebugEventsDataSource.Filter = itemFilter;
        }

        /// <summary>
        /// Completion handler for the background repeater connect; the worker's outcome arrives
        /// here as either an error or a result object.
        /// </summary>
        private void BgwConfigRepeaterConnect_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            // Clears any countdown or status text left from an earlier connection before the new
            // state is shown.
            updateRepeaterConnectStatus("");

            // The error must be checked before reading e.Result, because reading Result on a
            // failed worker rethrows the stored exception.
            if (e.Error != null)
            {
                Logger.Error("Failed connecting to repeater", e.Error);
                showErrorDialog(Resources.Configurator.FailedConnectingToRepeater, e.Error);
                SetUxMode(GalveZaUxMode.Disconnected);
                return;
            }

            // A null or non-RepeaterModel result is treated as an aborted connect rather than a
            // failure, so no error dialog is shown.
            RepeaterModel repeater = e.Result as RepeaterModel;
            if (repeater != null)
            {
                Logger.Info(repeater.ModemConfigUptime.ToString());

                ReflectRepeaterObjectOnUx(repeater);

                SetUxMode(GalveZaUxMode.RepeaterConnected);

                // The countdown runs only for the MQTT communicator, when the repeater reports an
                // uptime and its modem is not kept always online.
                if (repeater.ModemConfigUptime != null && !repeater.ModemCommAlwaysOnline && Communicator is EnapiMqttCommunicator)
                {
                    // The null check above means the ?? 0 fallback is never used here; it only
                    // unwraps the nullable uptime to a ushort.
                    RestartModemConfigUptimeCountdown(repeater.ModemConfigUptime ?? 0);
                }
            }
            else
            {
                Logger.Info("Failed connecting to repeater (probably aborted)");
                SetUxMode(GalveZaUxMode.Disconnected);
            }
        }

        /// <summary>
        /// Stops the uptime countdown, clears the timer field so a later restart starts from
        /// nothing, and blanks the status text.
        /// </summary>
        private void StopModemConfigUptimeCountdown()
        {
            Logger.Info("StopModemConfigUptimeCountdown");

            if (RepeaterModemConfigUptimeTimer != null)
            {
                // Disposing the timer stops further ticks, though a tick already running may still
                // finish.
                RepeaterModemConfigUptimeTimer.Dispose();
                RepeaterModemConfigUptimeTimer = null;
            }

            updateRepeaterConnectStatus("");
        }

        /// <summary>
        /// Replaces any running countdown with a new one that ends the given number of seconds from
        /// now. The new timer ticks at once (due time 0) and then every 1000 ms.
        /// </summary>
        private void RestartModemConfigUptimeCountdown(ushort seconds)
        {
            Logger.Info("RestartModemConfigUptimeCountdown: " + seconds + "s");

            // For any other communicator this is a no-op, so no countdown is ever started or
            // replaced.
            if (!(Communicator is EnapiMqttCommunicator)) return;

            // Reset current timer first
            if (RepeaterModemConfigUptimeTimer != null)
            {
                RepeaterModemConfigUptimeTimer.Dispose();
                RepeaterModemConfigUptimeTimer = null;
            }

            // The deadline is kept in local wall-clock time; each tick compares it with
            // DateTime.Now, so the shown value tracks real time even if ticks are late.
            RepeaterModemConfigUptimeDeadline = DateTime.Now.AddSeconds(seconds);
            // The callback runs on a thread-pool thread, not the UI thread.
            RepeaterModemConfigUptimeTimer = new System.Threading.Timer(_ =>
            {
                if (RepeaterModemConfigUptimeDeadline != null)
                {
                    if (RepeaterModemConfigUptimeDeadline > DateTime.Now)
                    {
                        TimeSpan ts = RepeaterModemConfigUptimeDeadline.Value.Subtract(DateTime.Now);
                        // Whole hours are folded into the minutes so the display does not wrap at
                        // 60. With 1 h 5 min 7 s left, floor(TotalHours)=1 gives 60+5=65 and the
                        // text shows "65:07".
                        int mins = Convert.ToInt32(Math.Floor(ts.TotalHours)) * 60 + ts.Minutes;
                        int secs = ts.Seconds;

                        updateRepeaterConnectStatus($"{mins.ToString("D2")}:{secs.ToString("D2")}");
                    }
                    else
                    {
                        // Once the deadline has passed, the Disconnect button is clicked through
                        // BeginInvoke so the click runs on the button's UI thread.
                        btnConfigRepeaterDisconnect.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                        {
                            btnConfigRepeaterDisconnect.PerformClick();
                        }));
                    }
                }
            }, null, 0, 1000);
        }

        /// <summary>
        /// Refresh number of 'device type suppression timer slots' used in repeater.
        /// </summary>
        private async Task RefreshRepeaterDeviceTypeSuppressionTimerQuantityAsync(RepeaterModel repeater = null)
        {
            // With no repeater passed in, the currently connected repeater is used.
            if (repeater == null)
            {
                repeater = CurrentRepeater;
            }

            // Repeaters without suppression-timer support, or no repeater at all, are skipped
            // silently.
            if (repeater != null && repeater.SupportDeviceTypeSuppressionTimers)
            {
                string idNo = repeater.RepeaterId?.Trim();
                string encKey = repeater.EncryptionKey?.Trim();

                // Identification number and key are shared state on the Communicator; they are set
                // here so the next request is addressed to this repeater.
                Communicator.IdentificationNumber = idNo;
                Communicator.EncryptionKey = encKey;

                Logger.Info("Try to refresh nbrOfDeviceTypeSuppressionTimers");

                try
                {
                    // The count is written to the text box via BeginInvoke, so the update lands on
                    // the UI thread whichever thread resumes after the await.
                    uint deviceTypeSuppressionTimerQuantity = await Communicator.GetDeviceTypeSuppressionTimerUsedSlots();

                    txtConfigRepeaterlDeviceTypeSuppressionTimerNumberOfSlotsUsed.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        txtConfigRepeaterlDeviceTypeSuppressionTimerNumberOfSlotsUsed.Text = deviceTypeSuppressionTimerQuantity.ToString();
                    }));
                }
                catch (Exception e)
                {
                    // Failures are logged and swallowed, so callers awaiting this task never see
                    // an exception from the request.
                    Logger.Warn("Refresh of device type suppression timers failed silently...", e);
                }
            }
        }

        /// <summary>
        /// Refresh number of 'sensor routing slots' used in repeater.
        /// </summary>
        private async Task RefreshRepeaterManualMeterQuantityAsync(RepeaterModel repeater = null)
        {
            // Follows the same pattern as the suppression-timer refresh, but for sensor routing
            // slots, and also shows how many slots remain free.
            if (repeater == null)
            {
                repeater = CurrentRepeater;
            }

            if (repeater != null && repeater.SupportSensorRouting)
            {
                string idNo = repeater.RepeaterId?.Trim();
                string encKey = repeater.EncryptionKey?.Trim();

                // Sets the shared Communicator's target before the request, as in the method
                // above.
                Communicator.IdentificationNumber = idNo;
                Communicator.EncryptionKey = encKey;

                Logger.Info("Try to refresh nbrOfSlots used for manual meters...");

                try
                {
                    uint manualMetersQuantity = await Communicator.GetEnapiSensorRoutingUsedSlots();

                    txtConfigRepeaterManualMetersNumberOfSlotsUsed.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        txtConfigRepeaterManualMetersNumberOfSlotsUsed.Text = manualMetersQuantity.ToString();
                        // Free slots are the repeater's maximum minus the used count; for example,
                        // a maximum of 50 with 12 used shows "38 free slots".
                        lblConfigRepeaterMetersNumberOfAvailableSlots.Text = (repeater.MaxNbrOfSensorRoutings - manualMetersQuantity).ToString() + " free slots";
                        lblConfigRepeaterMetersNumberOfAvailableSlots.Visible = true;
                    }));
                }
                catch (Exception e)
                {
                    // Errors are logged and swallowed here as well; the labels keep their previous
                    // values.
                    Logger.Warn("Refresh of manual meters failed silently...", e);
                }
            }
        }

        /// <summary>
        /// Takes a Velsavo timestamp and returns a C# datetime object
        /// </summary>
        /// <param name="timestamp">Velsavo timestamp</param>
        public static DateTime ConvertFromRepeaterTimestamp(double timestamp)
        {
            // Repeater timestamps count seconds from 2000-01-01 00:00 UTC, so 86400 becomes
            // 2000-01-02 00:00 with Kind Utc.
            DateTime epoch = new DateTime(2000, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);

            return epoch.AddSeconds(timestamp);
        }

        /// <summary>
        /// Takes a C# datetime object and returns a Velsavo timestamp
        /// </summary>
        /// <param name="date">DateTime object</param>
        public static double ConvertToRepeaterTimestamp(DateTime date)
        {
            DateTime epoch = new DateTime(2000, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);

            // ToUniversalTime treats local and unspecified values as local time, and Floor drops
            // fractions. For example, 2000-01-01 00:01:30.9 UTC gives 90.
            return Math.Floor((date.ToUniversalTime() - epoch).TotalSeconds);
        }

        /// <summary>
        /// Shows a start time given in minutes after midnight, where 65535 means start time is
        /// disabled.
        /// </summary>
        private void updateStartTimeValues(ushort startTime)
        {
            Logger.Debug("Update start time values using value: " + startTime);

            // The change handler is detached so the programmatic edits below do not fire it; it is
            // reattached at the end.
            datePickerConfigRepeaterStartTime.ValueChanged -= eventHandlerConfigRepeaterStartTimeCheckedChanged;

            if (startTime == 65535)  // Disable start time
            {
                // Today's date is only a placeholder value while the picker is unchecked.
                datePickerConfigRepeaterStartTime.Value = DateTime.Today;
                datePickerConfigRepeaterStartTime.Checked = false;

                // Disable possible start time weekday(s), if supported by repeater
                if (CurrentRepeater.SupportStartTimeWeekdays)
                {
                    lblConfigRepeaterStartTimeWeekday.Enabled = false;
                    foreach (CheckBox checkbox in CheckConfigRepeaterStartTimeWeekdays)
                    {
                        checkbox.Enabled = false;
                    }
                }

                if (CurrentRepeater.SupportStartTimeRepeatWeekly)
                {
                    comboConfigRepeaterStartTimeRepeatWeekly.Enabled = false;
                    lblConfigRepeaterStartTimeRepeatWeeklyDays.Visible = false;
                    foreach (CheckBox checkbox in CheckConfigRepeaterStartTimeRepeatWeeklyDays)
                    {
                        checkbox.Visible = false;
                    }

                    btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll.Visible = false;
                    btnConfigRepeaterStartTimeRepeatWeeklyDaysClear.Visible = false;
                }

                // Recomputes the pause timer, suppression timer and battery estimate, which depend
                // on the start-time settings.
                updatePauseTimer();
            }
            else  // Enable start time
            {
                datePickerConfigRepeaterStartTime.Checked = true;

                // Enable possible start time weekday all values, if supported by repeater
                if (CurrentRepeater.SupportStartTimeWeekdays)
                {
                    lblConfigRepeaterStartTimeWeekday.Enabled = true;
                    foreach (CheckBox checkbox in CheckConfigRepeaterStartTimeWeekdays)
                    {
                        checkbox.Enabled = true;
                    }
                }

                if (CurrentRepeater.SupportStartTimeRepeatWeekly)
                {
                    comboConfigRepeaterStartTimeRepeatWeekly.Enabled = true;
                    // Enable repeat weekly weekday content if selected item is for repeat weekly
                    bool repeatWeekly = false;
                    if (comboConfigRepeaterStartTimeRepeatWeekly.SelectedItem != null)
                    { 
                        // Key 255 in the repeat combo selects weekly repeat, and only then are the
                        // weekday checkboxes and their buttons shown.
                        repeatWeekly = ((KeyValuePair <byte, string >)comboConfigRepeaterStartTimeRepeatWeekly.SelectedItem).Key == 255;
                    }

                    lblConfigRepeaterStartTimeRepeatWeeklyDays.Visible = repeatWeekly;
                    foreach (CheckBox checkbox in CheckConfigRepeaterStartTimeRepeatWeeklyDays)
                    {
                        checkbox.Visible = repeatWeekly;
                    }

                    btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll.Visible = repeatWeekly;
                    btnConfigRepeaterStartTimeRepeatWeeklyDaysClear.Visible = repeatWeekly;
                }

                // Only the time of day matters, so a fixed date is used; for example, startTime 90
                // gives 01:30.
                DateTime timeValue = new DateTime(2000, 1, 1, 0, 0, 0);
                timeValue = timeValue.AddMinutes((int)startTime);

                datePickerConfigRepeaterStartTime.Value = timeValue;
                updatePauseTimer();
            }

            datePickerConfigRepeaterStartTime.ValueChanged += eventHandlerConfigRepeaterStartTimeCheckedChanged;
        }

        /// <summary>
        /// Converts the listen and pause boxes to seconds: the boxes already hold seconds if the
        /// repeater supports that, else minutes ×60. It then forces pause to fill the chosen
        /// period, auto-fills the global suppression timer and passes both values to the battery
        /// estimate. Empty, non-numeric or negative text throws in Parse, and every later step is
        /// skipped.
        /// </summary>
        private void updatePauseTimer()
        {
            Logger.Debug("Update pause-timer");

            try
            {
                uint listenTimerMinutes = uint.Parse(txtConfigRepeaterListenTimer.Text);
                uint pauseTimerMinutes = uint.Parse(txtConfigRepeaterPauseTimer.Text);

                uint listenTimerSeconds = listenTimerMinutes * 60;
                if (CurrentRepeater?.SupportListenPauseTimersInSeconds == true)
                {
                    listenTimerSeconds = listenTimerMinutes;
                }
                uint pauseTimerSeconds = pauseTimerMinutes * 60;
                if (CurrentRepeater?.SupportListenPauseTimersInSeconds == true)
                {
                    pauseTimerSeconds = pauseTimerMinutes;
                }

                Logger.Debug(String.Format("Parsed listen-timer value: {0} -> {1}s", listenTimerMinutes, listenTimerSeconds));
                Logger.Debug(String.Format("Parsed pause-timer value: {0} -> {1}s", pauseTimerMinutes, pauseTimerSeconds));

                // Check period value, if its longer than listen timer + pause timer, reduce pause timer so matches period
                if (comboConfigureRepeaterStartTimePeriod.SelectedItem != null)
                {
                    // The selected period key is in seconds; 0 means no period, so pause stays
                    // user-editable.
                    KeyValuePair <uint, string> keyPair = (KeyValuePair<uint, string>)comboConfigureRepeaterStartTimePeriod.SelectedItem;

                    uint periodInSeconds = keyPair.Key;
                    Logger.Debug(String.Format("periodInSeconds: {0}s", periodInSeconds));

                    // Pause timer can only be changed by user when period is zero
                    txtConfigRepeaterPauseTimer.Enabled = periodInSeconds == 0;

                    // Listen timer cannot be changed by user when period is 60
                    txtConfigRepeaterListenTimer.Enabled = periodInSeconds != 60;

                    if (periodInSeconds > 0)
                    {
                        // A signed long lets the difference go below zero before it is clamped.
                        // For example, period 3600 with listen 600 gives pause 3000 s, written as
                        // 50 minutes.
                        long calcPauseTimerSeconds = (long)periodInSeconds - listenTimerSeconds;

                        if (calcPauseTimerSeconds < 0)
                        {
                            calcPauseTimerSeconds = 0;
                        }

                        // The text box is only rewritten when the value differs, which avoids
                        // needless text changes.
                        if (pauseTimerSeconds != calcPauseTimerSeconds)
                        {
                            // Integer division drops leftover seconds: 90 s becomes 1 minute, and
                            // pauseTimerSeconds is then recomputed as 60, not 90.
                            pauseTimerMinutes = Convert.ToUInt32(calcPauseTimerSeconds / 60);
                            if (CurrentRepeater?.SupportListenPauseTimersInSeconds == true)
                            {
                                pauseTimerMinutes = Convert.ToUInt32(calcPauseTimerSeconds);
                            }

                            txtConfigRepeaterPauseTimer.Text = pauseTimerMinutes.ToString();
                            pauseTimerSeconds = pauseTimerMinutes * 60;
                            if (CurrentRepeater?.SupportListenPauseTimersInSeconds == true)
                            {
                                pauseTimerSeconds = pauseTimerMinutes;
                            }
                        }
                    }
                }

                // Auto-Calc global suppression timer value
                if (CurrentRepeater?.SupportAutoCalcGlobalSuppressionTimer == true)
                {
                    // Use minutes, or hours if the value is too large for minutes
                    uint rptRoutingTimeSeconds = listenTimerSeconds + pauseTimerSeconds / 2;
                    // Division binds before addition, so only half the pause is added. Listen 600
                    // s with pause 3000 s gives 600+1500=2100 s, which becomes 35 minutes.
                    rptRoutingTimeSeconds = rptRoutingTimeSeconds / 60;

                    // Above 127 minutes the value is switched to hours with integer division; for
                    // example, 150 minutes becomes 2 hours.
                    if (rptRoutingTimeSeconds > 127)
                    {
                        rptRoutingTimeSeconds = rptRoutingTimeSeconds / 60;
                        comboConfigRepeaterGlobalSuppressionTimerUnit.SelectedItem = EnapiGlobalSuppressionTimerUnit.Hours;
                        txtConfigRepeaterGlobalSuppressionTimer.Text = String.Format("{0}", rptRoutingTimeSeconds);
                    }
                    else
                    {
                        comboConfigRepeaterGlobalSuppressionTimerUnit.SelectedItem = EnapiGlobalSuppressionTimerUnit.Minutes;
                        txtConfigRepeaterGlobalSuppressionTimer.Text = String.Format("{0}", rptRoutingTimeSeconds);
                    }
                }

                // The battery estimate gets the seconds values after any pause adjustment above.
                updateConfigRepeaterBattery(listenTimerSeconds, pauseTimerSeconds);

            }
            catch
            {
                // Every failure in the block lands here with the same message, including parse
                // errors in the pause box.
                Logger.Warn("Failed parsing listen-timer value");
            }
        }

        /// <summary>
        /// Stores the monthly-reading listen time in the current repeater, then refreshes the
        /// battery estimate from the main listen and pause boxes without any period adjustment.
        /// </summary>
        private void updateMonthlyListenTimer()
        {
            Logger.Debug("Update monthly listen timer");

            try
            {
                // ushort.Parse rejects empty text and values above 65535. Those errors, or a
                // missing repeater or monthly reading, end in the catch and the battery update is
                // skipped.
                CurrentRepeater.MonthlyReading.ListenTime = ushort.Parse(txtConfigRepeaterMonthlyReadingListenTimer.Text);

                Logger.Debug("Parsed listen-timer value: " + CurrentRepeater.MonthlyReading.ListenTime);

                uint listenTimerMinutes = uint.Parse(txtConfigRepeaterListenTimer.Text);
                uint pauseTimerMinutes = uint.Parse(txtConfigRepeaterPauseTimer.Text);

                uint listenTimerSeconds = listenTimerMinutes * 60;
                if (CurrentRepeater?.SupportListenPauseTimersInSeconds == true)
                {
                    listenTimerSeconds = listenTimerMinutes;
                }
                uint pauseTimerSeconds = pauseTimerMinutes * 60;
                if (CurrentRepeater?.SupportListenPauseTimersInSeconds == true)
                {
                    pauseTimerSeconds = pauseTimerMinutes;
                }

                Logger.Debug(String.Format("Parsed listen-timer value: {0} -> {1}s", listenTimerMinutes, listenTimerSeconds));
                Logger.Debug(String.Format("Parsed pause-timer value: {0} -> {1}s", pauseTimerMinutes, pauseTimerSeconds));

                updateConfigRepeaterBattery(listenTimerSeconds, pauseTimerSeconds);
            }
            catch (Exception e)
            {
                Logger.Error("Failed parsing listen-timer value", e);
            }
        }

        /// <summary>
        /// Shows the modem upload time in minutes after midnight (65535 disables it) and selects
        /// the combo item matching the given interval.
        /// </summary>
        private void updateModemUploadTimeValues(ushort startTime, ushort interval)
        {
            Logger.Debug("Update modem upload time values using value: " + startTime + ", interval: " + interval);

            // The handler is detached during the programmatic edits and reattached at the end, as
            // in updateStartTimeValues.
            datePickerConfigRepeaterModemUploadTime.ValueChanged -= eventHandlerConfigRepeaterModemUploadTimeCheckedChanged;

            if (startTime == 65535)  // Disable modem upload time
            {
                datePickerConfigRepeaterModemUploadTime.Value = DateTime.Today;
                datePickerConfigRepeaterModemUploadTime.Checked = false;

                // While upload time is disabled, the interval cannot be changed.
                comboConfigureRepeaterModemUploadTimeInterval.Enabled = false;

                // Disable all modem upload time weekdays
                lblConfigRepeaterModemUploadTimeWeekday.Enabled = false;
                foreach (CheckBox checkbox in CheckConfigRepeaterModemUploadTimeWeekdays)
                {
                    checkbox.Enabled = false;
                }

                // The repeat-weekly controls exist only on repeaters that support them, so they
                // are touched only then.
                if (CurrentRepeater.SupportModemUploadTimeRepeatWeekly)
                {
                    comboConfigRepeaterModemUploadTimeRepeatWeekly.Enabled = false;
                    lblConfigRepeaterModemUploadTimeRepeatWeeklyDays.Visible = false;
                    foreach (CheckBox checkbox in CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays)
                    {
                        checkbox.Visible = false;
                    }

                    btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll.Visible = false;
                    btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear.Visible = false;
                }
            }
            else  // Enable modem upload time
            {
                datePickerConfigRepeaterModemUploadTime.Checked = true;

                comboConfigureRepeaterModemUploadTimeInterval.Enabled = true;

                // Enable all modem upload time weekdays
                lblConfigRepeaterModemUploadTimeWeekday.Enabled = true;
                foreach (CheckBox checkbox in CheckConfigRepeaterModemUploadTimeWeekdays)
                {
                    checkbox.Enabled = true;
                }

                if (CurrentRepeater.SupportModemUploadTimeRepeatWeekly)
                {
                    comboConfigRepeaterModemUploadTimeRepeatWeekly.Enabled = true;
                    // Enable repeat weekly weekday content if selected item is for repeat weekly
                    bool repeatWeekly = false;
                    if (comboConfigRepeaterModemUploadTimeRepeatWeekly.SelectedItem != null)
                    {
                        repeatWeekly = ((KeyValuePair<byte, string>)comboConfigRepeaterModemUploadTimeRepeatWeekly.SelectedItem).Key == 255;
                    }

                    lblConfigRepeaterModemUploadTimeRepeatWeeklyDays.Visible = repeatWeekly;
                    foreach (CheckBox checkbox in CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays)
                    {
                        checkbox.Visible = repeatWeekly;
                    }

                    btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll.Visible = repeatWeekly;
                    btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear.Visible = repeatWeekly;
                }

                // A fixed date is used with only the time of day set; for example, startTime 600
                // gives 10:00.
                DateTime timeValue = new DateTime(2000, 1, 1, 0, 0, 0);
                timeValue = timeValue.AddMinutes((int)startTime);
                datePickerConfigRepeaterModemUploadTime.Value = timeValue;

                KeyValuePair <ushort, string> keyPair = (KeyValuePair<ushort, string>)comboConfigureRepeaterModemUploadTimeInterval.SelectedItem;
                // The combo is searched only when the selected interval differs. A matching key is
                // selected; if none matches, the first item is used.
                if (keyPair.Key != interval)
                {
                    bool found = false;
                    foreach (KeyValuePair <ushort, string> kv in comboConfigureRepeaterModemUploadTimeInterval.Items)
                    {
                        if (kv.Key == interval)
                        {
                            comboConfigureRepeaterModemUploadTimeInterval.SelectedItem = kv;
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                        comboConfigureRepeaterModemUploadTimeInterval.SelectedIndex = 0;
                }
            }

            // Reattaching the handler after all edits means user changes are handled again from
            // here on.
            datePickerConfigRepeaterModemUploadTime.ValueChanged += eventHandlerConfigRepeaterModemUploadTimeCheckedChanged;
        }

    }
}
