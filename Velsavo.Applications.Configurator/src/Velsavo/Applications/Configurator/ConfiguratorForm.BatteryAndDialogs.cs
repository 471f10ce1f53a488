/*
 * Refreshes the repeater configuration screen and handles its events. It shows either the
 * auto-lock access groups or a not-supported note, estimates battery lifetime from the listen and
 * pause timers, and updates the connection status from any thread. All message boxes go through a
 * few small wrappers. The start-time, weekly-repeat and modem-transport controls adjust related
 * fields as their selection changes. Two BackgroundWorker flows talk to the repeater: extend
 * uptime, whose DoWork runs async Communicator calls and whose RunWorkerCompleted restores the UX
 * mode; and apply changes, which builds a model from the form before handing it to
 * bgwConfigRepeaterApplyChanges.
 */
using Velsavo.Applications.Configurator.Models;
using Velsavo.Enapi.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Toggles the two access-group labels so only one is visible. When the model supports
        /// auto-lock status but AutoLockStatus or its AccessGroups is null, the text falls back to
        /// the None resource. An empty group list gives an empty string, because string.Join over
        /// no items returns "".
        /// </summary>
        private void updateAutolockStatusAccessGroups(RepeaterModel model)
        {
            if (model.SupportAutoLockStatus)
            {
                lblConfigRepeaterCurrentAccessGroupsNotSupported.Visible = false;
                lblConfigRepeaterCurrentAccessGroups.Visible = true;

                var accessGroupsText = Resources.Configurator.None;
                var accessGroups = model.AutoLockStatus?.AccessGroups;
                if (accessGroups != null)
                {
                    accessGroupsText = string.Join(", ", accessGroups);
                }
                lblConfigRepeaterCurrentAccessGroups.Text = accessGroupsText;
            }
            else
            {
                lblConfigRepeaterCurrentAccessGroupsNotSupported.Visible = true;
                lblConfigRepeaterCurrentAccessGroups.Visible = false;
            }
        }

        /// <summary>
        /// Writes the expected-battery-life label for the current repeater and leaves it untouched
        /// when there is none. Three estimates (R4-B, R4-B-LR, uR) start as NaN, and only the ones
        /// the chosen branch computes are added to the label. A value left as NaN is simply
        /// omitted.
        /// </summary>
        private void updateConfigRepeaterBattery(uint listenValueInSeconds, uint pauseTimerInSeconds)
        {
            var currentRepeater = CurrentRepeater;
            if (currentRepeater == null) return;

            var batteryR4B = double.NaN;
            var batteryR4BLR = double.NaN;
            var batteryUR = double.NaN;
            // The label always begins with the lifetime heading and a newline. Bridges add an N/A
            // note, and repeaters matching neither test get only the heading.
            var batteryNotSupported = Resources.Configurator.ExpectedTotalBatteryLifetimeYears + Environment.NewLine;
            try
            {
                if (currentRepeater.IsRepeater(7))
                {
                    if (!currentRepeater.SupportStartTime)
                    {
                        var p = Convert.ToInt32(pauseTimerInSeconds);
                        var l = Convert.ToInt32(listenValueInSeconds);
                        // Both timers are whole seconds, so p / l gives the whole part and
                        // p % l adds back the fraction; with p = 300 and l = 120
                        // the ratio is 2.5. If l is 0 this throws DivideByZeroException,
                        // which the catch below logs, and no value is shown.
                        batteryR4B = (Convert.ToDouble(p / l) + Convert.ToDouble(p % l) / l) / 3.7f;
                        // After the 2 percent cut, the LR figure is 70 percent of the R4-B figure.
                        // A ratio of 2.5 gives 2.5 / 3.7 ≈ 0.676, then ≈ 0.662 after the cut, and
                        // ≈ 0.464 for LR.
                        batteryR4B -= batteryR4B * 0.02;
                        batteryR4BLR = batteryR4B * 0.7;
                    }
                    else
                    {
                        // With start-time support, the same daily-usage model is evaluated three
                        // times with different constants, giving R4-B, R4-B-LR and uR. Each result
                        // is capacity / daily usage / 366, capped at 20.
                        var p = Convert.ToInt32(pauseTimerInSeconds);
                        var l = Convert.ToInt32(listenValueInSeconds);

                        var pM = 9200;
                        var lM = 12500;
                        var tx = 35000;
                        var rxB = 12;
                        var rxF = 3;
                        var usageR4B = 28000d;
                        var usageBloT = usageR4B / 100d * 3d;
                        var usageUR = 5740d;
                        var usageLoT = usageUR / 100d * 3d;
                        var frameSize = 184d;

                        var daysM = 1440d;
                        // With p = 300 and l = 120, nM = 1440 / 420 ≈ 3.43. If p + l is 0, the
                        // double division yields Infinity instead of throwing.
                        var nM = (1440d / (p + l));
                        List<DayOfWeek> repeatList = new List<DayOfWeek>();
                        double usageMonthLRatio;
                        double usage;
                        const int days = 7;
                        for (var ii = 0; ii < 7; ii++)
                        {
                            // A day counts when its checkbox is ticked or when the start-time
                            // picker is unchecked, so with no start time all 7 days count. The
                            // list of weekday checkboxes must hold at least 7 entries, and index 0
                            // maps to DayOfWeek.Sunday.
                            if (CheckConfigRepeaterStartTimeWeekdays[ii].Checked || !datePickerConfigRepeaterStartTime.Checked)
                            {
                                repeatList.Add((DayOfWeek)ii);
                            }
                        }
                        var daysL = repeatList.Count;
                        var daysB = 7 - daysL;
                        // dL and dB are shares of the week that weight active-day against idle-day
                        // usage. Five ticked days give dL = 5/7 ≈ 0.714 and dB = 2/7 ≈ 0.286.
                        var dL = daysL / (double)days;
                        var dB = daysB / (double)days;

                        double framelen;
                        // framelen is 184 * 8 divided by a divisor that depends on the output
                        // mode. USB diagnostic gives 14.72 for either format, a 2-wire modem gives
                        // ≈ 22.30, and any other mode gives 92.
                        if (currentRepeater.MbusMode.OutputMode == EnapiMbusModeOutputType.Usb_Diagnostic)
                        {
                            if (currentRepeater.MbusMode.OutputModeFormat == EnapiMbusFrameOutputFormat.AdvancedProtocol)
                            {
                                framelen = (frameSize * 8 / 100d);
                            }
                            else
                            {
                                framelen = (frameSize * 8 / 100d);
                            }
                        }
                        else if (currentRepeater.MbusMode.OutputMode == EnapiMbusModeOutputType.Modem_2wire)
                        {
                            framelen = frameSize * 8 / 66d;
                        }
                        else
                        {
                            framelen = frameSize * 8 / 16d;
                        }

                        var lNM = 1d * l * pM / 60d / 1000;
                        var lLM = 1d * p * rxB / 60d / 1000;
                        var aveNM = nM * lNM;
                        var aveLM = nM * lLM;
                        // tx / 1000 is integer division, and 35000 / 1000 is exactly 35. With
                        // framelen 14.72: 14.72 * 35 * 1440 / 1000 / 3600 ≈ 0.206.
                        var aveTX = framelen * (tx / 1000) * daysM / 1000 / 3600;
                        var basePM = 1d * pM / 60d / 1000;
                        var baseLM = 1439 * rxB / 60d / 1000;
                        var baseTX = basePM + baseLM + aveTX;
                        // When the monthly-reading picker is checked, a monthly term built from
                        // MonthlyReading.ListenTime is spread over 30 days. Otherwise the term is
                        // 0.
                        if (datePickerConfigRepeaterMonthlyReadingStartTime.Checked)
                        {
                            double monthLRP = currentRepeater.MonthlyReading.ListenTime * pM / 60 / 1000d;
                            baseLM = (1440 - currentRepeater.MonthlyReading.ListenTime) * rxB / 60 / 1000d;
                            usageMonthLRatio = (monthLRP + baseLM + aveTX) * (1d / 30);
                        }
                        else
                        {
                            usageMonthLRatio = 0;
                        }
                        // usageBloT is 28000 / 100 * 3 = 840, so this adds 840 / 366 ≈ 2.295 per
                        // day.
                        double usagePerDayLoT = (double)usageBloT / 366;
                        usage = (aveNM + aveLM + aveTX) * dL + baseTX * dB + usagePerDayLoT + usageMonthLRatio;
                        // Example: a daily usage of 5 gives 28000 / 5 / 366 ≈ 15.3 years. Any
                        // result above 20 is clamped to 20.
                        batteryR4B = usageR4B / usage / 366;
                        if (batteryR4B > 20)
                        {
                            batteryR4B = 20;
                        }

                        // The LR variant repeats the R4-B calculation with lM in place of pM. It
                        // keeps the same capacity and the same per-day term.
                        var lNMF = 1d * l * lM / 60d / 1000;
                        var lLMF = 1d * p * rxB / 60d / 1000;
                        var aveNMF = nM * lNMF;
                        var aveLMF = nM * lLMF;
                        var aveTXF = framelen * (tx / 1000) * daysM / 1000 / 3600;
                        var basePMF = 1d * lM / 60d / 1000;
                        var baseLMF = 1439 * rxB / 60d / 1000;
                        var baseTXF = basePMF + baseLMF + aveTXF;

                        if (datePickerConfigRepeaterMonthlyReadingStartTime.Checked)
                        {
                            double monthLRP = currentRepeater.MonthlyReading.ListenTime * lM / 60 / 1000d;
                            baseLM = (1440 - currentRepeater.MonthlyReading.ListenTime) * rxB / 60 / 1000d;
                            usageMonthLRatio = (monthLRP + baseLM + aveTX) * (1d / 30);
                        }
                        else
                        {
                            usageMonthLRatio = 0;
                        }
                        double usagePerDayLoTF = usagePerDayLoT;
                        usage = (aveNMF + aveLMF + aveTXF) * dL + baseTXF * dB + usagePerDayLoTF + usageMonthLRatio;
                        batteryR4BLR = usageR4B / usage / 366;
                        if (batteryR4BLR > 20)
                        {
                            batteryR4BLR = 20;
                        }

                        // The uR variant uses rxF instead of rxB and its own capacity of 5740. Its
                        // per-day term is 5740 / 100 * 3 / 366 ≈ 0.470.
                        var lNML = 1d * l * pM / 60d / 1000;
                        var lLML = 1d * p * rxF / 60d / 1000;
                        var aveNML = nM * lNML;
                        var aveLML = nM * lLML;
                        var aveTXL = framelen * (tx / 1000) * daysM / 1000 / 3600;

                        var basePML = 1d * pM / 60d / 1000;
                        var baseLML = 1439 * rxF / 60d / 1000;
                        var baseTXL = basePML + baseLML + aveTXL;
                        var usagePerDayLoTR = (double)usageLoT / 366;

                        if (datePickerConfigRepeaterMonthlyReadingStartTime.Checked)
                        {
                            double monthLRP = currentRepeater.MonthlyReading.ListenTime * pM / 60 / 1000d;
                            baseLM = (1440 - currentRepeater.MonthlyReading.ListenTime) * rxF / 60 / 1000d;
                            usageMonthLRatio = (monthLRP + baseLM + aveTX) * (1d / 30);
                        }
                        else
                        {
                            usageMonthLRatio = 0;
                        }
                        usage = (aveNML + aveLML + aveTXL) * dL + baseTXL * dB + usagePerDayLoTR + usageMonthLRatio;
                        batteryUR = usageUR / usage / 366;
                        if (batteryUR > 20)
                        {
                            batteryUR = 20;
                        }
                    }
                }
                else if (currentRepeater.IsAnyBridge())
                {
                    batteryNotSupported += "N/A (Bridge)";
                }
            }
            catch (Exception e)
            {
                // Any failure here is only logged. Estimates assigned before the throw keep their
                // values and still appear in the label.
                Logger.Warn("Opps, failed parsing battery expectancy", e);
            }

            // Each value is cut, not rounded, to at most four characters of its ToString output:
            // 15.3005… becomes "15.3", 0.6621… becomes "0.66", and 20 stays "20". ToString uses
            // the current culture, so the decimal separator may be a comma.
            if (!double.IsNaN(batteryR4B))
            {
                var valueStr = batteryR4B.ToString();
                var maxLen = valueStr.Length;
                if (maxLen > 3)
                {
                    maxLen = 4;
                }
                batteryNotSupported += $"R4-B: {valueStr.Substring(0, maxLen)}           ";
            }
            
            if (!double.IsNaN(batteryR4BLR))
            {
                var valueStr = batteryR4BLR.ToString();
                var maxLen = valueStr.Length;
                if (maxLen > 3)
                {
                    maxLen = 4;
                }
                batteryNotSupported += $"R4-B-LR: {valueStr.Substring(0, maxLen)}           ";
            }

            if (!double.IsNaN(batteryUR))
            {
                var valueStr = batteryUR.ToString();
                var maxLen = valueStr.Length;
                if (maxLen > 3)
                {
                    maxLen = 4;
                }
                batteryNotSupported += $"uR: {valueStr.Substring(0, maxLen)}";
            }

            lblConfigRepeaterExpectedBatteryLife.Text = batteryNotSupported;
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread, BeginInvoke queues the update and
        /// returns without waiting, so the label changes later on the UI thread.
        /// </summary>
        private void updateRepeaterConnectStatus(string status)
        {
            if (lblConfigRepeaterConnectStatus.InvokeRequired)
            {
                lblConfigRepeaterConnectStatus.BeginInvoke(new MethodInvoker(() =>
                {
                    lblConfigRepeaterConnectStatus.SuspendLayout();
                    lblConfigRepeaterConnectStatus.Text = status;
                    lblConfigRepeaterConnectStatus.ResumeLayout();
                }));
            }
            else
            {
                lblConfigRepeaterConnectStatus.Text = status;
            }
        }

        private bool showErrorDialog(string message)
        {
            // Each dialog helper returns true only when MessageBox.Show returns OK. For the
            // confirm dialog, Cancel gives false.
            return showErrorDialog(Resources.Configurator.Error, message);
        }

        /// <summary>
        /// For an AggregateException with inner exceptions, each inner message goes on its own line
        /// with no trailing newline, so two inners give "A", newline, "B". Otherwise the message is
        /// that of the direct InnerException, or else x's own message.
        /// </summary>
        private bool showErrorDialog(string title, Exception x)
        {
            var msg = "";
            if (x is AggregateException ae && ae.InnerExceptions.Count > 0)
            {
                for (int i = 0; i < ae.InnerExceptions.Count; i++)
                {
                    Exception ie = ae.InnerExceptions[i];
                    msg += ie.Message;
                    if (i + 1 < ae.InnerExceptions.Count)
                    {
                        msg += Environment.NewLine;
                    }
                }
            }
            else if (x.InnerException != null)
            {
                msg += x.InnerException.Message;
            }
            else if (x != null)
            {
                msg += x.Message;
            }
            return showErrorDialog(title, msg);
        }


        private bool showErrorDialog(string title, string message)
        {
            return showDialog(title, message, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK;
        }

        private bool showConfirmDialog(string message)
        {
            return showConfirmDialog(Resources.Configurator.Confirm, message);
        }

        private bool showConfirmDialog(string title, string message)
        {
            return showDialog(title, message, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        private bool showInformationDialog(string message)
        {
            return showInformationDialog(Resources.Configurator.Information, message);
        }

        private bool showInformationDialog(string title, string message)
        {
            return showDialog(title, message, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK;
        }

        private DialogResult showDialog(string title, string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Every dialog helper ends here. MessageBox.Show blocks the calling thread until the
            // box is closed.
            return MessageBox.Show(message, title, buttons, icon);
        }


        //Update pause timer value when the start time period changes
        private void comboConfigureRepeaterStartTimePeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboConfigureRepeaterStartTimePeriod.SelectedValue == null)
            {
                return;
            }

            // SelectedItem must be a KeyValuePair<uint, string>, or the cast throws. Its Key is
            // compared against a listen time in seconds.
            var comboItem = (KeyValuePair<uint, string>)comboConfigureRepeaterStartTimePeriod.SelectedItem;

            Logger.Info("Start time period index changed:" + comboItem.Value);

            if (!string.IsNullOrEmpty(txtConfigRepeaterListenTimer.Text))
            {
                try
                {
                    //Validate listen-timer
                    var lt = uint.Parse(txtConfigRepeaterListenTimer.Text);
                    // The listen-timer text is read as minutes, or as seconds when the repeater
                    // supports second-based timers: "5" becomes 300 s or 5 s. uint.Parse throws on
                    // empty, negative or non-numeric text; the catch logs it, and updatePauseTimer
                    // is then skipped.
                    var ltInSeconds = lt * 60;
                    if (CurrentRepeater?.SupportListenPauseTimersInSeconds ?? false)
                    {
                        ltInSeconds = lt;
                    }
                    Logger.Debug(string.Format("Parsed listen-timer value: {0} -> {1}s", lt, ltInSeconds));

                    //Limit the listen-timer value to the connection period
                    var cp = comboItem.Key;
                    // A Key of 0 disables the clamp. With cp = 240 and "5" minutes, 300 > 240, so
                    // the text becomes "4", or "240" in seconds mode. cp / 60 truncates, so 90
                    // gives 1.
                    if (cp != 0 && ltInSeconds > cp)
                    {
                        lt = Convert.ToUInt32(cp / 60);
                        if (CurrentRepeater?.SupportListenPauseTimersInSeconds ?? false)
                        {
                            lt = Convert.ToUInt32(cp);
                        }
                        txtConfigRepeaterListenTimer.Text = lt.ToString();
                    }

                    //Update pause timer
                    updatePauseTimer();
                }
                catch (Exception x)
                {
                    Logger.Warn("Failed updating pause-timer values", x);
                }
            }
        }

        private void comboConfigRepeaterStartTimeRepeatWeekly_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboConfigRepeaterStartTimeRepeatWeekly.SelectedValue == null)
            {
                return;
            }

            var comboItem = (KeyValuePair<byte, string>)comboConfigRepeaterStartTimeRepeatWeekly.SelectedItem;

            Logger.Info("Start time period repeat weekly changed:" + comboItem.Value);

            // The weekday checkboxes and their select-all and clear buttons show only when the
            // start-time picker is checked and the selected Key is 255.
            var rrVisible = datePickerConfigRepeaterStartTime.Checked && comboItem.Key == 255;

            lblConfigRepeaterStartTimeRepeatWeeklyDays.Visible = rrVisible;
            btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll.Visible = rrVisible;
            btnConfigRepeaterStartTimeRepeatWeeklyDaysClear.Visible = rrVisible;
            foreach (CheckBox cb in CheckConfigRepeaterStartTimeRepeatWeeklyDays)
            {
                cb.Visible = rrVisible;
            }
        }

        private void btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll_Click(object sender, EventArgs e)
        {
            // Setting Checked on each box raises that box's CheckedChanged event one at a time.
            foreach (CheckBox cb in CheckConfigRepeaterStartTimeRepeatWeeklyDays)
            {
                cb.Checked = true;
            }
        }

        private void btnConfigRepeaterStartTimeRepeatWeeklyDaysClear_Click(object sender, EventArgs e)
        {
            foreach (CheckBox cb in CheckConfigRepeaterStartTimeRepeatWeeklyDays)
            {
                cb.Checked = false;
            }
        }

        private void comboConfigureRepeaterModemTransportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboConfigureRepeaterModemTransportType.SelectedValue == null)
            {
                return;
            }

            var comboItem = (KeyValuePair<byte, string>)comboConfigureRepeaterModemTransportType.SelectedItem;
            
            Logger.Info("Modem transport type changed:" + comboItem.Key);

            // Transport types other than MQTT, FTP and REST leave the label text unchanged.
            switch ((EnapiModemTransportType)comboItem.Key)
            {
                case EnapiModemTransportType.Mqtt:
                    lblConfigRepeaterModemCommParam.Text = $"{Resources.Configurator.TopicPrefix}:";
                    break;
                case EnapiModemTransportType.Ftp:
                    lblConfigRepeaterModemCommParam.Text = $"{Resources.Configurator.Directory}:";
                    break;
                case EnapiModemTransportType.Rest:
                    lblConfigRepeaterModemCommParam.Text = $"{Resources.Configurator.Endpoint}:";
                    break;
            }
        }


        /// <summary>
        /// Runs on the BackgroundWorker thread. If Argument is not a RepeaterModel, the as-cast
        /// gives null and the next line throws NullReferenceException, which reaches
        /// RunWorkerCompleted as e.Error. Id and key are trimmed, and null stays null.
        /// </summary>
        private void BgwConfigRepeaterExtendUptime_DoWork(object sender, DoWorkEventArgs e)
        {
            var repeater = e.Argument as RepeaterModel;
            var repeaterId = repeater.RepeaterId?.Trim();
            var encryptionKey = repeater.EncryptionKey?.Trim();
            var modemConfigUptime = repeater.ModemConfigUptime;

            Logger.Info($"Starting async extend uptime process for Repeater ID: {repeaterId} (modemConfigUptime: {modemConfigUptime}s)");

            // Returning here leaves e.Result null. RunWorkerCompleted then sees no error and no
            // model, and only resets the UX mode.
            if (Communicator == null)
            {
                showErrorDialog(Resources.Configurator.MissingCommunicator);
                return;
            }

            Communicator.IdentificationNumber = repeaterId;
            Communicator.EncryptionKey = encryptionKey;

            // Wait blocks the worker thread until both async calls finish. An exception inside is
            // wrapped in AggregateException, which becomes e.Error, and the Exception overload of
            // showErrorDialog lists each inner message.
            Task.Run(async () =>
            {
                // A fresh model holds only the id and key. The support check comes after
                // GetVersion fills Version on it.
                repeater = new RepeaterModel()
                {
                    RepeaterId = repeaterId,
                    EncryptionKey = encryptionKey
                };

                repeater.Version = await Communicator.GetVersion();

                if (modemConfigUptime.HasValue && repeater.SupportModemConfigUptime == false)
                {
                    throw new Exception("Not supported!");
                }
                // Without a requested uptime, modemConfigUptime.Value throws
                // InvalidOperationException, which fails the run.
                repeater.ModemConfigUptime = await Communicator.SetModemConfigUptime(modemConfigUptime.Value);

                e.Result = repeater;
            }).Wait();
        }

        private void BgwConfigRepeaterExtendUptime_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The UX mode returns to RepeaterConnected on every outcome, before any error dialog
            // appears.
            SetUxMode(GalveZaUxMode.RepeaterConnected);
            if (e.Error != null)
            {
                Logger.Error("Failed extending uptime", e.Error);
                showErrorDialog(Resources.Configurator.FailedExtendingUptime, e.Error);
            }
            else if (e.Result is RepeaterModel repeater)
            {
                // The countdown restarts only when the result carries an uptime,
                // ModemCommAlwaysOnline is exactly false, and the communicator is the MQTT one.
                if (repeater.ModemConfigUptime.HasValue && repeater.ModemCommAlwaysOnline == false)
                {
                    if (Communicator is Mqtt.EnapiMqttCommunicator)
                    {
                        RestartModemConfigUptimeCountdown(repeater.ModemConfigUptime.Value);
                    }
                }
            }
        }


        /// <summary>
        /// If the model cannot be built from the form, the error is shown, repeater stays null, and
        /// the worker is not started. On success the form switches to Busy before RunWorkerAsync,
        /// which throws if the worker is still running.
        /// </summary>
        private void btnConfigRepeaterApplyChanges_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog(Resources.Configurator.MissingCommunicator);
                return;
            }

            RepeaterModel repeater = null;
            try
            {
                repeater = CreateRepeaterModelFromUx();
            }
            catch (Exception x)
            {
                Logger.Error("Error when creating repeater model from Ux", x);
                showErrorDialog(Resources.Configurator.InvalidParameters, x);
            }

            if (repeater != null)
            {
                SetUxMode(GalveZaUxMode.Busy);
                bgwConfigRepeaterApplyChanges.RunWorkerAsync(repeater);
            }
        }
    }
}
