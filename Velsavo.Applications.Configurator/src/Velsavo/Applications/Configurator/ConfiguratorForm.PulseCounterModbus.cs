/*
 * Runs the configurator form's pulse counter and Modbus master screens. Button handlers check
 * input, build a model from the controls and start a BackgroundWorker; its DoWork talks to the
 * device through the shared Communicator, and its RunWorkerCompleted handler puts the returned
 * model back on the controls. Each DoWork runs its async device calls inside Task.Run(...).Wait(),
 * so the worker thread blocks until they finish and a thrown exception ends up in e.Error. Every
 * DoWork first sets Communicator's IdentificationNumber and EncryptionKey, because one
 * Communicator serves both device kinds. Pulse counter settings and the Modbus master's mbus mode
 * are written only when their Updated flags are set, while Modbus master settings are diffed
 * against CurrentModbusMaster, the state last read from the device.
 */
using Velsavo.Applications.Configurator.Models;
using Velsavo.Applications.Configurator.Resources;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velsavo.Applications.Configurator {
    public partial class ConfiguratorForm : Form {

        #region ConfigPulseCounter

        /// <summary>
        /// Runs on the BackgroundWorker thread with the PulseCounterModel built from the controls.
        /// It unlocks the device if needed, then writes each flagged setting in a fixed order and
        /// hands the model back through e.Result. A failing call stops the remaining writes and
        /// reaches the completed handler as e.Error.
        /// </summary>
        private void BgwConfigPulseCounterApplyChanges_DoWork(object sender, DoWorkEventArgs e) {
            // Wait() blocks this worker thread until the async calls finish. An exception thrown
            // inside comes out of Wait() as an AggregateException, which the BackgroundWorker
            // passes to RunWorkerCompleted as e.Error.
            Task.Run(async () => {
                Logger.Info("Time to apply changes to pulse counter!");
                var pulseCounter = e.Argument as PulseCounterModel;
                if (pulseCounter == null) {
                    Logger.Error("No valid PulseCounter model was sent to worker-thread! Abort");
                    throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.MissingDataModel);
                }
                var encryptionKey = pulseCounter.EncryptionKey?.Trim();
                // The ID is cleared because the Modbus master handlers set one on the same
                // Communicator, and it must not carry over to pulse counter calls.
                Communicator.IdentificationNumber = null;
                Communicator.EncryptionKey = encryptionKey;
                // if autolock is active -- unlock it so we can apply the wanted changes
                var autoLockStatus = await Communicator.GetAutoLockStatus();
                // When the device reports anything but Unlocked, the trimmed typed key is needed
                // to restart the autolock and must be non-empty and exactly 32 characters long.
                // For example, a 31-character key fails here before any setting is written.
                if (autoLockStatus.AutoLock != EnapiAutoLock.Unlocked) {
                    Logger.Error("Oooops -- autolock NOT unlocked!");
                    if (string.IsNullOrEmpty(encryptionKey)) {
                        throw new Exception("AES key needed to unlock autolock");
                    }
                    if (encryptionKey.Length != 32) {
                        throw new Exception("Invalid AES key (needed to unlock autolock)");
                    }
                    var restartAutolockStatus = await Communicator.RestartAutoLockWithEncryptionKey();
                    // The restart must leave the device Unlocked, otherwise the whole apply is
                    // abandoned with no setting written and no flag cleared.
                    if (restartAutolockStatus.AutoLock != EnapiAutoLock.Unlocked) {
                        throw new Exception("Failed to restart autolock!");
                    }
                }
                // setting changes to request AES key
                if (pulseCounter.UpdatedMbusModeInput || pulseCounter.UpdatedMbusModeOutput || pulseCounter.UpdatedMbusFrameFormatOutput) {
                    var mbusModeInput = pulseCounter.MbusMode.InputMode;
                    var mbusModeOutput = pulseCounter.MbusMode.OutputMode;
                    var mbusFrameFormatOutput = pulseCounter.MbusMode.OutputModeFormat;
                    pulseCounter.MbusMode = await Communicator.SetMbusMode(mbusModeInput, mbusModeOutput, mbusFrameFormatOutput);
                    pulseCounter.UpdatedMbusModeInput = false;
                    pulseCounter.UpdatedMbusModeOutput = false;
                    pulseCounter.UpdatedMbusFrameFormatOutput = false;
                }
                // Each setting below follows the same pattern: send the value, store the value the
                // call returns back into the model, and clear the flag only after the call has
                // returned, so a throwing call leaves its own flag and every later flag set.
                if (pulseCounter.UpdatedTxInterval) {
                    var txInterval = pulseCounter.TxInterval;
                    pulseCounter.TxInterval = await Communicator.SetTxInterval(txInterval);
                    pulseCounter.UpdatedTxInterval = false;
                }
                if (pulseCounter.UpdatedPulse0) {
                    var pulse = pulseCounter.Pulse0;
                    // Pulse channels are addressed by index, 0 here and 1 below.
                    pulseCounter.Pulse0 = await Communicator.SetPulse((byte)0, pulse);
                    pulseCounter.UpdatedPulse0 = false;
                }
                if (pulseCounter.UpdatedPulse1) {
                    var pulse = pulseCounter.Pulse1;
                    pulseCounter.Pulse1 = await Communicator.SetPulse((byte)1, pulse);
                    pulseCounter.UpdatedPulse1 = false;
                }
                if (pulseCounter.UpdatedVif) {
                    var vif = pulseCounter.Vif;
                    pulseCounter.Vif = await Communicator.SetVif(vif);
                    pulseCounter.UpdatedVif = false;
                }
                if (pulseCounter.UpdatedNodeType) {
                    var nodeType = pulseCounter.NodeType;
                    pulseCounter.NodeType = await Communicator.SetNodeType(nodeType);
                    pulseCounter.UpdatedNodeType = false;
                }
                if (pulseCounter.UpdatedNewEncryptionKey) {
                    var newEncryptionKey = pulseCounter.NewEncryptionKey;
                    // The communicator takes the new key too, so the encryption mode below is
                    // sent with it.
                    pulseCounter.EncryptionKey = await Communicator.SetAesKey(newEncryptionKey);
                    // The communicator gets the new key as typed, untrimmed, while the model's
                    // EncryptionKey takes the value SetAesKey returns.
                    Communicator.EncryptionKey = newEncryptionKey;
                    pulseCounter.UpdatedNewEncryptionKey = false;
                }
                if (pulseCounter.UpdatedEncryptionMode) {
                    var encryptionMode = pulseCounter.EncryptionMode;
                    pulseCounter.EncryptionMode = await Communicator.SetEncryptionMode(encryptionMode);
                    pulseCounter.UpdatedEncryptionMode = false;
                }
                // Set inside the task before Wait() returns, so the BackgroundWorker finds it once
                // DoWork ends.
                e.Result = pulseCounter;
            }).Wait();
        }

        /// <summary>
        /// Empty; the DoWork above never reports progress.
        /// </summary>
        private void BgwConfigPulseCounterApplyChanges_ProgressChanged(object sender, ProgressChangedEventArgs e) {
        }

        /// <summary>
        /// Back on the UI thread, busy mode is lifted first in every case, and only then is the
        /// outcome shown.
        /// </summary>
        private void BgwConfigPulseCounterApplyChanges_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SetUxMode(GalveZaUxMode.PulseCounterConnected);
            if (e.Error != null) {
                Logger.Error("Failed applying changes to pulse meter", e.Error);
                showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.FailedApplyingChanges, e.Error);
            } else if (e.Result != null) {
                var pulseCounter = e.Result as PulseCounterModel;
                // just to recycle updated values from controller -- and to reset other update-flags
                ReflectPulseCounterObjectOnUx(pulseCounter);
                if (!pulseCounter.HasUpdatedValues()) {
                    showInformationDialog(Velsavo.Applications.Configurator.Resources.Configurator.ChangesAppliedSuccessfully);
                } else {
                    Logger.Error("Failed applying *some* changes to PulseCounter");
                    showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.FailedApplyingChanges, Velsavo.Applications.Configurator.Resources.Configurator.FailedApplyingOneOrMoreSettingsTryAgain);
                }
            }
        }

        /// <summary>
        /// Reads every editable control into a new PulseCounterModel and marks a value as updated
        /// when HasControlChanged reports its control changed. Any parse or rule failure is
        /// rethrown with a message from the Configurator resources, keeping the original as the
        /// inner exception. Version and DeviceId come from CurrentPulseCounter, not from the
        /// controls, so a pulse counter must already be connected.
        /// </summary>
        private PulseCounterModel CreatePulseCounterModelFromUx() {
            var result = new PulseCounterModel();
            // AES key
            result.EncryptionKey = txtConfigPulseCounterAesKey.Text?.Trim();
            // ifv version
            result.Version = CurrentPulseCounter.Version;
            // device id
            result.DeviceId = CurrentPulseCounter.DeviceId;
            // mbus mode
            result.MbusMode = new EnapiMbusMode();
            try {
                // Input and output mode are parsed from the combo's Text, while the other combos
                // below are parsed from SelectedValue.
                result.MbusMode.InputMode = (EnapiMbusModeInputType)Enum.Parse(typeof(EnapiMbusModeInputType), comboConfigPulseCounterMbusInput.Text);
                result.UpdatedMbusModeInput = HasControlChanged(comboConfigPulseCounterMbusInput);
            } catch (Exception ex) {
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidMbusMode, ex);
            }
            try {
                result.MbusMode.OutputMode = (EnapiMbusModeOutputType)Enum.Parse(typeof(EnapiMbusModeOutputType), comboConfigPulseCounterMbusOutput.Text);
                result.UpdatedMbusModeOutput = HasControlChanged(comboConfigPulseCounterMbusOutput);
            } catch (Exception ex) {
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidMbusMode, ex);
            }
            try {
                // A null SelectedValue becomes "", which Enum.Parse rejects, so an empty selection
                // ends in the catch below rather than in a NullReferenceException.
                result.MbusMode.OutputModeFormat = (EnapiMbusFrameOutputFormat)Enum.Parse(typeof(EnapiMbusFrameOutputFormat), comboConfigPulseCounterMbusFrameFormatOutput.SelectedValue?.ToString() ?? "");
                // B_mode_Arbitrary output combined with T_mode frame format is rejected.
                if (result.MbusMode.OutputMode == EnapiMbusModeOutputType.B_mode_Arbitrary && result.MbusMode.OutputModeFormat == EnapiMbusFrameOutputFormat.T_mode) {
                    throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidMbusFormatBModeTCombo);
                }
                if (result.MbusMode.OutputMode == EnapiMbusModeOutputType.S_mode || result.MbusMode.InputMode == EnapiMbusModeInputType.T_mode) {
                    throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidMbusModeSOutput);
                }
                result.UpdatedMbusFrameFormatOutput = HasControlChanged(comboConfigPulseCounterMbusFrameFormatOutput);
            } catch (Exception ex) {
                // Every failure in this block, including the rule checks just above, is rethrown
                // with this same message and the original as inner exception.
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidMbusFormatBModeTCombo, ex);
            }
            // txInterval
            try {
                // ushort.Parse limits the interval to 0 through 65535. "70000" overflows and "" or
                // "abc" fail to parse, and all three end as InvalidTxInterval.
                result.TxInterval = ushort.Parse(txtConfigPulseCounterTxInterval.Text);
                result.UpdatedTxInterval = HasControlChanged(txtConfigPulseCounterTxInterval);
            } catch (Exception ex) {
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidTxInterval, ex);
            }
            // enapiMbusVif
            try {
                var vifType = (MbusVifType)Enum.Parse(typeof(MbusVifType), comboConfigPulseCounterVifType.SelectedValue?.ToString() ?? "");
                byte vifValue = 0x00;
                // The stored value is the list position of the selected item, not the item itself.
                // The third entry gives Value 2, no selection (-1) gives 0x00, and a position
                // above 255 would overflow Convert.ToByte.
                if (comboConfigPulseCounterVifValue.SelectedIndex != -1) {
                    vifValue = Convert.ToByte(comboConfigPulseCounterVifValue.SelectedIndex);
                }
                result.Vif = new MbusVif() {
                    Type = vifType,
                    Value = vifValue
                };
                // The VIF counts as changed when either its type or its value combo changed,
                // because both travel in one MbusVif.
                result.UpdatedVif = HasControlChanged(comboConfigPulseCounterVifType) || HasControlChanged(comboConfigPulseCounterVifValue);
            } catch (Exception ex) {
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidVifTypeValue, ex);
            }
            // node type
            try {
                result.NodeType = (MbusDeviceType)Enum.Parse(typeof(MbusDeviceType), comboConfigPulseCounterNodeType.SelectedValue?.ToString() ?? "");
                result.UpdatedNodeType = HasControlChanged(comboConfigPulseCounterNodeType);
            } catch (Exception ex) {
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidNodeType, ex);
            }
            // pulses 0 and 1
            try {
                // ulong.Parse rejects negative input such as "-1" with an overflow error and empty
                // input with a format error. Both end as InvalidPulseValue.
                result.Pulse0 = ulong.Parse(txtConfigPulseCounterPulse0.Text);
                result.UpdatedPulse0 = HasControlChanged(txtConfigPulseCounterPulse0);
            } catch (Exception ex) {
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidPulseValue, ex);
            }
            try {
                result.Pulse1 = ulong.Parse(txtConfigPulseCounterPulse1.Text);
                result.UpdatedPulse1 = HasControlChanged(txtConfigPulseCounterPulse1);
            } catch (Exception ex) {
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidPulseValue, ex);
            }
            // encryption mode
            try {
                result.EncryptionMode = (EnapiEncryptionMode)Enum.Parse(typeof(EnapiEncryptionMode), comboConfigPulseCounterEncryptionMode.SelectedValue?.ToString() ?? "");
                result.UpdatedEncryptionMode = HasControlChanged(comboConfigPulseCounterEncryptionMode);
            } catch (Exception ex) {
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidEncryptionMode, ex);
            }
            // new encryption key
            try {
                // Unlike the current key, the new key is taken untrimmed.
                result.NewEncryptionKey = txtConfigPulseCounterNewAesKey.Text;
                result.UpdatedNewEncryptionKey = HasControlChanged(txtConfigPulseCounterNewAesKey);
            } catch (Exception ex) {
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.InvalidEncryptionKey, ex);
            }
            return result;
        }

        /// <summary>
        /// Only the controls, the UX mode and the connect button text are reset here. The
        /// Communicator keeps its key and ID.
        /// </summary>
        private void btnConfigPulseCounterDisconnect_Click(object sender, EventArgs e) {
            ClearControls();
            SetUxMode(GalveZaUxMode.Disconnected);
            btnConfigPulseCounterConnect.Text = "Connect";
        }

        /// <summary>
        /// Restart needs only the typed AES key, which is passed as typed and trimmed later in the
        /// worker.
        /// </summary>
        private void btnConfigPulseCounterRestart_Click(object sender, EventArgs e) {
            if (Communicator == null) {
                showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.MissingCommunicator);
                return;
            }
            SetUxMode(GalveZaUxMode.Busy);
            var toConfiguratPulseCounter = new PulseCounterModel() {
                EncryptionKey = txtConfigPulseCounterAesKey.Text
            };
            bgwConfigPulseCounterRestart.RunWorkerAsync(toConfiguratPulseCounter);
        }

        /// <summary>
        /// Sends the restart command with the ID cleared and the typed key. A TimeoutException
        /// counts as success because the device does not answer a restart. Any other exception is
        /// logged and rethrown so it reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void BgwConfigPulseCounterRestart_DoWork(object sender, DoWorkEventArgs e) {
            Task.Run(async () => {
                var pulseCounter = e.Argument as PulseCounterModel;
                var encryptionKey = pulseCounter.EncryptionKey?.Trim();
                Communicator.IdentificationNumber = null;
                Communicator.EncryptionKey = encryptionKey;
                Logger.Info("Starting async restart process for pulse counter");
                try {
                    await Communicator.RestartCpu();
                } catch (TimeoutException ex) {
                    Logger.Info("Restart command timedout -- which is expected since there's no response", ex);
                } catch (Exception ex) {
                    Logger.Error("Failed restarting pulse counter", ex);
                    throw ex;
                }
            }).Wait();
        }

        /// <summary>
        /// Success is shown whenever e.Error is null, and that includes a restart that timed out.
        /// </summary>
        private void BgwConfigPulseCounterRestart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SetUxMode(GalveZaUxMode.PulseCounterConnected);
            if (e.Error != null) {
                Logger.Error("Failed restarting Pulse counter", e.Error);
                showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.FailedRestart, e.Error);
            } else {
                showInformationDialog(Velsavo.Applications.Configurator.Resources.Configurator.RestartedSuccessfully);
            }
        }

        #endregion

        #region ConfigPulseCounterModbusMaster

        /// <summary>
        /// Checks the Modbus master ID on the UI thread before any device traffic. Empty input, and
        /// input not matching RegExHelper.Numeric(), is refused with an error dialog, and the
        /// worker is not started.
        /// </summary>
        private void btnConfigModbusMasterConnect_Click(object sender, EventArgs e) {
            Logger.Info("Connect ModbusMaster clicked");
            if (string.IsNullOrEmpty(txtConfigModbusMasterId.Text)) {
                showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.MissingModbusMasterIdValue);
                return;
            }
            if (!Regex.IsMatch(txtConfigModbusMasterId.Text, RegExHelper.Numeric())) {
                Logger.Warn("Invalid Modbus Master id");
                showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.OnlyNumbersAllowed);
                // Remove invalid last char from text
                txtConfigModbusMasterId.Text = txtConfigModbusMasterId.Text.Remove(txtConfigModbusMasterId.Text.Length - 1);
                return;
            }
            // Busy mode is set before the worker starts, and the completed handler leaves it on
            // both outcomes.
            SetUxMode(GalveZaUxMode.Busy);
            var toConfigurModbusMaster = new ModbusMasterModel() {
                Id = txtConfigModbusMasterId.Text?.Trim(),
                EncryptionKey = txtConfigModbusMasterAesKey.Text?.Trim()
            };
            bgwConfigModbusMasterConnect.RunWorkerAsync(toConfigurModbusMaster);
        }

        /// <summary>
        /// The null Communicator check runs outside Task.Run, so its exception reaches e.Error as a
        /// plain Exception rather than wrapped in an AggregateException. The ID and key are put on
        /// the Communicator before any call, since every request below goes through it.
        /// </summary>
        private void BgwConfigModbusMasterConnect_DoWork(object sender, DoWorkEventArgs e) {
            var toConfigurModbusMaster = e.Argument as ModbusMasterModel;
            var id = toConfigurModbusMaster.Id?.Trim();
            var encryptionKey = toConfigurModbusMaster.EncryptionKey?.Trim();
            if (Communicator == null) {
                Logger.Error("Failed finding any communicator to work with...");
                throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.MissingCommunicator);
            }
            Communicator.IdentificationNumber = id;
            Communicator.EncryptionKey = encryptionKey;
            Logger.Info("Starting async connect process for Modbus master using ID: " + id);
            // CurrentModbusMaster is cleared before any device call, so a failed connect leaves no
            // earlier baseline behind for a later apply.
            CurrentModbusMaster = null;
            Task.Run(async () => {
                var version = await Communicator.GetVersion();
                // Only a device reporting type Velsavo_Modbus_Master_108 with version 20 or 21 is
                // accepted. Version 22, or any other device type, fails the connect before any
                // setting is read.
                if (version.DeviceType != MbusDeviceType.Velsavo_Modbus_Master_108 || (version.Version != 20 && version.Version != 21)) {
                    Logger.Error("Not a valid Modbus master!");
                    throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.FailedConnectingToModbusMaster);
                }
                var mbusMode = await Communicator.GetMbusMode();

                // Settings are fetched one at a time for each index the device reports as used. A
                // setting whose RepeatMinutes equals REPEAT_MINUTES_CLEAR_INDEX is dropped, so the
                // model holds only active settings.
                var settingIndexes = await Communicator.GetEnapiModbusMasterUsedSettingIndexes();
                List<EnapiModbusMasterSetting> modbusMasterSettings = new List<EnapiModbusMasterSetting>();
                foreach (var settingIndex in settingIndexes) {
                    EnapiModbusMasterSetting setting = await Communicator.GetModbusMasterSetting(settingIndex);
                    if (setting.RepeatMinutes != EnapiModbusMasterSetting.REPEAT_MINUTES_CLEAR_INDEX) {
                        modbusMasterSettings.Add(setting);
                    }
                }

                // The result carries no EncryptionKey; the key stays on the Communicator.
                e.Result = new ModbusMasterModel() { Id = id, Version = version, MbusMode = mbusMode, ModbusSettings = modbusMasterSettings.ToArray() };
            }).Wait();
        }

        private void BgwConfigModbusMasterConnect_ProgressChanged(object sender, ProgressChangedEventArgs e) {
        }

        /// <summary>
        /// On error the screen returns to Disconnected. On success the model is reflected before
        /// the UX mode switches, which also makes it the new CurrentModbusMaster.
        /// </summary>
        private void BgwConfigModbusMasterConnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                Logger.Error("Failed connecting to modbus master", e.Error);
                showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.FailedConnectingToModbusMaster, e.Error);
                SetUxMode(GalveZaUxMode.Disconnected);
            } else {
                var modbusMaster = e.Result as ModbusMasterModel;
                ReflectModbusMasterObjectOnUx(modbusMaster);
                SetUxMode(GalveZaUxMode.ModbusMasterConnected);
            }
        }

        /// <summary>
        /// Fills the Modbus master controls and the settings table from the model and stores the
        /// model as CurrentModbusMaster, the baseline that apply later diffs against. It expects a
        /// non-null MbusMode and ModbusSettings array, as the connect worker produces.
        /// </summary>
        private void ReflectModbusMasterObjectOnUx(ModbusMasterModel modbusMaster) {
            Logger.Debug("Reflecting ModbusMaster data on Ux");
            CurrentModbusMaster = modbusMaster;
            // Version
            var enapiVersion = modbusMaster.Version;
            lblConfigModbusMasterVersion.Text = $"{Velsavo.Applications.Configurator.Resources.Configurator.Version}: {enapiVersion}";
            // MbusMode
            // ** input
            comboConfigModbusMasterMbusInput.DataSource = Enum.GetValues(typeof(EnapiMbusModeInputType));
            // The selected index is the enum value's position in Enum.GetValues, which matches the
            // data source because both come from the same enum.
            comboConfigModbusMasterMbusInput.SelectedIndex = Array.IndexOf(Enum.GetValues(modbusMaster.MbusMode.InputMode.GetType()), modbusMaster.MbusMode.InputMode);
            SetControlChanged(comboConfigModbusMasterMbusInput, modbusMaster.UpdatedMbusModeInput);
            // ** output
            comboConfigModbusMasterMbusOutput.DataSource = Enum.GetValues(typeof(EnapiMbusModeOutputType));
            comboConfigModbusMasterMbusOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(modbusMaster.MbusMode.OutputMode.GetType()), modbusMaster.MbusMode.OutputMode);
            SetControlChanged(comboConfigModbusMasterMbusOutput, modbusMaster.UpdatedMbusModeOutput);
            // ** output frame format
            comboConfigModbusMasterMbusFrameFormatOutput.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiMbusFrameOutputFormat));
            comboConfigModbusMasterMbusFrameFormatOutput.DisplayMember = "Description";
            comboConfigModbusMasterMbusFrameFormatOutput.ValueMember = "Value";
            // This index is taken from Enum.GetValues while the data source comes from EnumHelper,
            // so it is correct only while that description list keeps the enum's order.
            comboConfigModbusMasterMbusFrameFormatOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(modbusMaster.MbusMode.OutputModeFormat.GetType()), modbusMaster.MbusMode.OutputModeFormat);
            SetControlChanged(comboConfigModbusMasterMbusFrameFormatOutput, modbusMaster.UpdatedMbusFrameFormatOutput);

            #region Settings for Modbus Master

            // The enabled index list is rebuilt from scratch for each model.
            EnabledModbusMasterSettingsIndexes.Clear();

            // Reset ModbusMasterSettingsDataTable
            for (int i = 0; i < EnapiModbusMasterSetting.MAX_NBR_OF_INDEXES; i++) {
                // updating row
                var row = ModbusMasterSettingsDataTable.Rows[i];
                // Every row from 0 to MAX_NBR_OF_INDEXES - 1 must already exist in the table.
                // These three columns are blanked for every row before the row is refilled.
                row.SetField<object>("Timeout", "");
                row.SetField<object>("Received at", "");
                row.SetField<object>("Last received packet", "");

                // look for the saved setting
                var setting = Array.Find(modbusMaster.ModbusSettings, s => s.Index == i);

                // check if setting was found -- in that case fill the data table with it
                ModbusMasterSetting modbusMasterSetting = null;
                // A device setting with the same index fills the row and marks the index enabled;
                // otherwise the row gets a default ModbusMasterSetting for that index. For
                // example, device settings at indexes 0 and 3 leave every other row at defaults,
                // with only 0 and 3 enabled.
                if (setting != null) {
                    modbusMasterSetting = new ModbusMasterSetting(i, setting);
                    EnabledModbusMasterSettingsIndexes.Add(i);
                } else {
                    modbusMasterSetting = new ModbusMasterSetting(i);
                }
                // Only writable fragments are copied into the row, so read-only fragment columns
                // keep their earlier content.
                foreach (var fragmentId in ModbusMasterSetting.AllFragments) {
                    if (!ModbusMasterSetting.IsFragmentReadOnly(fragmentId)) {
                        // update row
                        var data = modbusMasterSetting.GetFragment(fragmentId);
                        row.SetField(fragmentId, data);
                    }
                }
            }

            ReflectEnabledModbusMasterSettingsOnUx();
            #endregion
        }

        /// <summary>
        /// Builds the model on the UI thread. If that throws, the error is shown and the worker is
        /// not started, because toConfigurModbusMaster stays null.
        /// </summary>
        private void btnConfigModbusMasterApplyChanges_Click(object sender, EventArgs e) {
            if (Communicator == null) {
                showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.MissingCommunicator);
                return;
            }
            ModbusMasterModel toConfigurModbusMaster = null;
            try {
                toConfigurModbusMaster = CreateModbusMasterModelFromUx();
            } catch (Exception ex) {
                Logger.Error("Error when creating modbus master model from Ux", ex);
                showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.InvalidParameters, ex);
            }

            if (toConfigurModbusMaster != null) {
                SetUxMode(GalveZaUxMode.Busy);
                bgwConfigModbusMasterApplyChanges.RunWorkerAsync(toConfigurModbusMaster);
            }
        }

        /// <summary>
        /// Writes the mbus mode when any of its three flags is set, then syncs the settings with
        /// the device in two passes against CurrentModbusMaster: removals first, then writes.
        /// CurrentModbusMaster is not changed here; it is replaced only when the completed handler
        /// reflects the result.
        /// </summary>
        private void BgwConfigModbusMasterApplyChanges_DoWork(object sender, DoWorkEventArgs e) {
            Task.Run(async () => {
                Logger.Info("Time to apply changes to modbus master");
                var modbusMaster = e.Argument as ModbusMasterModel;
                if (modbusMaster == null) {
                    Logger.Error("No valid Modbus master model was sent to worker-thread! Abort");
                    throw new Exception(Velsavo.Applications.Configurator.Resources.Configurator.MissingDataModel);
                }
                var id = modbusMaster.Id?.Trim();
                var encryptionKey = modbusMaster.EncryptionKey?.Trim();
                Communicator.IdentificationNumber = id;
                Communicator.EncryptionKey = encryptionKey;
                // As for the pulse counter, all three mode values are resent together and their
                // flags are cleared only after the call returns.
                if (modbusMaster.UpdatedMbusModeInput || modbusMaster.UpdatedMbusModeOutput || modbusMaster.UpdatedMbusFrameFormatOutput) {
                    var mbusModeInput = modbusMaster.MbusMode.InputMode;
                    var mbusModeOutput = modbusMaster.MbusMode.OutputMode;
                    var mbusFrameFormatOutput = modbusMaster.MbusMode.OutputModeFormat;
                    modbusMaster.MbusMode = await Communicator.SetMbusMode(mbusModeInput, mbusModeOutput, mbusFrameFormatOutput);
                    modbusMaster.UpdatedMbusModeInput = false;
                    modbusMaster.UpdatedMbusModeOutput = false;
                    modbusMaster.UpdatedMbusFrameFormatOutput = false;
                }
                // Removal pass: each saved setting whose index has no match in the new model is
                // removed on the device. For example, saved indexes 0, 2 and 5 against new indexes
                // 0 and 5 remove index 2 only. All removals run before any write.
                var hasSavedModbusSettings = CurrentModbusMaster.ModbusSettings != null && CurrentModbusMaster.ModbusSettings.Length > 0;
                if (hasSavedModbusSettings) {
                    var settingsToRemove = new List<EnapiModbusMasterSetting>();
                    foreach (var currentSetting in CurrentModbusMaster.ModbusSettings) {
                        var newSetting = Array.Find(modbusMaster.ModbusSettings, s => s.Index == currentSetting.Index);
                        if (newSetting == null) {
                            settingsToRemove.Add(currentSetting);
                        }
                    }
                    foreach (var settingToRemove in settingsToRemove) {
                        await Communicator.RemoveModbusMasterSetting(settingToRemove.Index);
                    }
                }
                var hasNewModbusSettings = modbusMaster.ModbusSettings != null && modbusMaster.ModbusSettings.Length > 0;
                if (hasNewModbusSettings) {
                    // Write pass: a setting is sent when no saved setting has its index, or when
                    // the saved one is not Equal to it, so unchanged settings cause no traffic.
                    // For example, a changed setting at index 5 and a new one at index 7 are
                    // written, while an unchanged index 0 is skipped.
                    for (var settingIndex = 0; settingIndex < modbusMaster.ModbusSettings.Length; settingIndex++) {
                        var setting = modbusMaster.ModbusSettings[settingIndex];
                        var savedSetting = CurrentModbusMaster.ModbusSettings != null && CurrentModbusMaster.ModbusSettings.Length > 0 ?
                            Array.Find(CurrentModbusMaster.ModbusSettings, testSetting => testSetting.Index == setting.Index) : null;
                        var settingHasUpdatedFragments = false;
                        if (savedSetting != null) {
                            if (!savedSetting.Equals(setting)) {
                                settingHasUpdatedFragments = true;
                            }
                        } else {
                            settingHasUpdatedFragments = true;
                        }
                        if (settingHasUpdatedFragments) {
                            var modbusSetting = await Communicator.SetModbusMasterSetting(setting.Index,setting);
                            // The array slot is replaced with what the device returns, so the
                            // model reflected afterwards shows the device's values.
                            modbusMaster.ModbusSettings[settingIndex] = modbusSetting;
                        }
                    }
                }

                // everything good so return this model
                e.Result = modbusMaster;
            }).Wait();
        }

        /// <summary>
        /// Empty; progress is never reported.
        /// </summary>
        private void BgwConfigModbusMasterApplyChanges_ProgressChanged(object sender, ProgressChangedEventArgs e) {
        }

        /// <summary>
        /// Works like the pulse counter handler: it leaves busy mode, shows an error on failure,
        /// and otherwise reflects the result, which also makes it the new CurrentModbusMaster.
        /// Success is reported only when no update flag remains.
        /// </summary>
        private void BgwConfigModbusMasterApplyChanges_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SetUxMode(GalveZaUxMode.ModbusMasterConnected);
            if (e.Error != null) {
                Logger.Error("Failed applying changes to modbus master", e.Error);
                showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.FailedApplyingChanges, e.Error);
            } else if (e.Result != null) {
                var modbusMaster = e.Result as ModbusMasterModel;
                // just to recycle updated values from controller -- and to reset other update-flags
                ReflectModbusMasterObjectOnUx(modbusMaster);
                if (!modbusMaster.HasUpdatedValues()) {
                    showInformationDialog(Velsavo.Applications.Configurator.Resources.Configurator.ChangesAppliedSuccessfully);
                } else {
                    Logger.Error("Failed applying *some* changes to ModbusMaster");
                    showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.FailedApplyingChanges, Velsavo.Applications.Configurator.Resources.Configurator.FailedApplyingOneOrMoreSettingsTryAgain);
                }
            }
        }

        #endregion
    }
}
