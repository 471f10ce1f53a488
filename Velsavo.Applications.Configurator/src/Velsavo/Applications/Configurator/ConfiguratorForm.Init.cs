/*
 * Builds the configurator window's tables and grids and handles the repeater connect button. Init
 * creates a DataTable per data area from each model's fragment list, binds it to a grid (directly
 * or through a BindingSource), and then adjusts the grid columns the binding produced. Because the
 * grid columns are generated when DataSource is assigned, each table's columns must be complete
 * before binding, and column tweaks must come after it. Init ends by putting the UI in
 * Disconnected mode and, for a wired communicator, starting a background check in Busy mode. The
 * connect handler picks its action from the current Mode and passes a RepeaterModel to a
 * background worker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velsavo.Enapi;
using System.Text.RegularExpressions;
using Velsavo.Helpers;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics;
using Velsavo.Applications.Configurator.Resources;
using Velsavo.Enapi.Models;
using Velsavo.Applications.Configurator.Models;
using Velsavo.Mbus.Models;
using Velsavo.Modbus;
using Velsavo.Mqtt;
using log4net;
using log4net.Util;

namespace Velsavo.Applications.Configurator
{
    using Configurator = Velsavo.Applications.Configurator.Resources.Configurator;

    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Keeps the flag and the button caption in step, so callers should change
        /// PacketSnifferActive through this method rather than setting the property alone.
        /// </summary>
        void SetPacketSnifferActive(bool active)
        {
            Logger.Info($"{nameof(ConfiguratorForm.SetPacketSnifferActive)}: {active}");
            
            PacketSnifferActive = active;
            btnSnifferStartStop.Text = PacketSnifferActive ? Configurator.StopSniffer : Configurator.StartSniffer;
        }
        
        private void Init()
        {
            Logger.Info($"Initializing");
            
            // Communicator may be null; the null-conditional then passes null to Format, which
            // shows it as empty text.
            lblConnectedTransport.Text = string.Format(Configurator.ConnectedTo, Communicator?.ToString());

            // Passing the current value changes nothing but refreshes the sniffer button caption
            // to match the flag.
            SetPacketSnifferActive(PacketSnifferActive); // 'update' button state
            AssignTextChangeEvent(this); // registers for text change events

            // === Modbus Master Settings === //

            ModbusMasterSettingsDataTable = new DataTable();
            // The Enabled flag is added before the fragment columns, so it becomes the first grid
            // column after binding.
            DataColumn modbusMasterSettingsEnabledDataColumn = new DataColumn("Enabled", typeof(bool));
            ModbusMasterSettingsDataTable.Columns.Add(modbusMasterSettingsEnabledDataColumn);

            // Create data columns from model.
            foreach (string fragment in ModbusMasterSetting.AllFragments)
            {
                // Each fragment's column type and read-only flag come from the model, so the table
                // schema follows the model's fragment list and its order.
                var fragmentType = ModbusMasterSetting.GetFragmentType(fragment);
                var dataColumn = new DataColumn(fragment, fragmentType);
                dataColumn.ReadOnly = ModbusMasterSetting.IsFragmentReadOnly(fragment);

                ModbusMasterSettingsDataTable.Columns.Add(dataColumn);
            }

            // Format DataGridView from DataTable.
            dataGridConfigModbusMasterSettings.DataSource = ModbusMasterSettingsDataTable;
            // Runs after binding because it works on the grid columns that the DataSource
            // assignment just generated.
            ReplaceEnumsWithComboBoxes(dataGridConfigModbusMasterSettings);

            // Binding a bool DataColumn auto-generates a DataGridViewCheckBoxColumn, which is why
            // this cast finds the Enabled column.
            DataGridViewCheckBoxColumn modbusMasterSettingEnabledColumn =
                dataGridConfigModbusMasterSettings.Columns["Enabled"] as DataGridViewCheckBoxColumn;
            modbusMasterSettingEnabledColumn.AutoSizeMode= DataGridViewAutoSizeColumnMode.AllCells;
            // Unlike the fragment columns set below, Enabled is always editable in the grid.
            modbusMasterSettingEnabledColumn.ReadOnly = false;
            // Mapping checked and unchecked to true and false matches the bool column type, so
            // edits store real booleans in the table.
            modbusMasterSettingEnabledColumn.TrueValue = true;
            modbusMasterSettingEnabledColumn.FalseValue = false;

            foreach (string fragment in ModbusMasterSetting.AllFragments)
            {
                var column = dataGridConfigModbusMasterSettings.Columns[fragment];
                column.AutoSizeMode= DataGridViewAutoSizeColumnMode.AllCells;

                // Grid columns copy the same read-only flag given to the DataColumn above, so grid
                // and table agree on what can be edited.
                column.ReadOnly = ModbusMasterSetting.IsFragmentReadOnly(fragment);
            }

            dataGridConfigModbusMasterSettings.DefaultCellStyle.Font = new Font("Helvetica", 9F, FontStyle.Regular);

            
            // Populating DataTable with data from Model. Just the data in the predefined table shape.
            for (int i = 0; i < EnapiModbusMasterSetting.MAX_NBR_OF_INDEXES; i++)
            {
                // One row per index from 0 to MAX_NBR_OF_INDEXES - 1, each filled from a setting
                // built for that index; the Enabled column has no default value, so it is left
                // unset here.
                var modbusMasterSetting = new ModbusMasterSetting(i);
                var row = ModbusMasterSettingsDataTable.NewRow();

                foreach (string fragment in ModbusMasterSetting.AllFragments)
                {
                    var value = modbusMasterSetting.GetFragment(fragment);
                    // SetField writes by column name, so every fragment name must match a column
                    // created above.
                    row.SetField(fragment, value);
                }

                ModbusMasterSettingsDataTable.Rows.Add(row);
            }

            // === Received Data Packets === //

            AllReceivedDataPacketsDataTable = new DataTable();
            // The packet log has no added checkbox column; its columns are only the
            // ReceivedDataPackage fragments.
            foreach (string fragment in ReceivedDataPackage.AllFragments)
            {
                var fragmentType = ReceivedDataPackage.GetFragmentType(fragment);
                var dataColumn = new DataColumn(fragment, fragmentType);

                AllReceivedDataPacketsDataTable.Columns.Add(dataColumn);
            }

            // The grid is bound through a BindingSource rather than to the table directly, which
            // leaves a single place to swap or filter the data shown.
            ReceivedDataPacketsDataSource = new BindingSource();
            ReceivedDataPacketsDataSource.DataSource = AllReceivedDataPacketsDataTable;
            dataGridCompleteLog.DataSource = ReceivedDataPacketsDataSource;
            
            // Clone metadata from source table
            OnlyLatestReceivedDataPacketsDataTable = AllReceivedDataPacketsDataTable.Clone();
            
            // Format DataGridView from DataTable.
            foreach (DataGridViewColumn column in dataGridCompleteLog.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }

            dataGridCompleteLog.DefaultCellStyle.Font = new Font("Helvetica", 9F, FontStyle.Regular);
            
            dataGridCompleteLog.AutoGenerateColumns = true;

            // Every row batch added to the log passes through DataGridCompleteLog_RowsAdded, which
            // colours the rows.
            dataGridCompleteLog.RowsAdded += DataGridCompleteLog_RowsAdded;

            
            // === Meters (one table for both LAS and MANUAL) === //
            
            ReceivedMetersDataTable = new DataTable();
            // The Filtered flag is the first column of the shared meter table and the only one
            // users can edit.
            DataColumn receivedMetersEnabledDataColumn = new DataColumn("Filtered", typeof(bool));
            ReceivedMetersDataTable.Columns.Add(receivedMetersEnabledDataColumn);
            
            foreach (string fragment in GenericMeterTableEntity.AllReceivedMeterFragments)
            {
                var fragmentType = GenericMeterTableEntity.GetFragmentType(fragment);
                var dataColumn = new DataColumn(fragment, fragmentType);

                ReceivedMetersDataTable.Columns.Add(dataColumn);
            }

            ReceivedMetersDataSource = new BindingSource();
            ReceivedMetersDataSource.DataSource = ReceivedMetersDataTable;
            dataGridMeters.DataSource = ReceivedMetersDataSource;
            
            
            DataGridViewCheckBoxColumn receivedMetersEnabledColumn =
                dataGridMeters.Columns["Filtered"] as DataGridViewCheckBoxColumn;
            receivedMetersEnabledColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            receivedMetersEnabledColumn.ReadOnly = false;
            receivedMetersEnabledColumn.TrueValue = true;
            receivedMetersEnabledColumn.FalseValue = false;

            foreach (string fragment in GenericMeterTableEntity.AllReceivedMeterFragments)
            {
                var column = dataGridMeters.Columns[fragment];
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                // Every meter fragment column is read-only in the grid, whatever its DataColumn
                // says.
                column.ReadOnly = true;
            }
            dataGridMeters.DefaultCellStyle.Font = new Font("Helvetica", 9F, FontStyle.Regular);

            dataGridMeters.AutoGenerateColumns = true;

            
            // Manual Meters specific
            
            ManualMetersDataTable = new DataTable();
            // DefaultValue false makes new rows start unselected instead of holding DBNull.
            DataColumn manualMetersEnabledDataColumn = new DataColumn("Selected", typeof(bool)) { DefaultValue = false };
            ManualMetersDataTable.Columns.Add(manualMetersEnabledDataColumn);
            
            foreach (string fragment in GenericMeterTableEntity.AllManualMeterFragments)
            {
                var fragmentType = GenericMeterTableEntity.GetFragmentType(fragment);
                var dataColumn = new DataColumn(fragment, fragmentType);

                ManualMetersDataTable.Columns.Add(dataColumn);
            }

            ManualMetersDataSource = new BindingSource();
            ManualMetersDataSource.DataSource = ManualMetersDataTable;
            // Manual meters get their own table and fragment list, separate from the shared
            // received meters table above.
            dataGridConfigRepeaterManualMeters.DataSource = ManualMetersDataSource;

            DataGridViewCheckBoxColumn manualMetersEnabledColumn =
                dataGridConfigRepeaterManualMeters.Columns["Selected"] as DataGridViewCheckBoxColumn;
            manualMetersEnabledColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            manualMetersEnabledColumn.ReadOnly = false;
            manualMetersEnabledColumn.TrueValue = true;
            manualMetersEnabledColumn.FalseValue = false;

            
            foreach (string fragment in GenericMeterTableEntity.AllManualMeterFragments)
            {
                var column = dataGridConfigRepeaterManualMeters.Columns[fragment];
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                column.ReadOnly = true;
            }

            dataGridConfigRepeaterManualMeters.DefaultCellStyle.Font = new Font("Helvetica", 9F, FontStyle.Regular);

            dataGridConfigRepeaterManualMeters.AutoGenerateColumns = true;


            // Added rows in this grid go through DataGridConfigRepeaterManualMeters_RowsAdded.
            dataGridConfigRepeaterManualMeters.RowsAdded += DataGridConfigRepeaterManualMeters_RowsAdded;

            // === Packet log filter === //
            foreach (var column in ReceivedDataPackage.AllFragments)
            {
                // The checklist and the grid columns start with the same visibility, taken from
                // AllDefaultFragments; a fragment missing from that list starts hidden and
                // unchecked.
                var defaultVisible = ReceivedDataPackage.AllDefaultFragments.Contains(column);
                chkBoxListColumns.Items.Add(column, defaultVisible);
                dataGridCompleteLog.Columns[column].Visible = defaultVisible;
            }

            // === Repeater Device Type Suppression Timers === //
            DeviceTypeSuppressionTimersDataTable = new DataTable();
            // Uses the same Selected pattern as the manual meters: an editable checkbox defaulting
            // to false, then read-only fragment columns.
            DataColumn deviceTypeSuppressionTimersDataColumn = new DataColumn("Selected", typeof(bool)) { DefaultValue = false };
            DeviceTypeSuppressionTimersDataTable.Columns.Add(deviceTypeSuppressionTimersDataColumn);

            foreach (string fragment in GenericMeterTableEntity.AllDeviceTypeSuppressionTimerFragments)
            {
                var fragmentType = GenericMeterTableEntity.GetFragmentType(fragment);
                var dataColumn = new DataColumn(fragment, fragmentType);

                DeviceTypeSuppressionTimersDataTable.Columns.Add(dataColumn);
            }

            DeviceTypeSuppressionTimersDataSource = new BindingSource();
            DeviceTypeSuppressionTimersDataSource.DataSource = DeviceTypeSuppressionTimersDataTable;
            dataGridConfigRepeaterDeviceTypeSuppressionTimers.DataSource = DeviceTypeSuppressionTimersDataSource;

            DataGridViewCheckBoxColumn deviceTypeSuppressionTimersSelectedColumn =
                dataGridConfigRepeaterDeviceTypeSuppressionTimers.Columns["Selected"] as DataGridViewCheckBoxColumn;
            deviceTypeSuppressionTimersSelectedColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            deviceTypeSuppressionTimersSelectedColumn.ReadOnly = false;
            deviceTypeSuppressionTimersSelectedColumn.TrueValue = true;
            deviceTypeSuppressionTimersSelectedColumn.FalseValue = false;

            foreach (string fragment in GenericMeterTableEntity.AllDeviceTypeSuppressionTimerFragments)
            {
                var column = dataGridConfigRepeaterDeviceTypeSuppressionTimers.Columns[fragment];
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                column.ReadOnly = true;
            }

            dataGridConfigRepeaterDeviceTypeSuppressionTimers.DefaultCellStyle.Font = new Font("Helvetica", 9F, FontStyle.Regular);

            dataGridConfigRepeaterDeviceTypeSuppressionTimers.AutoGenerateColumns = true;

            // === Received Extended Debug Events === //

            AllReceivedExtendedDebugEventsDataTable = new DataTable();
            // The extended debug log follows the packet log pattern: fragment columns only, bound
            // through a BindingSource.
            foreach (string fragment in ReceivedExtendedDebugEvent.AllFragments)
            {
                var fragmentType = ReceivedExtendedDebugEvent.GetFragmentType(fragment);
                var dataColumn = new DataColumn(fragment, fragmentType);

                AllReceivedExtendedDebugEventsDataTable.Columns.Add(dataColumn);
            }

            ReceivedExtendedDebugEventsDataSource = new BindingSource();
            ReceivedExtendedDebugEventsDataSource.DataSource = AllReceivedExtendedDebugEventsDataTable;
            dataGridExtendedDebugLog.DataSource = ReceivedExtendedDebugEventsDataSource;
            
            // Format DataGridView from DataTable.
            foreach (DataGridViewColumn column in dataGridExtendedDebugLog.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }

            dataGridExtendedDebugLog.DefaultCellStyle.Font = new Font("Helvetica", 9F, FontStyle.Regular);
            
            dataGridExtendedDebugLog.AutoGenerateColumns = true;

            // === Extended Debug selection === //
            foreach (EnapiExtentionTable41Command command in EnumHelper.GetEnumValues<EnapiExtentionTable41Command>())
            {
                // Every command value is listed and starts checked.
                chkBoxListExtendedDebugCommands.Items.Add(command, true);
            }

            // === Encryption keys === //
            EncryptionKeysDataTable = new DataTable();

            // Create data columns from model.
            foreach (string fragment in EncryptionKey.AllFragments)
            {
                var fragmentType = EncryptionKey.GetFragmentType(fragment);
                var dataColumn = new DataColumn(fragment, fragmentType);

                EncryptionKeysDataTable.Columns.Add(dataColumn);
            }
    
            // Format DataGridView from DataTable.
            EncryptionKeysDataSource = new BindingSource();
            EncryptionKeysDataSource.DataSource = EncryptionKeysDataTable;
            dataGridEncryptionKeys.DataSource = EncryptionKeysDataSource;

            foreach (string fragment in EncryptionKey.AllFragments)
            {
                var column = dataGridEncryptionKeys.Columns[fragment];
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // Every key column is read-only and there is no checkbox column, so this grid only
                // displays keys.
                column.ReadOnly = true;
            }

            dataGridEncryptionKeys.DefaultCellStyle.Font = new Font("Helvetica", 9F, FontStyle.Regular);

            dataGridEncryptionKeys.AutoGenerateColumns = true;

            // === Misc === //

            if (Communicator is EnapiMqttCommunicator mqttCommunicator)
            {
                // We're only able to read out the id when connected to MQTT.
                string repeaterId = mqttCommunicator.GetConnectedIdentificationNumber();

                // An empty or null id leaves any text already in the repeater ID box untouched.
                if (!string.IsNullOrEmpty(repeaterId))
                {
                    txtConfigRepeaterID.Text = repeaterId;
                }

                // These uptime controls are made visible only here for an MQTT communicator; the
                // connect handler reads the uptime field only while it is visible.
                lblConfigRepeaterModemConfigUptime.Visible = true;
                txtConfigRepeaterModemConfigUptime.Visible = true;
                lblConfigRepeaterModemConfigUptimeUnit.Visible = true;

                lblConfigRepeaterConnectStatus.Visible = true;
            }

            // Make sure the date pickers have created their window handles.
            var _dummy1 = datePickerConfigRepeaterStartTime.Handle;
            // Reading Handle creates the native control if it does not exist yet; the values
            // themselves are discarded.
            var _dummy2 = datePickerConfigRepeaterMonthlyReadingStartTime.Handle;
            var _dummy3 = datePickerConfigRepeaterModemUploadTime.Handle;
            
            // Every communicator starts in Disconnected mode; a wired one is switched to Busy
            // below.
            SetUxMode(GalveZaUxMode.Disconnected);

            if (Communicator is EnapiWiredCommunicator)
            {
                // The debug level combo is filled only for a wired communicator, with one entry
                // per EnapiDebug value.
                foreach (EnapiDebug debugLevel in EnumHelper.GetEnumValues<EnapiDebug>())
                {
                    comboExtendedDebugDebug.Items.Add(debugLevel);
                }

                // Index 0 is the first value returned by GetEnumValues, so the combo never starts
                // with no selection.
                comboExtendedDebugDebug.SelectedIndex = 0;

                // Busy is set before the worker starts so the UI is locked as soon as the check is
                // queued.
                SetUxMode(GalveZaUxMode.Busy);

                // Check in the background that wired communication works, so that the UI stays responsive.
                bgwConfigExtendedDebugCheck.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Colours each newly added log row: first by relative RSSI, and if that leaves white,
        /// light blue for a LAS unidirectional repeater at hop 0.
        /// </summary>
        private void DataGridCompleteLog_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Suspending layout while a batch of rows is styled avoids a relayout for each row; it
            // is resumed at the end.
            dataGridCompleteLog.SuspendLayout();

            // e.RowIndex and e.RowCount cover only the new batch; for example RowIndex 10 and
            // RowCount 3 visit rows 10, 11 and 12.
            for (int rowIndex = e.RowIndex; rowIndex < e.RowIndex + e.RowCount; rowIndex++)
            {
                DataGridViewRow row = dataGridCompleteLog.Rows[rowIndex];
                Color backgroundColor = Color.White;

                // Trim removes '<' from both ends, so a value such as "<12" becomes "12" and can
                // be parsed below.
                string relativeRssi = row.Cells["Relative RSSI (RP)"].Value.ToString().Trim('<');
                string manufacturer = row.Cells["Man (LLA)"].Value.ToString();

                // backgroundColor is always white here, so in practice only the non-empty RSSI
                // test decides this branch.
                if (backgroundColor == Color.White && !string.IsNullOrEmpty(relativeRssi))
                {
                    int rssi = Convert.ToInt32(relativeRssi);
                    // If the RSSI colour comes back as white, the LAS check below still gets a
                    // chance to colour the row.
                    backgroundColor = GetRssiWeightedBackgroundColor(rssi, Color.White);
                }

                if (backgroundColor == Color.White && string.Equals(manufacturer, "LAS", StringComparison.CurrentCultureIgnoreCase))
                {
                    // An empty hop cell counts as hop 0.
                    int hop = 0;
                    string hopText = row.Cells["Hop (RP)"].Value.ToString();

                    if (!string.IsNullOrEmpty(hopText))
                    {
                        hop = Convert.ToInt32(hopText);
                    }

                    // The device type cell holds the enum's description text, which is mapped back
                    // to the MbusDeviceType value.
                    MbusDeviceType deviceType = EnumHelper.GetEnumValueFromDescription<MbusDeviceType>(row.Cells["Type (LLA)"].Value.ToString());

                    if (hop == 0 && deviceType == MbusDeviceType.UnidirectionalRepeater)
                    {
                        backgroundColor = Color.LightBlue;
                    }
                }

                // Rows that match neither test end up with a white background.
                row.DefaultCellStyle.BackColor = backgroundColor;
            }

            if (chkAutoscroll.Checked)
            {
                try
                {
                    // RowCount - 1 is the index of the last row, so the log follows the newest
                    // entry.
                    dataGridCompleteLog.FirstDisplayedScrollingRowIndex = dataGridCompleteLog.RowCount - 1;
                }
                catch
                {
                    // Scrolling is best effort.
                }
            }

            dataGridCompleteLog.ResumeLayout();
        }

        #region txtConfigRepeaterID handlers

        void txtConfigureRepeaterID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes through the same Click path as a mouse click; PerformClick raises Click
            // only when the button can be selected, so a disabled button ignores Enter.
            if (e.KeyCode == Keys.Return)
            {
                btnConfigRepeaterConnect.PerformClick();
            }
        }

        #endregion
        #region btnConnect handlers

        /// <summary>
        /// Checks the current Mode: Disconnected starts a connect, RepeaterConnecting aborts it,
        /// RepeaterConnected extends the modem uptime, and any other mode does nothing.
        /// </summary>
        void btnConnectRepeater_Click(object sender, EventArgs e)
        {
            Logger.Info($"Connect (or abort) repeater clicked");
            
            switch (Mode)
            {
                case GalveZaUxMode.Disconnected:
                    // The ID must be non-empty and pass the numeric pattern before anything is
                    // sent.
                    if (string.IsNullOrEmpty(txtConfigRepeaterID.Text))
                    {
                        showErrorDialog(Configurator.MissingRepeaterIdValue);
                    }
                    else if (!Regex.IsMatch(txtConfigRepeaterID.Text, RegExHelper.Numeric()))
                    {
                        showErrorDialog(Configurator.OnlyNumbersAllowed);
                    }
                    else
                    {
                        // Stays null when the uptime field is hidden, so the connect request then
                        // carries no uptime.
                        ushort? modemConfigUptimeFragmentValue = null;

                        if (txtConfigRepeaterModemConfigUptime.Visible)
                        {
                            if (!Regex.IsMatch(txtConfigRepeaterModemConfigUptime.Text, RegExHelper.Numeric()))
                            {
                                showErrorDialog(Configurator.OnlyNumbersAllowed);

                                return;
                            }

                            // Minutes become seconds: 30 minutes gives 1800 seconds. The result
                            // must fit in a ushort, so 1092 minutes (65520 s) is the most allowed
                            // and 1093 minutes (65580 s) is rejected.
                            uint durationInSeconds = Convert.ToUInt32(txtConfigRepeaterModemConfigUptime.Text) * 60; // The value in the UI is in minutes, not seconds.

                            if (durationInSeconds > UInt16.MaxValue)
                            {
                                showErrorDialog(Configurator.InvalidParameters);

                                return;
                            }
                            else
                            {
                                // After the range check the 0xFFFF mask changes nothing; the value
                                // already fits in 16 bits.
                                modemConfigUptimeFragmentValue = Convert.ToUInt16(durationInSeconds & 0xFFFF);
                            }
                        }
                        
                        // The mode is set before the worker starts, so a second click goes to the
                        // RepeaterConnecting branch and aborts.
                        SetUxMode(GalveZaUxMode.RepeaterConnecting);

                        RepeaterModel repeaterModel = new RepeaterModel
                        {
                            RepeaterId = txtConfigRepeaterID.Text,
                            EncryptionKey = txtConfigRepeaterAesKey.Text,
                            ModemConfigUptime = modemConfigUptimeFragmentValue
                        };

                        // The worker receives the model as its argument; the ID, key and uptime
                        // are taken from the text boxes at this moment.
                        bgwConfigRepeaterConnect.RunWorkerAsync(repeaterModel);
                        updateRepeaterConnectStatus("Connecting...");
                    }

                    break;
                case GalveZaUxMode.RepeaterConnecting:
                    // CancelAsync only requests cancellation; the worker still has to notice it,
                    // so the UI goes to Busy rather than straight to Disconnected.
                    bgwConfigRepeaterConnect.CancelAsync();
                    updateRepeaterConnectStatus("Aborting...");
                    SetUxMode(GalveZaUxMode.Busy);

                    break;
                case GalveZaUxMode.RepeaterConnected:
                {
                    // Uses the same minutes-to-seconds conversion and ushort limit as the connect
                    // branch.
                    ushort? modemConfigUptimeFragmentValue = null;

                    if (txtConfigRepeaterModemConfigUptime.Visible)
                    {
                        if (!Regex.IsMatch(txtConfigRepeaterModemConfigUptime.Text, RegExHelper.Numeric()))
                        {
                            showErrorDialog(Configurator.OnlyNumbersAllowed);

                            return;
                        }

                        uint durationInSeconds = Convert.ToUInt32(txtConfigRepeaterModemConfigUptime.Text) * 60; // The value in the UI is in minutes, not seconds.

                        if (durationInSeconds > UInt16.MaxValue)
                        {
                            // An uptime over the ushort limit ends the click here with no dialog
                            // and no request.
                            return;
                        }

                        modemConfigUptimeFragmentValue = Convert.ToUInt16(durationInSeconds & 0xFFFF);
                    }

                    // Extending needs an uptime value, so a hidden uptime field (any non-MQTT
                    // communicator) ends in an error dialog.
                    if (modemConfigUptimeFragmentValue == null)
                    {
                        showErrorDialog(Configurator.InvalidParameters);

                        return;
                    }

                    RepeaterModel repeaterModel = new RepeaterModel
                    {
                        RepeaterId = txtConfigRepeaterID.Text,
                        EncryptionKey = txtConfigRepeaterAesKey.Text,
                        ModemConfigUptime = modemConfigUptimeFragmentValue
                    };

                    // Extending runs on its own worker, separate from the connect worker, and the
                    // UI is Busy until it finishes.
                    bgwConfigRepeaterExtendUptime.RunWorkerAsync(repeaterModel);
                    SetUxMode(GalveZaUxMode.Busy);
                    break;
                }
            }
        }

        #endregion
    }
}
