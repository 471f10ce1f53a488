/*
 * Handles the configurator form's work with a repeater and a pulse meter. A button handler checks
 * the input, puts the form in Busy mode and hands a model to a BackgroundWorker. The worker's
 * DoWork runs the async Communicator calls on a Task and waits for it, and RunWorkerCompleted puts
 * the result on screen and picks the next UX mode. The shared Communicator is pointed at each
 * device by setting its IdentificationNumber and EncryptionKey before it is called. Pulse meter
 * data flows from the device into a PulseMeterModel, onto the controls through
 * ReflectPulseMeterObjectOnUx, and back out through the model's Updated flags, which choose the
 * settings the apply worker writes.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velsavo.Applications.Configurator.Models;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;
using log4net;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        #region RefreshAntennaGain
        /// <summary>
        /// Runs on the worker thread. Task.Run(...).Wait() blocks until the async calls finish, so
        /// e.Result is set before DoWork returns. An exception thrown inside reaches
        /// RunWorkerCompleted as e.Error, wrapped in an AggregateException by Wait.
        /// </summary>
        private void BgwConfigRepeaterRrefreshAntennaGain_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var repeater = e.Argument as RepeaterModel;
                var id = repeater.RepeaterId?.Trim();
                var key = repeater.EncryptionKey?.Trim();

                // The communicator is shared, so the id and key must be set before any call for it
                // to address this repeater.
                Communicator.IdentificationNumber = id;
                Communicator.EncryptionKey = key;

                Logger.Info("Starting async refresh of antenna gain for ID: " + id);

                // Writes the antenna setting held in the model and keeps whatever value the device
                // returns. The gain is read only after that write.
                repeater.WmbusAntenna = await Communicator.SetWmbusAntenna(repeater.WmbusAntenna);
                repeater.AntennaGain = await Communicator.GetAntennaGain();
                // The antenna value now comes from the device, so it no longer counts as a pending
                // change.
                repeater.UpdatedWmbusAntenna = false;

                e.Result = repeater;
            }).Wait();
        }

        /// <summary>
        /// On failure the error is only logged: no dialog is shown and the controls keep what they
        /// showed. In both cases the form returns to RepeaterConnected mode.
        /// </summary>
        private void BgwConfigRepeaterRrefreshAntennaGain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Error("Failed refresh antenna gain", e.Error);
            }
            else
            {
                var repeater = e.Result as RepeaterModel;
                if (repeater != null)
                {
                    ReflectRepeaterObjectOnUx(repeater);
                }
            }

            SetUxMode(GalveZaUxMode.RepeaterConnected);
        }

        #endregion


        #region Disconnect

        private void btnDisconnectRepeater_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog(Resources.Configurator.MissingCommunicator);
                return;
            }

            // Disposing the timer before the disconnect starts keeps it from firing during the
            // disconnect. Setting the field to null records that no timer is active.
            if (RepeaterModemConfigUptimeTimer != null)
            {
                RepeaterModemConfigUptimeTimer.Dispose();
                RepeaterModemConfigUptimeTimer = null;
            }

            SetUxMode(GalveZaUxMode.Busy);

            // The worker gets a clone, so it can change the model off the UI thread without
            // touching CurrentRepeater.
            var repeater = CurrentRepeater.Clone() as RepeaterModel;
            bgwConfigRepeaterDisconnect.RunWorkerAsync(repeater);
        }

        /// <summary>
        /// Uses the same Task.Run(...).Wait() pattern as the other workers, so an exception thrown
        /// inside becomes e.Error in the completion handler.
        /// </summary>
        private void BgwConfigRepeaterDisconnect_DoWork(object sender, DoWorkEventArgs e)
        {
            Logger.Info("Disconnect repeater worker!");
            Task.Run(async () =>
              {
                  var repeater = e.Argument as RepeaterModel;

                  var id = repeater.RepeaterId?.Trim();
                  var key = repeater.EncryptionKey?.Trim();

                  Communicator.IdentificationNumber = id;
                  Communicator.EncryptionKey = key;

                  // Only a repeater that supports the modem uptime setting and is reached through
                  // the MQTT communicator gets an uptime write. For any other repeater the worker
                  // sets the id and key and makes no device call, and the completion still moves
                  // the form to Disconnected.
                  if (repeater.SupportModemConfigUptime && Communicator is Mqtt.EnapiMqttCommunicator)
                  {
                      // When the deadline has passed, the worker throws before any device call.
                      // The completion then shows that message as an error but still resets the
                      // form.
                      if (RepeaterModemConfigUptimeDeadline != null)
                      {
                          if (RepeaterModemConfigUptimeDeadline.Value < DateTime.Now)
                          {
                              throw new Exception("Auto-disconnected!");
                          }
                      }

                      try
                      {
                          // Writes an uptime of 0. A failure is logged here and then thrown again,
                          // so the completion handler receives it as e.Error.
                          await Communicator.SetModemConfigUptime(0);
                      }
                      catch (Exception exc)
                      {
                          Logger.Error("Failed disconnecting bridge/repeater", exc);
                          throw exc;
                      }
                  }
              }).Wait();
        }

        /// <summary>
        /// Whether or not the worker failed, the form goes to Disconnected, its controls are
        /// cleared and ManualMetersDataTable is emptied. An error only adds a log entry and a
        /// dialog before that.
        /// </summary>
        private void BgwConfigRepeaterDisconnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Logger.Info("Disconnect repeater worker done");

            if (e.Error != null)
            {
                Logger.Error("Failed disconnect", e.Error);
                showErrorDialog(Resources.Configurator.Error, e.Error);

            }

            SetUxMode(GalveZaUxMode.Disconnected);
            ClearControls();
            ManualMetersDataTable.Clear();
        }

        #endregion

        private void btnConnectPulseMeter_Click(object sender, EventArgs e)
        {
            Logger.Info("Connect PulseMeter clicked");

            // An empty ID stops the connect before the form enters Busy mode.
            if (string.IsNullOrEmpty(txtConfigPulseMeterID.Text))
            {
                showErrorDialog(Resources.Configurator.MissingPulseMeterIdValue);
                return;
            }

            // When the text does not match the numeric pattern, its last character is removed and
            // no connect starts. For example, a 5-character entry is cut to its first 4
            // characters.
            if (!System.Text.RegularExpressions.Regex.IsMatch(txtConfigPulseMeterID.Text, RegExHelper.Numeric()))
            {
                Logger.Warn("Invalid Meter id");
                showErrorDialog(Resources.Configurator.OnlyNumbersAllowed);
                txtConfigPulseMeterID.Text = txtConfigPulseMeterID.Text.Remove(txtConfigPulseMeterID.Text.Length - 1);
                return;
            }

            SetUxMode(GalveZaUxMode.Busy);

            // Only the ID and key typed by the user go to the worker. Both are trimmed here and
            // again in DoWork.
            var pulseMeter = new PulseMeterModel()
            {
                FabricationId = txtConfigPulseMeterID.Text?.Trim(),
                EncryptionKey = txtConfigPulseMeterAesKey.Text?.Trim()
            };

            bgwConfigPulseMeterConnect.RunWorkerAsync(pulseMeter);
        }

        private void BgwConfigPulseMeterConnect_DoWork(object sender, DoWorkEventArgs e)
        {
            var pulseMeter = e.Argument as PulseMeterModel;
            var id = pulseMeter.FabricationId?.Trim();
            var key = pulseMeter.EncryptionKey?.Trim();
            Communicator.IdentificationNumber = id;
            Communicator.EncryptionKey = key;

            Logger.Info("Starting async connect process for meter using Fabrication ID: " + id);

            if (Communicator == null)
            {
                Logger.Error("Failed finding any communicator to work with...");
                throw new Exception(Resources.Configurator.MissingCommunicator);
            }

            // Clear meter cache, to marking as not loaded
            CurrentPulseMeter = null;

            // Each setting is read in turn over the same communicator. The first failing call ends
            // the worker, so no partial model is returned and CurrentPulseMeter stays null.
            Task.Run(async () =>
            {
                var version = await Communicator.GetVersion();
                var mbusMode = await Communicator.GetMbusMode();
                var txInterval = await Communicator.GetTxInterval();
                var meterId = await Communicator.GetMeterId();
                var vif = await Communicator.GetVif();
                var nodeType = await Communicator.GetNodeType();
                // Pulse and pulse factor are read for index 0 only.
                var pulse = await Communicator.GetPulse(0);
                var pulseFactor = await Communicator.GetPulseFactor(0);
                var currentClock = await Communicator.GetCurrentClock();
                // The difference is positive when the device clock is ahead of the host's UTC
                // time. For example, a device time of 12:00:07 against a host time of 12:00:00
                // gives +7 seconds. The host time is taken after the device replies, so the delay
                // of that call lowers the difference.
                var clockDiff = currentClock.Subtract(DateTime.UtcNow);
                // Three due dates are requested and indexes 0 to 2 are read below. The returned
                // list must therefore hold at least three entries, or the indexing throws.
                var dueDates = await Communicator.GetDueDates(3);

                // The new model holds only values read from the device. The FabricationId and
                // EncryptionKey passed to the worker are not copied into it.
                e.Result = new PulseMeterModel()
                {
                    Version = version,
                    MbusMode = mbusMode,
                    TxInterval = txInterval,
                    MeterId = meterId,
                    Vif = vif,
                    NodeType = nodeType,
                    Pulse = pulse,
                    PulseFactor = pulseFactor,
                    CurrentClock = currentClock,
                    ClockDiff = clockDiff,
                    DueDate0 = dueDates[0],
                    DueDate1 = dueDates[1],
                    DueDate2 = dueDates[2],
                };
            }).Wait();
        }

        /// <summary>
        /// Does nothing, because DoWork never calls ReportProgress.
        /// </summary>
        private void BgwConfigPulseMeterConnect_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// On failure the form goes back to Disconnected and nothing is reflected. On success the
        /// model becomes CurrentPulseMeter through ReflectPulseMeterObjectOnUx.
        /// </summary>
        private void BgwConfigPulseMeterConnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Error("Failed connecting to pulse meter", e.Error);
                showErrorDialog(Resources.Configurator.FailedConnectingToPulseMeter, e.Error);

                SetUxMode(GalveZaUxMode.Disconnected);
                return;
            }

            var pulseMeter = e.Result as PulseMeterModel;
            ReflectPulseMeterObjectOnUx(pulseMeter);

            SetUxMode(GalveZaUxMode.PulseMeterConnected);
        }

        /// <summary>
        /// Parses the combo's selected value as an MbusVifType name and asks MbusVif for that
        /// type's possible values and unit. The value combo and the unit label are shown only when
        /// there is something to show in them. selectedIndex picks an entry in the new value list
        /// and is 0 when the caller passes none.
        /// </summary>
        private void updatePossibleVifValues(ComboBox comboVifType, ComboBox comboVifValue, Label lblVifValue, Label lblVifUnit, int selectedIndex = 0)
        {
            try
            {
                // A null selection becomes "", which Enum.Parse rejects. The exception is caught
                // below and logged, and the controls are left as they were.
                var selectedMbusVifType = (MbusVifType)Enum.Parse(typeof(MbusVifType), comboVifType.SelectedValue?.ToString() ?? "");
                Logger.Info("VIF Type selected: " + selectedMbusVifType.ToString());

                MbusVif.GetTypeValues(selectedMbusVifType, out var possibleVifValues, out var possibleUnit);
                // A type with no value list hides both the value combo and its label.
                if (possibleVifValues != null && possibleVifValues.Count > 0)
                {
                    comboVifValue.DataSource = possibleVifValues;
                    // An index outside the list makes this assignment throw. The catch logs it,
                    // and the visibility lines after it are skipped.
                    comboVifValue.SelectedIndex = selectedIndex;
                    lblVifValue.Visible = true;
                    comboVifValue.Visible = true;
                }
                else
                {
                    lblVifValue.Visible = false;
                    comboVifValue.Visible = false;
                }

                if (!string.IsNullOrEmpty(possibleUnit))
                {
                    lblVifUnit.Text = possibleUnit;
                    lblVifUnit.Visible = true;
                }
                else
                {
                    lblVifUnit.Visible = false;
                }
            }
            catch (Exception exc)
            {
                Logger.Error(Resources.Configurator.InvalidVifTypeSelected, exc);
            }
        }

        /// <summary>
        /// Reads the due date type from the combo. NeverUpdate disables and blanks both pickers.
        /// Any other type enables them and gives both the same value: the given due date's
        /// DateTime, or the current UTC time when none is given.
        /// </summary>
        private void updateDueDateValue(ComboBox comboType, DateTimePicker datePicker, DateTimePicker timePicker, EnapiDueDate dueDate = null)
        {
            try
            {
                var selectedDueDateType = (EnapiDueDateType)Enum.Parse(typeof(EnapiDueDateType), comboType.SelectedValue?.ToString() ?? "");
                Logger.Info("Selected selectedDueDateType: " + selectedDueDateType.ToString());

                if (selectedDueDateType == EnapiDueDateType.NeverUpdate)
                {
                    datePicker.Enabled = false;
                    timePicker.Enabled = false;
                    datePicker.ResetText();
                    timePicker.ResetText();
                }
                else
                {
                    datePicker.Enabled = true;
                    timePicker.Enabled = true;

                    // The combo change handlers pass no due date, so choosing a new type puts the
                    // current UTC time in the pickers.
                    var dt = DateTime.UtcNow;
                    if (dueDate != null)
                    {
                        dt = dueDate.DateTime;
                    }

                    // A value outside a picker's MinDate/MaxDate range throws, and the catch logs
                    // it.
                    datePicker.Value = dt;
                    timePicker.Value = dt;
                }
            }
            catch (Exception exc)
            {
                Logger.Error(Resources.Configurator.InvalidDueDateTypeSelected, exc);
            }
        }

        /// <summary>
        /// Switching the VIF type resets the value combo to its first entry, because no index is
        /// passed.
        /// </summary>
        private void comboConfigPulseMeterVifType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Info("VIF Type selected: " + comboConfigPulseMeterVifType.SelectedText);
            updatePossibleVifValues(comboConfigPulseMeterVifType, comboConfigPulseMeterVifValue,
                lblConfigPulseMeterVifValue, lblConfigPulseMeterVifUnit);
        }

        /// <summary>
        /// Each of the three due date combos refreshes only its own pair of pickers.
        /// </summary>
        private void comboConfigPulseMeterDueDateType0_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Info("DueDate 0 type selected: " + comboConfigPulseMeterDueDateType0.SelectedText);
            updateDueDateValue(comboConfigPulseMeterDueDateType0, datePickerConfigPulseMeterDueDate0, datePickerConfigPulseMeterDueTime0);
        }

        private void comboConfigPulseMeterDueDateType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Info("DueDate 1 type selected: " + comboConfigPulseMeterDueDateType1.SelectedText);
            updateDueDateValue(comboConfigPulseMeterDueDateType1, datePickerConfigPulseMeterDueDate1, datePickerConfigPulseMeterDueTime1);
        }

        private void comboConfigPulseMeterDueDateType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Info("DueDate 2 type selected: " + comboConfigPulseMeterDueDateType2.SelectedText);
            updateDueDateValue(comboConfigPulseMeterDueDateType2, datePickerConfigPulseMeterDueDate2, datePickerConfigPulseMeterDueTime2);
        }

        /// <summary>
        /// Puts a pulse meter model on the form and makes it CurrentPulseMeter. Each setting's
        /// Updated flag is passed to SetControlChanged along with its control. Combos whose list is
        /// built with Enum.GetValues are selected by the index of the model's value in that same
        /// array. Array.IndexOf returns -1 for a value that is not in the array, which leaves no
        /// item selected.
        /// </summary>
        private void ReflectPulseMeterObjectOnUx(PulseMeterModel pulseMeter)
        {
            Logger.Debug("Reflecting PulseMeter data on Ux");

            CurrentPulseMeter = pulseMeter;

            // Version
            var version = CurrentPulseMeter.Version;
            lblConfigPulseMeterVersion.Text = $"{Resources.Configurator.Version}: {version}";

            // MbusModeInput
            comboConfigPulseMeterMbusInput.DataSource = Enum.GetValues(typeof(EnapiMbusModeInputType));
            comboConfigPulseMeterMbusInput.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.MbusMode.InputMode.GetType()), pulseMeter.MbusMode.InputMode);
            SetControlChanged(comboConfigPulseMeterMbusInput, pulseMeter.UpdatedMbusModeInput);

            // MbusModeOutput
            comboConfigPulseMeterMbusOutput.DataSource = Enum.GetValues(typeof(EnapiMbusModeOutputType));
            comboConfigPulseMeterMbusOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.MbusMode.OutputMode.GetType()), pulseMeter.MbusMode.OutputMode);
            SetControlChanged(comboConfigPulseMeterMbusOutput, pulseMeter.UpdatedMbusModeOutput);

            // MbusModeOutputFormat
            comboConfigPulseMeterMbusFrameFormatOutput.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiMbusFrameOutputFormat));
            comboConfigPulseMeterMbusFrameFormatOutput.DisplayMember = "Description";
            comboConfigPulseMeterMbusFrameFormatOutput.ValueMember = "Value";
            // The list comes from EnumHelper while the index comes from Enum.GetValues. The right
            // item is selected only while both list the enum members in the same order.
            comboConfigPulseMeterMbusFrameFormatOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.MbusMode.OutputModeFormat.GetType()), pulseMeter.MbusMode.OutputModeFormat);
            SetControlChanged(comboConfigPulseMeterMbusFrameFormatOutput, pulseMeter.UpdatedMbusFrameFormatOutput);

            // TxInterval
            txtConfigPulseMeterTxInterval.Text = pulseMeter.TxInterval.ToString();
            SetControlChanged(txtConfigPulseMeterTxInterval, pulseMeter.UpdatedTxInterval);

            // MeterId
            txtConfigPulseMeterMeterId.Text = pulseMeter.MeterId.ToString();
            SetControlChanged(txtConfigPulseMeterMeterId, pulseMeter.UpdatedMeterId);

            // New AeS-Key
            txtConfigPulseMeterNewAesKey.Text = "";
            SetControlChanged(txtConfigPulseMeterNewAesKey, pulseMeter.UpdatedNewEncryptionKey);

            // VifType
            comboConfigPulseMeterVifType.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(MbusVifType));
            comboConfigPulseMeterVifType.DisplayMember = "Description";
            comboConfigPulseMeterVifType.ValueMember = "Value";
            // Setting the selection can run the VIF type change handler, which selects index 0 in
            // the value combo. The call that follows runs after it and uses pulseMeter.Vif.Value
            // as the index into the list of possible values instead.
            comboConfigPulseMeterVifType.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.Vif.Type.GetType()), pulseMeter.Vif.Type);
            SetControlChanged(comboConfigPulseMeterVifType, pulseMeter.UpdatedVif);

            // VifValueType
            updatePossibleVifValues(comboConfigPulseMeterVifType, comboConfigPulseMeterVifValue,
                lblConfigPulseMeterVifValue, lblConfigPulseMeterVifUnit, pulseMeter.Vif.Value);
            SetControlChanged(comboConfigPulseMeterVifValue, pulseMeter.UpdatedVif);

            // NodeType
            comboConfigPulseMeterNodeType.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(MbusDeviceType));
            comboConfigPulseMeterNodeType.DisplayMember = "Description";
            comboConfigPulseMeterNodeType.ValueMember = "Value";
            // The node type is matched through SelectedValue against the ValueMember "Value", not
            // by index.
            comboConfigPulseMeterNodeType.SelectedValue = pulseMeter.NodeType;
            SetControlChanged(comboConfigPulseMeterNodeType, pulseMeter.UpdatedNodeType);

            // Pulse
            txtConfigPulseMeterPulse.Text = pulseMeter.Pulse.ToString();
            SetControlChanged(txtConfigPulseMeterPulse, pulseMeter.UpdatedPulse);

            // PulseFactorNumerator
            txtConfigPulseMeterPulseFactorNumerator.Text = pulseMeter.PulseFactor.Numerator.ToString();
            txtConfigPulseMeterPulseFactorDenominator.Text = pulseMeter.PulseFactor.Denominator.ToString();
            // Numerator and denominator share the single UpdatedPulseFactor flag.
            SetControlChanged(txtConfigPulseMeterPulseFactorNumerator, pulseMeter.UpdatedPulseFactor);
            SetControlChanged(txtConfigPulseMeterPulseFactorDenominator, pulseMeter.UpdatedPulseFactor);

            // DueDate0Type
            comboConfigPulseMeterDueDateType0.DataSource = Enum.GetValues(typeof(EnapiDueDateType));
            // If setting the index runs the due date change handler, that handler fills the
            // pickers with the current UTC time. The updateDueDateValue calls further down run
            // after all three combos are set and put the device's dates back.
            comboConfigPulseMeterDueDateType0.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.DueDate0.Type.GetType()), pulseMeter.DueDate0.Type);
            SetControlChanged(comboConfigPulseMeterDueDateType0, pulseMeter.UpdatedDueDate0);

            // DueDate1Type
            comboConfigPulseMeterDueDateType1.DataSource = Enum.GetValues(typeof(EnapiDueDateType));
            comboConfigPulseMeterDueDateType1.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.DueDate1.Type.GetType()), pulseMeter.DueDate1.Type);
            SetControlChanged(comboConfigPulseMeterDueDateType1, pulseMeter.UpdatedDueDate1);

            // DueDate2Type
            comboConfigPulseMeterDueDateType2.DataSource = Enum.GetValues(typeof(EnapiDueDateType));
            comboConfigPulseMeterDueDateType2.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.DueDate2.Type.GetType()), pulseMeter.DueDate2.Type);
            SetControlChanged(comboConfigPulseMeterDueDateType2, pulseMeter.UpdatedDueDate2);

            // DueDate0
            updateDueDateValue(comboConfigPulseMeterDueDateType0, datePickerConfigPulseMeterDueDate0, datePickerConfigPulseMeterDueTime0, pulseMeter.DueDate0);
            // DueDate1
            updateDueDateValue(comboConfigPulseMeterDueDateType1, datePickerConfigPulseMeterDueDate1, datePickerConfigPulseMeterDueTime1, pulseMeter.DueDate1);
            // DueDate2
            updateDueDateValue(comboConfigPulseMeterDueDateType2, datePickerConfigPulseMeterDueDate2, datePickerConfigPulseMeterDueTime2, pulseMeter.DueDate2);

            // CurrentTime
            txtConfigPulseMeterCurrentTime.Text = pulseMeter.CurrentClock.ToString();

            // ClockDiff
            txtConfigPulseMeterClockDiff.Text = ((long)Math.Truncate(pulseMeter.ClockDiff.TotalSeconds)).ToString();
            // Both clock fields are flagged when the clock is 10 seconds or more off in either
            // direction. For example, a difference of -12.6 seconds shows as -12 in the box and
            // flags both fields, while +7 flags neither.
            var isValueValid = Math.Abs(pulseMeter.ClockDiff.TotalSeconds) < 10;

            SetControlChanged(txtConfigPulseMeterCurrentTime, !isValueValid);
            SetControlChanged(txtConfigPulseMeterClockDiff, !isValueValid);
        }

        /// <summary>
        /// Builds the model from the form's controls. If that throws, the error is shown, no worker
        /// starts and the form keeps its current mode.
        /// </summary>
        private void btnConfigPulseMeterApplyChanges_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog(Resources.Configurator.MissingCommunicator);
                return;
            }

            PulseMeterModel pulseMeter = null;
            try
            {
                pulseMeter = CreatePulseMeterModelFromUx();
            }
            catch (Exception exc)
            {
                Logger.Error("Error when creating pulse meter model from Ux", exc);
                showErrorDialog(Resources.Configurator.InvalidParameters, exc);
            }

            if (pulseMeter != null)
            {
                SetUxMode(GalveZaUxMode.Busy);

                bgwConfigPulseMeterApplyChanges.RunWorkerAsync(pulseMeter);
            }
        }

        /// <summary>
        /// Each setting whose Updated flag is set is written in a fixed order. The model takes the
        /// value the device returns, and the flag is cleared only after that call succeeds. The
        /// first failing call ends the worker through Wait, so e.Result is never set and the
        /// completion shows the error.
        /// </summary>
        private void BgwConfigPulseMeterApplyChanges_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                Logger.Info("Time to apply changes to pulse meter!");

                var pulseMeter = e.Argument as PulseMeterModel;
                if (pulseMeter == null)
                {
                    Logger.Error("No valid PulseMeter model was sent to worker-thread! Abort");
                    throw new Exception(Resources.Configurator.MissingDataModel);
                }

                var id = pulseMeter.FabricationId?.Trim();
                var key = pulseMeter.EncryptionKey?.Trim();
                Communicator.IdentificationNumber = id;
                Communicator.EncryptionKey = key;

                // The three M-Bus mode parts go out in one call. A change to any one of them also
                // resends the other two as they stand in the model.
                if (pulseMeter.UpdatedMbusModeInput || pulseMeter.UpdatedMbusModeOutput || pulseMeter.UpdatedMbusFrameFormatOutput)
                {
                    var inputMode = pulseMeter.MbusMode.InputMode;
                    var outputMode = pulseMeter.MbusMode.OutputMode;
                    var frameFormat = pulseMeter.MbusMode.OutputModeFormat;
                    pulseMeter.MbusMode = await Communicator.SetMbusMode(inputMode, outputMode, frameFormat);
                    pulseMeter.UpdatedMbusModeInput = false;
                    pulseMeter.UpdatedMbusModeOutput = false;
                    pulseMeter.UpdatedMbusFrameFormatOutput = false;
                }

                if (pulseMeter.UpdatedTxInterval)
                {
                    var txInterval = pulseMeter.TxInterval;
                    pulseMeter.TxInterval = await Communicator.SetTxInterval(txInterval);
                    pulseMeter.UpdatedTxInterval = false;
                }

                if (pulseMeter.UpdatedMeterId)
                {
                    var meterId = pulseMeter.MeterId;
                    pulseMeter.MeterId = await Communicator.SetMeterId(meterId);
                    pulseMeter.UpdatedMeterId = false;
                }

                // The new key is sent, but the model's EncryptionKey is left as it was. The
                // communicator takes the new key, so the calls after this one use it.
                if (pulseMeter.UpdatedNewEncryptionKey)
                {
                    var newEncryptionKey = pulseMeter.NewEncryptionKey;
                    await Communicator.SetAesKey(newEncryptionKey);
                    Communicator.EncryptionKey = newEncryptionKey;
                    pulseMeter.UpdatedNewEncryptionKey = false;
                }

                if (pulseMeter.UpdatedVif)
                {
                    var vif = pulseMeter.Vif;
                    pulseMeter.Vif = await Communicator.SetVif(vif);
                    pulseMeter.UpdatedVif = false;
                }

                if (pulseMeter.UpdatedNodeType)
                {
                    var nodeType = pulseMeter.NodeType;
                    pulseMeter.NodeType = await Communicator.SetNodeType(nodeType);
                    pulseMeter.UpdatedNodeType = false;
                }

                if (pulseMeter.UpdatedPulse)
                {
                    var pulse = pulseMeter.Pulse;
                    // Pulse and pulse factor are written at index 0, the same index the connect
                    // worker reads.
                    pulseMeter.Pulse = await Communicator.SetPulse(0, pulse);
                    pulseMeter.UpdatedPulse = false;
                }
                
                if (pulseMeter.UpdatedPulseFactor)
                {
                    var pulseFactor = pulseMeter.PulseFactor;
                    pulseMeter.PulseFactor = await Communicator.SetPulseFactor(0, pulseFactor);
                    pulseMeter.UpdatedPulseFactor = false;
                }

                // Due dates go to indexes 0, 1 and 2 in that order, each only when its own flag is
                // set.
                if (pulseMeter.UpdatedDueDate0)
                {
                    var dueDate = pulseMeter.DueDate0;
                    pulseMeter.DueDate0 = await Communicator.SetDueDate(0, dueDate);
                    pulseMeter.UpdatedDueDate0 = false;
                }

                if (pulseMeter.UpdatedDueDate1)
                {
                    var dueDate = pulseMeter.DueDate1;
                    pulseMeter.DueDate1 = await Communicator.SetDueDate(1, dueDate);
                    pulseMeter.UpdatedDueDate1 = false;
                }

                if (pulseMeter.UpdatedDueDate2)
                {
                    var dueDate = pulseMeter.DueDate2;
                    pulseMeter.DueDate2 = await Communicator.SetDueDate(2, dueDate);
                    pulseMeter.UpdatedDueDate2 = false;
                }

                e.Result = pulseMeter;
            }).Wait();
        }

        private void BgwConfigPulseMeterApplyChanges_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// The form returns to PulseMeterConnected first, so the error path and the success path
        /// both end in that mode. On error the model is not reflected, and the controls keep the
        /// values the user entered.
        /// </summary>
        private void BgwConfigPulseMeterApplyChanges_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetUxMode(GalveZaUxMode.PulseMeterConnected);

            if (e.Error != null)
            {
                Logger.Error("Failed applying changes to pulse meter", e.Error);
                showErrorDialog(Resources.Configurator.FailedApplyingChanges, e.Error);
                return;
            }

            if (e.Result != null)
            {
                var pulseMeter = e.Result as PulseMeterModel;
                ReflectPulseMeterObjectOnUx(pulseMeter);

                // A flag that is still set means that setting did not reach the device. The user
                // is asked to try again, and ReflectPulseMeterObjectOnUx has already passed those
                // flags to SetControlChanged.
                if (pulseMeter.HasUpdatedValues())
                {
                    // we still have values to send to pulse meter
                    Logger.Error("Failed applying *some* changes to PulseMeter");
                    showErrorDialog(Resources.Configurator.FailedApplyingChanges, Resources.Configurator.FailedApplyingOneOrMoreSettingsTryAgain);
                }
                else
                {
                    showInformationDialog(Resources.Configurator.ChangesAppliedSuccessfully);
                }
            }
        }
    }
}
