/*
 * Estimates repeater battery life from the listen and pause timers, pushes edited repeater
 * settings to the device, and wraps the form's message boxes. Clicking apply builds a
 * RepeaterModel from the controls, switches the form to busy mode and hands the model to a
 * BackgroundWorker. DoWork sends one command for each setting whose Updated flag is set, copies
 * the returned value into the model and clears that flag. RunWorkerCompleted restores connected
 * mode, shows any error through showErrorDialog, writes the model back to the controls and reports
 * success only when no change is still flagged. The battery estimate reads CurrentRepeater and the
 * weekday check boxes and writes its text into a label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velsavo.Enapi;
using GalveZa.Models;
using Velsavo.Enapi.Models;
using GalveZa.Util.Extensions;
using Velsavo.Serialization;

namespace GalveZa
{
    public partial class GalveZa : Form
    {

        #region Dynamic help functions
        /// <summary>
        /// Writes up to three lifetime estimates in years into the battery label. Firmware below 11
        /// uses a plain ratio formula and fills only the R4-B and R4-B-LR values. Later firmware
        /// uses a daily charge model that fills all three. With no current repeater the label is
        /// left as it is.
        /// </summary>
        private void updateConfigRepeaterBattery(ushort listenValue, ushort pauseTimer) {

            if (CurrentRepeater == null) { return; }

            EnapiVersion version = CurrentRepeater.Version;

            // NaN marks an estimate that was not computed, and the display step skips any value
            // still NaN. So an exception, or the old-firmware branch for uR, simply leaves that
            // line out of the label.
            double life4B = Double.NaN;
            double life4BLR = Double.NaN;
            double lifeuR = Double.NaN;

            try {
                if (version.Version < 11) {
                    // pauseTimer / listenValue gives the whole part of the ratio and the remainder
                    // adds back the fraction, e.g. 59 / 10 gives 5.9, then 5.9 / 3.7 is about
                    // 1.59 years. A listenValue of 0 throws DivideByZeroException, which the catch
                    // below swallows and leaves every estimate NaN.
                    life4B = ((Convert.ToDouble((pauseTimer) / (listenValue)) + Convert.ToDouble((pauseTimer) % (listenValue)) / listenValue) / 3.7);

                    //Correction of overestimation from release
                    life4B = life4B - (life4B * 0.02);
                    // On old firmware the LR estimate is 70% of the corrected R4-B figure: 1.59
                    // less 2% is about 1.56, and 0.7 of that is about 1.09.
                    life4BLR = life4B * 0.7;
                } else {

                    // The timers count minutes here, as the 1440-minute day below shows. Working
                    // in doubles keeps the cycle count fractional, for example 1440 / 7 gives
                    // about 205.7 rather than 205.
                    double pauseTimerD = Convert.ToInt32(pauseTimer);
                    double listenValueD = Convert.ToInt32(listenValue);
                    int rxChargeStart = 9200 ;//uAh
                    int rxChargeStop = 12500;//uAh
                    int txChargeOneDay = 35000; //uAh
                    int sleepCurrent = 12;//uA
                    int sleepCurrentLR = 3;//uA
                    int batteryCapacity = 28000;//mAh
                    int batteryCapacityLR = 5740;//mAh
                    int attribSize = 184;
                    int attribTxSize;
                    // Listen-plus-pause cycles per day: listen 1 and pause 59 give 1440 / 60 = 24.
                    double timeCount = 1440 / (pauseTimerD + listenValueD);//one day has 1440 min
                    int weekSelectionCount = 7;

                    List<DayOfWeek> selectedDays = new List<DayOfWeek>();

                    // Each check box index is cast straight to DayOfWeek, so box 0 counts as
                    // Sunday and box 6 as Saturday. Only the number of checked days is used below.
                    for (int day = 0; day < 7; day++) {
                        if (CheckConfigRepeaterStartTimeWeekdays[day].Checked) {
                            selectedDays.Add((DayOfWeek)day);
                        }
                    }

                    weekSelectionCount = selectedDays.Count;
                    // Unchecked days are charged one receive start plus a full day of sleep
                    // current instead of the listen cycles.
                    int weekSelectionCountOpposite = 7 - weekSelectionCount;

                    //Attribute Telegram
                    if (CurrentRepeater.MbusMode.OutputMode == EnapiMbusModeType.TamperMonitoritng) {
                        // Integer arithmetic on 184 * 8 = 1472. Tamper-monitoring output gets 1472
                        // / 100 = 14 whichever frame format is chosen.
                        if (CurrentRepeater.MbusMode.OutputModeFormat == EnapiMbusFrameFormat.Format3) {
                            attribTxSize = ((attribSize * 8) / 100);//Format 2
                        } else {
                            attribTxSize = ((attribSize * 8) / 100);//Format 2
                        }
                    } else if (CurrentRepeater.MbusMode.OutputModeFormat == EnapiMbusFrameFormat.Format3) {
                        // 1472 / 66 = 22.3, truncated to 22.
                        attribTxSize = ((attribSize * 8) / 66);//Format 3
                    } else {
                        // 1472 / 16 = 92, the largest transmit share of the three cases.
                        attribTxSize = ((attribSize * 8) / 16);//Format 2
                    }

                    //Lifetime
                    double life = ((rxChargeStart * listenValueD * timeCount / 60) + sleepCurrent * pauseTimer * timeCount / 60) * weekSelectionCount / 7 +
                        (rxChargeStart / 60 + sleepCurrent * 1439 / 60) * weekSelectionCountOpposite / 7 +
                        attribTxSize * txChargeOneDay * 1440L / 1000 / 3600;
                    // The sum above is the daily charge, built from three parts. Active days pay
                    // receive charge per listen minute plus sleep current per pause minute, scaled
                    // by checked days over 7. Inactive days pay an integer 153 + 287 = 440, and
                    // 440 * days / 7 also truncates, e.g. 2 days give 125. The transmit term is
                    // long arithmetic: 196, 308 or 1288 for sizes 14, 22 and 92. The total is then
                    // divided by 1000 before the capacity is divided by it.
                    life = life / 1000;


                    // Capacity over daily charge gives days, and / 365 gives years. Take all days
                    // checked, listen 1, pause 59, format 2 outside tamper mode: 3680 + 283.2 +
                    // 1288 = 5251.2, so 5.2512, and 28000 / 5.2512 / 365 ≈ 14.61.
                    life4B = batteryCapacity / life / 365;
                    // Estimates below 30 are derated by 0.97 raised to the estimate itself, so
                    // 14.61 becomes about 9.36. The result is capped at 20, and anything at or
                    // above 30 is set straight to 20.
                    if (life4B < 30) {
                        life4B = life4B * System.Math.Pow(0.97, life4B);
                        if (life4B > 20) { life4B = 20; }
                    } else {
                        life4B = 20;
                    }

                    //Lifetime
                    life = ((rxChargeStop * listenValueD * timeCount / 60) + sleepCurrent * pauseTimerD * timeCount / 60) * weekSelectionCount / 7 +
                        (rxChargeStart / 60 + sleepCurrent * 1439 / 60) * weekSelectionCountOpposite / 7 +
                        attribTxSize * txChargeOneDay * 1440L / 1000 / 3600;
                    // The R4-B-LR figure repeats the R4-B model with the higher receive charge
                    // rxChargeStop on active days. The inactive-day term, the transmit term and
                    // the 28000 capacity are the same as above.
                    life = life / 1000;

                    life4BLR = batteryCapacity / life / 365;
                    // Same derating and 20-year cap as the R4-B figure.
                    if (life4BLR < 30) {
                        life4BLR = life4BLR * System.Math.Pow(0.97, life4BLR);
                        if (life4BLR > 20) { life4BLR = 20; }
                    } else {
                        life4BLR = 20;
                    }

                    //Lifetime 
                    life = ((rxChargeStart * listenValueD * timeCount / 60) + sleepCurrentLR * pauseTimerD * timeCount / 60) * weekSelectionCount / 7 +
                        (rxChargeStart / 60 + sleepCurrent * 1439 / 60) * weekSelectionCountOpposite / 7 +
                        attribTxSize * txChargeOneDay *1440L / 1000 / 3600;
                    // The uR figure charges pause minutes on active days with the lower
                    // sleepCurrentLR, while inactive days still use sleepCurrent. It then divides
                    // the smaller batteryCapacityLR.
                    life = life / 1000;

                    lifeuR = batteryCapacityLR / life / 365;
                    // Same derating and 20-year cap as the other two figures.
                    if (lifeuR < 30) {
                        lifeuR = lifeuR * System.Math.Pow(0.97, lifeuR);
                        if(lifeuR > 20) { lifeuR = 20; }
                    } else {
                        lifeuR = 20;
                    }
                }
            }catch {
                //Do nothing - expectations of invalid cast from fields that is typed in by user
            }


            // Each computed estimate is appended after the heading. Any value still NaN is
            // omitted.
            string lifeTimeText = "Expected total battery lifetime years" + Environment.NewLine;
            if (!Double.IsNaN(life4B)) {
                string buffer = life4B.ToString();
                int index = buffer.Length;
                // The text is cut to at most four characters, which truncates rather than rounds:
                // 9.3612 shows as 9.36, 14.608 as 14.6, and 20 stays 20. ToString follows the
                // current culture's decimal separator.
                if(index > 3) { index = 4; }
                lifeTimeText += "R4-B: " + buffer.Substring(0, index) + "           ";
            }

            if (!Double.IsNaN(life4BLR)) {
                string buffer = life4BLR.ToString();
                int index = buffer.Length;
                if (index > 3) { index = 4; }
                lifeTimeText += "R4-B-LR: " + buffer.Substring(0, index) + "           ";
            }

            if (!Double.IsNaN(lifeuR)) {
                string buffer = lifeuR.ToString();
                int index = buffer.Length;
                if (index > 3) { index = 4; }
                lifeTimeText += "uR: " + buffer.Substring(0, index) ;
            }

            // The label is replaced on every call, so only the heading remains when no estimate
            // was computed.
            lblConfigRepeaterExpectedBatteryLife.Text = lifeTimeText;
        }

        #endregion

        #region Dialog and messages to user, user errors (but not dev-errors: it's nice for cust_tech to read!)
        /// <summary>
        /// Shortcut that uses the title Error. It returns true when the box returns OK.
        /// </summary>
        private bool showErrorDialog(string message) {
            return showErrorDialog("Error", message);
        }

        /// <summary>
        /// Builds the text shown for an exception. An AggregateException with inner exceptions
        /// lists each inner message on its own line; failures from the apply worker arrive in this
        /// form. Otherwise the direct inner exception's message replaces the outer one. Failing
        /// both, the exception's own message is used.
        /// </summary>
        private bool showErrorDialog(string title, Exception x) {
            string message = "";
            if (x is AggregateException && ((AggregateException)x).InnerExceptions.Count > 0) {
                AggregateException ax = (AggregateException)x;
                for (int i = 0; i < ax.InnerExceptions.Count; i++) {
                    Exception e = ax.InnerExceptions[i];
                    message += e.Message;
                    if (i + 1 < ax.InnerExceptions.Count) {
                        message += Environment.NewLine;
                    }
                }
            } else if (x.InnerException != null) {
                message += x.InnerException.Message;
            } else if (x != null) {
                message += x.Message;
            }

            return showErrorDialog(title, message);

        }

        private bool showErrorDialog(string title, string message) {
            return showDialog(title, message, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK;
        }

        private bool showConfirmDialog(string message) {
            return showConfirmDialog("Confirm", message);
        }

        /// <summary>
        /// True only when the user picks OK, so cancelling or closing the confirmation yields
        /// false.
        /// </summary>
        private bool showConfirmDialog(string title, string message) {
            return showDialog(title, message, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        private bool showInformationDialog(string message) {
            return showInformationDialog("Information", message);
        }

        private bool showInformationDialog(string title, string message) {
            return showDialog(title, message, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK;
        }

        /// <summary>
        /// Every dialog goes through this single call. MessageBox.Show takes the text before the
        /// caption, the reverse of this method's parameter order.
        /// </summary>
        private DialogResult showDialog(string title, string message, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return MessageBox.Show(message, title, buttons, icon);
        }

        #endregion




        /// <summary>
        /// When the start-time period changes, the listen timer is clamped to the period key times
        /// 60, e.g. key 2 allows at most 120. The pause timer is then updated.
        /// </summary>
        private void comboConfigureRepeaterPeriod_SelectedIndexChanged(object sender, EventArgs e) {
            // This cast sits outside the try. The combo must therefore hold KeyValuePair<ushort,
            // string> items and have a selection when this handler fires.
            KeyValuePair<ushort, string> Item = (KeyValuePair<ushort, string>)comboConfigureRepeaterPeriod.SelectedItem;
            Logger.Info(@"Start time period index changed:" + Item.Value);

            // An empty listen field skips both the clamp and the pause update.
            if (!string.IsNullOrEmpty(txtConfigRepeaterListenTimer.Text)) {
                try {
                    // Non-numeric text, or a value above 65535, makes Parse throw. The catch logs
                    // a warning, and neither the field nor the pause timer changes.
                    ushort listsenTimer = UInt16.Parse(txtConfigRepeaterListenTimer.Text);
                    ushort maxLenTimer = (ushort)(Item.Key * 60);
                    if (listsenTimer > maxLenTimer) {
                        txtConfigRepeaterListenTimer.Text = maxLenTimer.ToString();
                    }
                    // Called after the clamp has written the field, so it sees the reduced listen
                    // text.
                    updatePauseTimer();
                } catch (Exception x) {
                    Logger.Warn("Failed updating pause-timer values", x);
                }
            }
        }


        /// <summary>
        /// Starts an apply. Without a communicator nothing is sent. If building the model from the
        /// controls throws, the error is logged and shown, repeater stays null, and the worker is
        /// not started.
        /// </summary>
        private void btnConfigRepeaterApplyChanges_Click(object sender, EventArgs e) {
            if (Communicator == null) {
                showErrorDialog("Missing communicator");
                return;
            }

            RepeaterModel repeater = null;
            try {
                repeater = CreateRepeaterModelFromUx();
            } catch (Exception exception) {
                Logger.Error("Error when creating repeater model from Ux", exception);
                showErrorDialog("Invalid param(s)", exception);
            }

            if (repeater != null) {
                // Busy mode is set before the worker starts, and RunWorkerCompleted switches back
                // to connected mode whatever the outcome. RunWorkerAsync throws
                // InvalidOperationException if the worker is still running.
                SetUxMode(VelsavoUxMode.Busy);
                bgwConfigRepeaterApplyChanges.RunWorkerAsync(repeater);
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread and blocks it with Wait on an async sequence, so
        /// RunWorkerCompleted fires only after every command has finished or one has thrown. A
        /// throw inside the lambda leaves Wait as an AggregateException, lands in e.Error and skips
        /// all later commands. Commands already sent are not undone here.
        /// </summary>
        private void BgwConfigRepeaterApplyChanges_DoWork(object sender, DoWorkEventArgs e) {
            Task.Run(async () => {
                Logger.Info("Time to apply changes to repeater!");
                RepeaterModel repeater = e.Argument as RepeaterModel;

                // A missing or wrong-type argument aborts the apply with an exception instead of
                // producing a null result.
                if (repeater == null) {
                    Logger.Error("No valid repeater model was sent to worker-thread! Abort");
                    throw new Exception("No/missing repeater model to work with. Perhaps parsing of data went wrong?");
                }

                #region Encryption mode and key
                // Every block follows one pattern: only a flagged setting is sent, the value the
                // call returns replaces the model's value, and the flag is cleared after the await
                // returns. Calls are awaited one at a time in this fixed order, and each passes
                // the model's RepeaterId and EncryptionKey.
                if (repeater.UpdatedEncryptionMode) {
                        EnapiEncryptionMode encryptionMode = repeater.EncryptionMode;
                        repeater.EncryptionMode = await Communicator.SetEncryptionMode(repeater.RepeaterId, repeater.EncryptionKey, encryptionMode);
                        repeater.UpdatedEncryptionMode = false;
                    
                }
                #endregion

                #region Input and output mbus modes
                // Any of the three flags sends input mode, output mode and output frame format
                // together in one call. All three flags are then cleared.
                if (repeater.UpdatedMbusModeInput || repeater.UpdatedMbusModeOutput || repeater.UpdatedMbusFrameFormatOutput) {
                    EnapiMbusModeType inputModeType = repeater.MbusMode.InputMode;
                    EnapiMbusModeType outputModeType = repeater.MbusMode.OutputMode;
                    EnapiMbusFrameFormat outputModeFormat = repeater.MbusMode.OutputModeFormat;

                    repeater.MbusMode = await Communicator.SetMbusMode(repeater.RepeaterId, repeater.EncryptionKey, inputModeType, outputModeType, outputModeFormat);
                    repeater.UpdatedMbusModeInput = false;
                    repeater.UpdatedMbusModeOutput = false;
                    repeater.UpdatedMbusFrameFormatOutput = false;
                }
                #endregion

                #region SupressionTimer
                if (repeater.UpdatedSupressionTimer) {
                    byte supressionTimer = repeater.SupressionTimer;
                    repeater.SupressionTimer = await Communicator.SetSupressionTimer(repeater.RepeaterId, repeater.EncryptionKey, supressionTimer);
                    repeater.UpdatedSupressionTimer = false;
                }
                #endregion

                #region Start time
                if (repeater.UpdatedStartTime) {
                    EnapiStartTime startTime = repeater.StartTime;
                    repeater.StartTime = await Communicator.SetStartTime(repeater.RepeaterId, repeater.EncryptionKey, startTime);
                    repeater.UpdatedStartTime = false;
                }

                #endregion

                #region Monthly reading
                if (repeater.UpdatedMonthlyReading) {
                    EnapiMonthlyReading monthlyReading = repeater.MonthlyReading;
                    repeater.MonthlyReading = await Communicator.SetMonthlyReading(repeater.RepeaterId, repeater.EncryptionKey, monthlyReading);
                    repeater.UpdatedMonthlyReading = false;
                }
                #endregion

                #region Listen and pause timer
                // Listen and pause timers share one command. Either flag sends both values, and
                // both are read back from the returned pair.
                if (repeater.UpdatedListenTimer || repeater.UpdatedPauseTimer) {
                    EnapiListenPauseTimer listenPauseTimer = new EnapiListenPauseTimer() { ListenTimer = repeater.ListenTimer, PauseTimer = repeater.PauseTimer };
                    listenPauseTimer = await Communicator.SetListenTimer(repeater.RepeaterId, repeater.EncryptionKey, listenPauseTimer);
                    repeater.ListenTimer = listenPauseTimer.ListenTimer;
                    repeater.PauseTimer = listenPauseTimer.PauseTimer;
                    repeater.UpdatedListenTimer = false;
                    repeater.UpdatedPauseTimer = false;
                }
                #endregion

                #region StartupReedTimer
                if (repeater.UpdatedStartupReedTimer) {
                    ushort startupReedTimer = repeater.StartupReedTimer;
                    repeater.StartupReedTimer = await Communicator.SetStartupReedTimer(repeater.RepeaterId, repeater.EncryptionKey, startupReedTimer);
                    repeater.UpdatedStartupReedTimer = false;
                }
                #endregion

                #region Minimum RSSI
                if (repeater.UpdatedMinRSSI) {
                    // Convert.ToByte throws OverflowException for values outside 0 to 255. That
                    // ends the apply with an error before this command is sent.
                    byte minRssi = Convert.ToByte(repeater.MinRSSI);
                    repeater.MinRSSI = await Communicator.SetMinRssi(repeater.RepeaterId, repeater.EncryptionKey, minRssi);
                    repeater.UpdatedMinRSSI = false;
                }
                #endregion

                #region Route messages mode
                if (repeater.UpdatedRouteMessagesMode) {
                    EnapiRouteMessagesMode newMode = repeater.RouteMessagesMode;
                    repeater.RouteMessagesMode = await Communicator.SetRouteMessages(repeater.RepeaterId, repeater.EncryptionKey, newMode);
                    repeater.UpdatedRouteMessagesMode = false;
                }
                #endregion

                #region Next hop
                if (repeater.UpdatedNextHopRepeaterId) {
                    string nextHop = repeater.NextHopRepeaterId;
                    repeater.NextHopRepeaterId = await Communicator.SetNextHopRepeaterId(repeater.RepeaterId, repeater.EncryptionKey, nextHop);
                    repeater.UpdatedNextHopRepeaterId = false;
                }
                #endregion

                #region Append RSSI
                if (repeater.UpdatedAppendRssi) {
                    bool appendRssi = repeater.AppendRssi;
                    repeater.AppendRssi = await Communicator.SetAppendRssi(repeater.RepeaterId, repeater.EncryptionKey, appendRssi);
                    repeater.UpdatedAppendRssi = false;
                }
                #endregion

                #region Automatic meter install
                if (repeater.UpdatedAutomaticMeterInstallation) {
                    bool b = repeater.AutomaticMeterInstallation;
                    repeater.AutomaticMeterInstallation = await Communicator.SetAutomaticMeterInstallation(repeater.RepeaterId, repeater.EncryptionKey, b);
                    repeater.UpdatedAutomaticMeterInstallation = false;
                }
                #endregion

                #region Antenna gain
				if (repeater.UpdatedAntennaGain) {
                    byte g = repeater.AntennaGain;
                    repeater.AntennaGain = await Communicator.SetAntennaGain(repeater.RepeaterId, repeater.EncryptionKey, g);
                    repeater.UpdatedAntennaGain = false;
                }
                #endregion

                #region Only route long paclets
                if (repeater.UpdatedOnlyRouteLongPackets) {
                    bool b = repeater.OnlyRouteLongPackets;
                    repeater.OnlyRouteLongPackets = await Communicator.SetOnlyRouteLongestPackets(repeater.RepeaterId, repeater.EncryptionKey, b);
                    repeater.UpdatedOnlyRouteLongPackets = false;
                }
                #endregion

                #region Max hops
                if (repeater.UpdatedMaxHops) {
                    byte maxHops = repeater.MaxHops;
                    repeater.MaxHops = await Communicator.SetMaxHops(repeater.RepeaterId, repeater.EncryptionKey, maxHops);
                    repeater.UpdatedMaxHops = false;
                }
                #endregion

                #region Accepted repeaters
                // Accepted repeaters occupy slots 0 to 3, and each slot is sent separately with
                // its index.
                if (repeater.UpdatedAcceptedRepeaterId0) {
                    string AcceptedRepeaterId = repeater.AcceptedRepeaterId0;
                    repeater.AcceptedRepeaterId0 = await Communicator.SetAcceptedRepeaterId(repeater.RepeaterId, repeater.EncryptionKey, 0, AcceptedRepeaterId);
                    repeater.UpdatedAcceptedRepeaterId0 = false;
                
                }

                if (repeater.UpdatedAcceptedRepeaterId1) {
                    string AcceptedRepeaterId = repeater.AcceptedRepeaterId1;
                    repeater.AcceptedRepeaterId1 = await Communicator.SetAcceptedRepeaterId(repeater.RepeaterId, repeater.EncryptionKey, 1, AcceptedRepeaterId);
                    repeater.UpdatedAcceptedRepeaterId1 = false;
                    
                }

                if (repeater.UpdatedAcceptedRepeaterId2) {
                    string AcceptedRepeaterId = repeater.AcceptedRepeaterId2;
                    repeater.AcceptedRepeaterId2 = await Communicator.SetAcceptedRepeaterId(repeater.RepeaterId, repeater.EncryptionKey, 2, AcceptedRepeaterId);
                    repeater.UpdatedAcceptedRepeaterId2 = false;
                    
                }

                if (repeater.UpdatedAcceptedRepeaterId3) {
                    string AcceptedRepeaterId = repeater.AcceptedRepeaterId3;
                    repeater.AcceptedRepeaterId3 = await Communicator.SetAcceptedRepeaterId(repeater.RepeaterId, repeater.EncryptionKey, 3, AcceptedRepeaterId);
                    repeater.UpdatedAcceptedRepeaterId3 = false;
                    
                }
                #endregion


                #region Accepted manufacturers
                // Accepted manufacturers are handled the same way, with slots 0 to 11.
                if (repeater.UpdatedAcceptedManufacturerId0) {
                    string AcceptedManufacturerId = repeater.AcceptedManufacturerId0;
                    repeater.AcceptedManufacturerId0 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 0, AcceptedManufacturerId);
                    repeater.UpdatedAcceptedManufacturerId0 = false;
                    
                }

                if (repeater.UpdatedAcceptedManufacturerId1) {
                    string AcceptedManufacturerId = repeater.AcceptedManufacturerId1;
                    repeater.AcceptedManufacturerId1 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 1, AcceptedManufacturerId);
                    repeater.UpdatedAcceptedManufacturerId1 = false;
                    
                }

                if (repeater.UpdatedAcceptedManufacturerId2) {
                    string AcceptedManufacturerId = repeater.AcceptedManufacturerId2;
                    repeater.AcceptedManufacturerId2 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 2, AcceptedManufacturerId);
                    repeater.UpdatedAcceptedManufacturerId2 = false;
                    
                }

                if (repeater.UpdatedAcceptedManufacturerId3) {
                    string AcceptedManufacturerId = repeater.AcceptedManufacturerId3;
                    repeater.AcceptedManufacturerId3 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 3, AcceptedManufacturerId);
                    repeater.UpdatedAcceptedManufacturerId3 = false;
                    
                }

                if (repeater.UpdatedAcceptedManufacturerId4) {
                    string acceptedManufacturerId = repeater.AcceptedManufacturerId4;
                    repeater.AcceptedManufacturerId4 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 4, acceptedManufacturerId);
                    repeater.AcceptedManufacturerId4 = acceptedManufacturerId;
                    repeater.UpdatedAcceptedManufacturerId4 = false;
                   
                }

                if (repeater.UpdatedAcceptedManufacturerId5) {
                    string AcceptedManufacturerId = repeater.AcceptedManufacturerId5;
                    repeater.AcceptedManufacturerId5 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 5, AcceptedManufacturerId);
                    repeater.UpdatedAcceptedManufacturerId5 = false;
               
                }

                if (repeater.UpdatedAcceptedManufacturerId6) {
                    string AcceptedManufacturerId = repeater.AcceptedManufacturerId6;
                    repeater.AcceptedManufacturerId6 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 6, AcceptedManufacturerId);
                    repeater.UpdatedAcceptedManufacturerId6 = false;
                    
                }

                if (repeater.UpdatedAcceptedManufacturerId7) {
                    string AcceptedManufacturerId = repeater.AcceptedManufacturerId7;
                    repeater.AcceptedManufacturerId7 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 7, AcceptedManufacturerId);
                    repeater.UpdatedAcceptedManufacturerId7 = false;
                    
                }

                if (repeater.UpdatedAcceptedManufacturerId8) {
                    string acceptedManufacturerId = repeater.AcceptedManufacturerId8;
                    repeater.AcceptedManufacturerId8 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 8, acceptedManufacturerId);
                    repeater.AcceptedManufacturerId8 = acceptedManufacturerId;
                    repeater.UpdatedAcceptedManufacturerId8 = false;
                    
                }

                if (repeater.UpdatedAcceptedManufacturerId9) {
                    string AcceptedManufacturerId = repeater.AcceptedManufacturerId9;
                    repeater.AcceptedManufacturerId9 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 9, AcceptedManufacturerId);
                    repeater.UpdatedAcceptedManufacturerId9 = false;
                    
                }

                if (repeater.UpdatedAcceptedManufacturerId10) {
                    string AcceptedManufacturerId = repeater.AcceptedManufacturerId10;
                    repeater.AcceptedManufacturerId10 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 10, AcceptedManufacturerId);
                    repeater.UpdatedAcceptedManufacturerId10 = false;
                
                }

                if (repeater.UpdatedAcceptedManufacturerId11) {
                    string AcceptedManufacturerId = repeater.AcceptedManufacturerId11;
                    repeater.AcceptedManufacturerId11 = await Communicator.SetAcceptedManufacturerId(repeater.RepeaterId, repeater.EncryptionKey, 11, AcceptedManufacturerId);
                    repeater.UpdatedAcceptedManufacturerId11 = false;
                }
                #endregion
                // The model, with its flags cleared for everything that was sent, becomes the
                // worker result.
                e.Result = repeater;
                return;
            }).Wait();
        }

        private void BgwConfigRepeaterApplyChanges_ProgressChanged(object sender, ProgressChangedEventArgs e) {
        }

        /// <summary>
        /// Restores connected mode first, then reports the outcome of the apply.
        /// </summary>
        private void BgwConfigRepeaterApplyChanges_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {

            SetUxMode(VelsavoUxMode.RepeaterConnected);

            // Error is checked before Result because RunWorkerCompletedEventArgs.Result throws
            // when Error is set. An exception from DoWork arrives wrapped in AggregateException,
            // which showErrorDialog expands into its inner messages.
            if (e.Error != null) {
                Logger.Error("Failed applying changes to repeater", e.Error);
                showErrorDialog("Apply change error", e.Error);
            } else if (e.Result != null) {
                RepeaterModel repeater = e.Result as RepeaterModel;
                // The controls are refreshed from the returned model before the outcome check.
                // They therefore show the device's returned values even when some change is still
                // pending.
                ReflectRepeaterObjectOnUx(repeater);

                

                // A flag still set on the model counts as a setting that was not applied, and the
                // user is asked to try again.
                if (repeater.HasUpdatedValues() == false) {
                    showInformationDialog("Changes applied successfully");
                } else {
                    Logger.Error("Failed applying *some* changes to repeater", e.Error);
                    showErrorDialog("Apply change failed", "Failed applying one or more param to the repeater.\nPlease try again.");
                }
            }
        }
    }
}
