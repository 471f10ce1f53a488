/*
 * Turns the pulse meter controls into a validated PulseMeterModel and handles clock sync, restart
 * and disconnect. Sync and restart share one pattern: the click checks Communicator, sets Busy
 * mode and passes the fabrication ID and key to a BackgroundWorker. DoWork writes these into the
 * shared Communicator before blocking on the device call. RunWorkerCompleted returns to
 * PulseMeterConnected mode and shows the outcome. Disconnect only clears the controls and switches
 * mode.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velsavo.Applications.Configurator.Models;
using Velsavo.Applications.Configurator.Resources;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm
    {

        /// <summary>
        /// Each field is parsed in its own try block. A failure is rethrown with that field's
        /// resource message and the original as inner exception, so the first invalid field stops
        /// the build. Each Updated flag comes from HasControlChanged on the matching controls.
        /// CurrentPulseMeter must be non-null, since Version is copied from it outside any try.
        /// </summary>
        private PulseMeterModel CreatePulseMeterModelFromUx()
        {
            var pulseMeter = new PulseMeterModel();
            pulseMeter.FabricationId = txtConfigPulseMeterFabricationId.Text?.Trim();
            pulseMeter.EncryptionKey = txtConfigPulseMeterAesKey.Text?.Trim();
            pulseMeter.Version = CurrentPulseMeter.Version;
            pulseMeter.MbusMode = new EnapiMbusMode();
            try
            {
                // Parsed from the combo's display Text, so the shown text must be the exact enum
                // name. Enum.Parse is case-sensitive here and rejects empty text.
                pulseMeter.MbusMode.InputMode = (EnapiMbusModeInputType)Enum.Parse(typeof(EnapiMbusModeInputType), comboConfigPulseMeterMbusInput.Text);
                pulseMeter.UpdatedMbusModeInput = HasControlChanged(comboConfigPulseMeterMbusInput);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidMbusMode, ex);
            }
            try
            {
                pulseMeter.MbusMode.OutputMode = (EnapiMbusModeOutputType)Enum.Parse(typeof(EnapiMbusModeOutputType), comboConfigPulseMeterMbusOutput.Text);
                pulseMeter.UpdatedMbusModeOutput = HasControlChanged(comboConfigPulseMeterMbusOutput);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidMbusMode, ex);
            }
            try
            {
               // Uses SelectedValue because this combo displays descriptions. No selection becomes
               // "", which Enum.Parse rejects.
               pulseMeter.MbusMode.OutputModeFormat = (EnapiMbusFrameOutputFormat)Enum.Parse(typeof(EnapiMbusFrameOutputFormat), comboConfigPulseMeterMbusFrameFormatOutput.SelectedValue?.ToString() ?? "");
               
               // These rule checks sit inside the try. The catch below rewraps them, so the outer
               // message is always InvalidMbusFormatBModeTCombo and the specific rule message is
               // the inner exception.
               if(pulseMeter.MbusMode.OutputMode == EnapiMbusModeOutputType.Constant_C1 && pulseMeter.MbusMode.OutputModeFormat == EnapiMbusFrameOutputFormat.Format_B)
               {
                  throw new Exception(Resources.Configurator.InvalidMbusFormatBModeTCombo);
               }
               // Sniffer is refused on either the input or the output side.
               if (pulseMeter.MbusMode.OutputMode == EnapiMbusModeOutputType.Sniffer || pulseMeter.MbusMode.InputMode == EnapiMbusModeInputType.Sniffer)
               {
                  throw new Exception(Resources.Configurator.InvalidMbusModeSOutput);
               }
               pulseMeter.UpdatedMbusFrameFormatOutput = HasControlChanged(comboConfigPulseMeterMbusFrameFormatOutput);
            }
            catch (Exception ex)
            {
               throw new Exception(Resources.Configurator.InvalidMbusFormatBModeTCombo, ex);
            }
            try
            {
                // ushort.Parse accepts 0 to 65535. "70000", "-1" or an empty box all end as
                // InvalidTxInterval.
                pulseMeter.TxInterval = ushort.Parse(txtConfigPulseMeterTxInterval.Text);
                pulseMeter.UpdatedTxInterval = HasControlChanged(txtConfigPulseMeterTxInterval);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidTxInterval, ex);
            }
            try
            {
                // Meter ID and the new key are taken untrimmed, unlike the fabrication ID and
                // current key above.
                pulseMeter.MeterId = txtConfigPulseMeterMeterId.Text;
                pulseMeter.UpdatedMeterId = HasControlChanged(txtConfigPulseMeterMeterId);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidMeterId, ex);
            }
            try
            {
                pulseMeter.NewEncryptionKey = txtConfigPulseMeterNewAesKey.Text;
                pulseMeter.UpdatedNewEncryptionKey = HasControlChanged(txtConfigPulseMeterNewAesKey);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidEncryptionKey, ex);
            }
            try
            {
                // The VIF value stored is the value combo's selected index, not the item text. No
                // selection gives 0, and picking the third item gives 2. An index above 255 makes
                // Convert.ToByte throw, which reports InvalidVifTypeValue.
                var vifType = (MbusVifType)Enum.Parse(typeof(MbusVifType), comboConfigPulseMeterVifType.SelectedValue?.ToString() ?? "");
                byte vifValue = 0;
                if (comboConfigPulseMeterVifValue.SelectedIndex != -1)
                {
                    vifValue = Convert.ToByte(comboConfigPulseMeterVifValue.SelectedIndex);
                }
                pulseMeter.Vif = new MbusVif()
                {
                    Type = vifType,
                    Value = vifValue
                };
                // Marked as updated if either the type or the value combo was changed.
                pulseMeter.UpdatedVif = HasControlChanged(comboConfigPulseMeterVifType) || HasControlChanged(comboConfigPulseMeterVifValue);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidVifTypeValue, ex);
            }
            try
            {
                pulseMeter.NodeType = (MbusDeviceType)Enum.Parse(typeof(MbusDeviceType), comboConfigPulseMeterNodeType.SelectedValue?.ToString() ?? "");
                pulseMeter.UpdatedNodeType = HasControlChanged(comboConfigPulseMeterNodeType);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidNodeType, ex);
            }
            try
            {
                // ulong.Parse rejects negative, fractional or empty text.
                pulseMeter.Pulse = ulong.Parse(txtConfigPulseMeterPulse.Text);
                pulseMeter.UpdatedPulse = HasControlChanged(txtConfigPulseMeterPulse);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidPulseValue, ex);
            }
            try
            {
                // Both parts must fit a ushort. A zero denominator passes this check.
                pulseMeter.PulseFactor = new EnapiPulseFactor()
                {
                    Numerator = ushort.Parse(txtConfigPulseMeterPulseFactorNumerator.Text),
                    Denominator = ushort.Parse(txtConfigPulseMeterPulseFactorDenominator.Text),
                };
                pulseMeter.UpdatedPulseFactor =
                    HasControlChanged(txtConfigPulseMeterPulseFactorNumerator) ||
                    HasControlChanged(txtConfigPulseMeterPulseFactorDenominator);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidPulseFactor, ex);
            }
            try
            {
                // The day comes from the date picker and the hour and minute from the time picker.
                // Seconds are forced to 0, so a time picker at 14:37:52 contributes 14:37:00.
                var type0 = (EnapiDueDateType)Enum.Parse(typeof(EnapiDueDateType), comboConfigPulseMeterDueDateType0.SelectedValue?.ToString() ?? "");
                var date0 = datePickerConfigPulseMeterDueDate0.Value;
                var time0 = datePickerConfigPulseMeterDueTime0.Value;
                var dateTime0 = new DateTime(date0.Year, date0.Month, date0.Day, time0.Hour, time0.Minute, 0);
                pulseMeter.DueDate0 = new EnapiDueDate()
                {
                    Type = type0,
                    DateTime = dateTime0
                };
                pulseMeter.UpdatedDueDate0 = 
                    HasControlChanged(comboConfigPulseMeterDueDateType0) || 
                    HasControlChanged(datePickerConfigPulseMeterDueDate0) ||
                    HasControlChanged(datePickerConfigPulseMeterDueTime0);
            }
            catch (Exception ex)
            {
                // The due date's position, 0, 1 or 2, is formatted into the message so the user
                // sees which one failed.
                throw new Exception(string.Format(Resources.Configurator.InvalidDueDate, 0), ex);
            }
            try
            {
                var type1 = (EnapiDueDateType)Enum.Parse(typeof(EnapiDueDateType), comboConfigPulseMeterDueDateType1.SelectedValue?.ToString() ?? "");
                var date1 = datePickerConfigPulseMeterDueDate1.Value;
                var time1 = datePickerConfigPulseMeterDueTime1.Value;
                var dateTime1 = new DateTime(date1.Year, date1.Month, date1.Day, time1.Hour, time1.Minute, 0);
                pulseMeter.DueDate1 = new EnapiDueDate()
                {
                    Type = type1,
                    DateTime = dateTime1
                };
                pulseMeter.UpdatedDueDate1 = 
                    HasControlChanged(comboConfigPulseMeterDueDateType1) || 
                    HasControlChanged(datePickerConfigPulseMeterDueDate1) ||
                    HasControlChanged(datePickerConfigPulseMeterDueTime1);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.Configurator.InvalidDueDate, 1), ex);
            }
            try
            {
                var type2 = (EnapiDueDateType)Enum.Parse(typeof(EnapiDueDateType), comboConfigPulseMeterDueDateType2.SelectedValue?.ToString() ?? "");
                var date2 = datePickerConfigPulseMeterDueDate2.Value;
                var time2 = datePickerConfigPulseMeterDueTime2.Value;
                var dateTime2 = new DateTime(date2.Year, date2.Month, date2.Day, time2.Hour, time2.Minute, 0);
                pulseMeter.DueDate2 = new EnapiDueDate()
                {
                    Type = type2,
                    DateTime = dateTime2
                };
                pulseMeter.UpdatedDueDate2 =
                    HasControlChanged(comboConfigPulseMeterDueDateType2) ||
                    HasControlChanged(datePickerConfigPulseMeterDueDate2) ||
                    HasControlChanged(datePickerConfigPulseMeterDueTime2);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.Configurator.InvalidDueDate, 2), ex);
            }
            try
            {
                // DateTime.Parse uses the current culture. This is the same culture the sync
                // handler uses when writing the box with ToString, so that text parses back. No
                // Updated flag is kept for the clock.
                pulseMeter.CurrentClock = DateTime.Parse(txtConfigPulseMeterCurrentTime.Text);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidClockTime, ex);
            }
            try
            {
                // The box holds signed whole seconds, so "-5" becomes a five-second negative
                // TimeSpan.
                pulseMeter.ClockDiff = TimeSpan.FromSeconds(Int64.Parse(txtConfigPulseMeterClockDiff.Text));
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidClockDiff, ex);
            }

            return pulseMeter;
        }

        /// <summary>
        /// The fabrication ID and key are passed untrimmed; DoWork trims them.
        /// </summary>
        private void btnConfigPulseMeterSyncClock_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog(Resources.Configurator.MissingCommunicator);
            }
            else
            {
                SetUxMode(GalveZaUxMode.Busy);
                PulseMeterModel pulseMeterConfig = new PulseMeterModel()
                {
                    FabricationId = txtConfigPulseMeterFabricationId.Text,
                    EncryptionKey = txtConfigPulseMeterAesKey.Text
                };
                bgwConfigPulseMeterSyncClock.RunWorkerAsync(pulseMeterConfig);
            }
        }

        /// <summary>
        /// The whole body runs inside Task.Run and Wait(). A rethrown failure therefore reaches
        /// RunWorkerCompleted as an AggregateException in e.Error.
        /// </summary>
        private void BgwConfigPulseMeterSyncClock_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var pulseMeterConfig = e.Argument as PulseMeterModel;
                var fabricationId = pulseMeterConfig.FabricationId?.Trim();
                var encryptionKey = pulseMeterConfig.EncryptionKey?.Trim();

                // Shared Communicator state, set before any device call of this operation.
                Communicator.IdentificationNumber = fabricationId;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async sync clock process for PulseMeter using Fabrication ID: {fabricationId}");
                try
                {
                    // The clock is written in UTC, read back, and compared against a fresh UtcNow.
                    // A positive difference means the device is ahead, and the difference also
                    // includes the time the read-back took.
                    var utcNow = DateTime.UtcNow;
                    await Communicator.SetCurrentClock(utcNow);
                    var currentClock = await Communicator.GetCurrentClock();
                    var clockDiff = currentClock.Subtract(DateTime.UtcNow);

                    e.Result = new PulseMeterModel()
                    {
                        CurrentClock = currentClock,
                        ClockDiff = clockDiff
                    };
                }
                catch (Exception ex)
                {
                    Logger.Error(Resources.Configurator.FailedClockSync, ex);
                    throw ex;
                }
            }).Wait();
        }

        /// <summary>
        /// The mode goes back to PulseMeterConnected on both success and failure.
        /// </summary>
        private void BgwConfigPulseMeterSyncClock_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetUxMode(GalveZaUxMode.PulseMeterConnected);
            if (e.Error != null)
            {
                Logger.Error("Failed syncing clock for pulse meter", e.Error);
                showErrorDialog(Resources.Configurator.FailedClockSync, e.Error);
            }
            else
            {
                showInformationDialog(Resources.Configurator.ClockSyncedSuccessfully);
                var p = e.Result as PulseMeterModel;
                // The stored model is updated only when one exists. The text boxes are refreshed
                // either way.
                if (CurrentPulseMeter != null)
                {
                    CurrentPulseMeter.ClockDiff = p.ClockDiff;
                    CurrentPulseMeter.CurrentClock = p.CurrentClock;
                }
                txtConfigPulseMeterCurrentTime.Text = p.CurrentClock.ToString();
                // Truncates toward zero, so -9.8 seconds shows as -9 and 10.4 seconds as 10.
                txtConfigPulseMeterClockDiff.Text = ((Int64)Math.Truncate(p.ClockDiff.TotalSeconds)).ToString();
                // A difference strictly under 10 seconds either way counts as in sync. At 12
                // seconds both boxes are marked as changed.
                var clockInSync = Math.Abs(p.ClockDiff.TotalSeconds) < 10;
                SetControlChanged(txtConfigPulseMeterCurrentTime, !clockInSync);
                SetControlChanged(txtConfigPulseMeterClockDiff, !clockInSync);
            }
        }

        private void btnRestartPulseMeter_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog(Resources.Configurator.MissingCommunicator);
            }
            else
            {
                SetUxMode(GalveZaUxMode.Busy);
                PulseMeterModel pulseMeterConfig = new PulseMeterModel()
                {
                    FabricationId = txtConfigPulseMeterFabricationId.Text,
                    EncryptionKey = txtConfigPulseMeterAesKey.Text
                };
                bgwConfigPulseMeterRestart.RunWorkerAsync(pulseMeterConfig);
            }
        }

        /// <summary>
        /// Same pattern as the clock sync worker: Communicator state is set first, then one
        /// blocking device call.
        /// </summary>
        private void BgwConfigPulseMeterRestart_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var pulseMeterConfig = e.Argument as PulseMeterModel;
                var fabricationId = pulseMeterConfig.FabricationId?.Trim();
                var encryptionKey = pulseMeterConfig.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = fabricationId;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async restart process for PulseMeter ID: {fabricationId}");
                try
                {
                    await Communicator.RestartCpu();
                }
                catch (TimeoutException ex)
                {
                    Logger.Info("Restart command timedout -- which is expected since there's no response", ex);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed restarting PulseMeter", ex);
                    throw ex;
                }
            }).Wait();
        }

        private void BgwConfigPulseMeterRestart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetUxMode(GalveZaUxMode.PulseMeterConnected);
            if (e.Error != null)
            {
                Logger.Error("Failed restarting PulseMeter", e.Error);
                showErrorDialog(Resources.Configurator.FailedRestart, e.Error);
            }
            else
            {
                showInformationDialog(Resources.Configurator.RestartedSuccessfully);
            }
        }

        /// <summary>
        /// Only the controls and the mode are reset. Communicator keeps its last identification
        /// number and key.
        /// </summary>
        private void btnDisconnectPulseMeter_Click(object sender, EventArgs e)
        {
            ClearControls();
            SetUxMode(GalveZaUxMode.Disconnected);
        }
    }
}
