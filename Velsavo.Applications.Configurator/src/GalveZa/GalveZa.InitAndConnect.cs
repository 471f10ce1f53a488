/*
 * Sets up the configurator's main form and drives the first connection steps. It sizes the window,
 * wires each background worker to its DoWork, ProgressChanged and RunWorkerCompleted handlers, and
 * then calls Init to fill the COM-port list and build the data tables behind the three grids.
 * Connecting follows a fixed chain: btnControlDongle_Click starts bgwDongleConnect, whose DoWork
 * finds a port and stores a connected EnapiCommunicator in the shared Communicator field; its
 * completion handler then shows the dongle version and switches the UX mode. Repeater work needs
 * that Communicator first: btnConnectRepeater_Click packs the ID and key into a RepeaterModel, and
 * BgwConfigRepeaterConnect_DoWork reads the repeater's settings, limited to those its reported
 * version supports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalveZa.Models;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;
using Velsavo.Serial;
using Velsavo.Serial.NetFramwork;
using log4net;
using log4net.Appender;

namespace GalveZa
{
    public partial class GalveZa : Form
    {
        private readonly Color CONTROL_COLOR_UNCHANGED = Color.LightGreen;
        private readonly Color CONTROL_COLOR_CHANGED = Color.LightPink;

        public GalveZa()
        {
            InitializeComponent();
            // The tab control's left offset is used as a uniform margin. The width adds that
            // margin on both sides, and the height adds it twice below the control's bottom edge.
            // For example, a left of 8 and a width of 600 give a form width of 616.
            int padding = tabControl.Bounds.Left;
            this.Width = tabControl.Bounds.Width + (2 * padding);
            this.Height = tabControl.Bounds.Top + tabControl.Bounds.Height + (2 * padding);

            // Keeps this one delegate instance in a field, so other code in the class can refer to
            // the same handler object rather than a new one.
            eventHandlerConfigRepeaterStartTimeCheckedChanged = new EventHandler(checkConfigRepeaterStartTime_CheckedChanged);

            // The order runs Sunday to Saturday, which is the same numbering as System.DayOfWeek,
            // where Sunday is 0.
            CheckConfigRepeaterStartTimeWeekdays = new CheckBox[]
            {
                checkConfigRepeaterStartTimeWeekdaySunday, checkConfigRepeaterStartTimeWeekdayMonday, checkConfigRepeaterStartTimeWeekdayTuesday,
                checkConfigRepeaterStartTimeWeekdayWednesday, checkConfigRepeaterStartTimeWeekdayThursday, checkConfigRepeaterStartTimeWeekdayFriday,
                checkConfigRepeaterStartTimeWeekdaySaturday
            };

            // Six entries, in the same order and length as the identification-number array below,
            // so index i here lines up with index i there.
            TxtConfigRepeaterManualMetersAddManufacturerCodes = new[]
            {
                txtConfigRepeaterManualMetersAddManufacturingCode0,
                txtConfigRepeaterManualMetersAddManufacturingCode1,
                txtConfigRepeaterManualMetersAddManufacturingCode2,
                txtConfigRepeaterManualMetersAddManufacturingCode3,
                txtConfigRepeaterManualMetersAddManufacturingCode4,
                txtConfigRepeaterManualMetersAddManufacturingCode5,
            };

            TxtConfigRepeaterManualMetersAddIdentificationNumbers = new[]
            {
                txtConfigRepeaterManualMetersAddIdentificationNumber0,
                txtConfigRepeaterManualMetersAddIdentificationNumber1,
                txtConfigRepeaterManualMetersAddIdentificationNumber2,
                txtConfigRepeaterManualMetersAddIdentificationNumber3,
                txtConfigRepeaterManualMetersAddIdentificationNumber4,
                txtConfigRepeaterManualMetersAddIdentificationNumber5,
            };

            // Both lists start empty; the DataTables behind the grids are built later in Init.
            ReceivedDataPackets = new List<ReceivedDataPackage>();
            ReceivedMeters = new List<GenericMeterTableEntity>();

            // Cancellation is off for every worker here, so CancelAsync cannot stop a running job.
            // Progress is enabled only where a ProgressChanged handler is attached. DoWork runs on
            // a pool thread, while ProgressChanged and RunWorkerCompleted come back on the thread
            // that called RunWorkerAsync.
            bgwDongleConnect.WorkerSupportsCancellation = false;
            bgwDongleConnect.WorkerReportsProgress = true;
            bgwDongleConnect.DoWork += BgwDongleConnect_DoWork;
            bgwDongleConnect.ProgressChanged += BgwDongleConnect_ProgressChanged;
            bgwDongleConnect.RunWorkerCompleted += BgwDongleConnect_RunWorkerCompleted;

            bgwConfigRepeaterConnect.WorkerSupportsCancellation = false;
            bgwConfigRepeaterConnect.WorkerReportsProgress = true;
            bgwConfigRepeaterConnect.DoWork += BgwConfigRepeaterConnect_DoWork;
            bgwConfigRepeaterConnect.ProgressChanged += BgwConfigRepeaterConnect_ProgressChanged;
            bgwConfigRepeaterConnect.RunWorkerCompleted += BgwConfigRepeaterConnect_RunWorkerCompleted;

            // ACTION REPEATER
            bgwConfigRepeaterApplyChanges.WorkerSupportsCancellation = false;
            bgwConfigRepeaterApplyChanges.WorkerReportsProgress = true;
            bgwConfigRepeaterApplyChanges.DoWork += BgwConfigRepeaterApplyChanges_DoWork;
            bgwConfigRepeaterApplyChanges.ProgressChanged += BgwConfigRepeaterApplyChanges_ProgressChanged;
            bgwConfigRepeaterApplyChanges.RunWorkerCompleted += BgwConfigRepeaterApplyChanges_RunWorkerCompleted;

            // Restart and SyncClock leave WorkerReportsProgress at its default of false, so
            // calling ReportProgress from their DoWork would throw InvalidOperationException.
            bgwConfigRepeaterRestart.WorkerSupportsCancellation = false;
            bgwConfigRepeaterRestart.DoWork += BgwConfigRepeaterRestart_DoWork;
            bgwConfigRepeaterRestart.RunWorkerCompleted += BgwConfigRepeaterRestart_RunWorkerCompleted;

            bgwConfigRepeaterSyncClock.WorkerSupportsCancellation = false;
            bgwConfigRepeaterSyncClock.DoWork += BgwConfigRepeaterSyncClock_DoWork;
            bgwConfigRepeaterSyncClock.RunWorkerCompleted += BgwConfigRepeaterSyncClock_RunWorkerCompleted;

            // MANAGE REPEATER METERS
            bgwConfigRepeaterManualMetersGetAll.WorkerSupportsCancellation = false;
            bgwConfigRepeaterManualMetersGetAll.WorkerReportsProgress = true;
            bgwConfigRepeaterManualMetersGetAll.DoWork += BgwConfigRepeaterManualMetersGetAll_DoWork;
            bgwConfigRepeaterManualMetersGetAll.ProgressChanged += BgwConfigRepeaterManualMetersGetAll_ProgressChanged;
            bgwConfigRepeaterManualMetersGetAll.RunWorkerCompleted += BgwConfigRepeaterManualMetersGetAll_RunWorkerCompleted;

            bgwConfigRepeaterManualMetersAdd.WorkerSupportsCancellation = false;
            bgwConfigRepeaterManualMetersAdd.WorkerReportsProgress = true;
            bgwConfigRepeaterManualMetersAdd.DoWork += BgwConfigRepeaterManualMetersAdd_DoWork;
            bgwConfigRepeaterManualMetersAdd.ProgressChanged += BgwConfigRepeaterManualMetersAdd_ProgressChanged;
            bgwConfigRepeaterManualMetersAdd.RunWorkerCompleted += BgwConfigRepeaterManualMetersAdd_RunWorkerCompleted;

            bgwConfigRepeaterManualMetersDeleteSelected.WorkerSupportsCancellation = false;
            bgwConfigRepeaterManualMetersDeleteSelected.WorkerReportsProgress = true;
            bgwConfigRepeaterManualMetersDeleteSelected.DoWork += BgwConfigRepeaterManualMetersDeleteSelected_DoWork;
            bgwConfigRepeaterManualMetersDeleteSelected.ProgressChanged += BgwConfigRepeaterManualMetersDeleteSelected_ProgressChanged;
            bgwConfigRepeaterManualMetersDeleteSelected.RunWorkerCompleted += BgwConfigRepeaterManualMetersDeleteSelected_RunWorkerCompleted;

            bgwConfigRepeaterManualMetersDeleteSelected.WorkerSupportsCancellation = false;
            // The delete-all worker gets only DoWork and RunWorkerCompleted handlers; it has no
            // progress handler.
            bgwConfigRepeaterManualMetersDeleteAll.DoWork += BgwConfigRepeaterManualMetersDeleteAll_DoWork;
            bgwConfigRepeaterManualMetersDeleteAll.RunWorkerCompleted += BgwConfigRepeaterManualMetersDeleteAll_RunWorkerCompleted;

            // CONFIG PULSE METER
            bgwConfigPulseMeterConnect.WorkerSupportsCancellation = false;
            bgwConfigPulseMeterConnect.WorkerReportsProgress = true;
            bgwConfigPulseMeterConnect.DoWork += BgwConfigPulseMeterConnect_DoWork;
            bgwConfigPulseMeterConnect.ProgressChanged += BgwConfigPulseMeterConnect_ProgressChanged;
            bgwConfigPulseMeterConnect.RunWorkerCompleted += BgwConfigPulseMeterConnect_RunWorkerCompleted;

            bgwConfigPulseMeterApplyChanges.WorkerSupportsCancellation = false;
            bgwConfigPulseMeterApplyChanges.WorkerReportsProgress = true;
            bgwConfigPulseMeterApplyChanges.DoWork += BgwConfigPulseMeterApplyChanges_DoWork;
            bgwConfigPulseMeterApplyChanges.ProgressChanged += BgwConfigPulseMeterApplyChanges_ProgressChanged;
            bgwConfigPulseMeterApplyChanges.RunWorkerCompleted += BgwConfigPulseMeterApplyChanges_RunWorkerCompleted;

            bgwConfigPulseMeterRestart.WorkerSupportsCancellation = false;
            bgwConfigPulseMeterRestart.DoWork += BgwConfigPulseMeterRestart_DoWork;
            bgwConfigPulseMeterRestart.RunWorkerCompleted += BgwConfigPulseMeterRestart_RunWorkerCompleted;

            bgwConfigPulseMeterSyncClock.WorkerSupportsCancellation = false;
            bgwConfigPulseMeterSyncClock.DoWork += BgwConfigPulseMeterSyncClock_DoWork;
            bgwConfigPulseMeterSyncClock.RunWorkerCompleted += BgwConfigPulseMeterSyncClock_RunWorkerCompleted;

            // Init runs last, after InitializeComponent has created the controls it fills and
            // after all workers are wired.
            Init();
        }


        #region Form Init and Control helper methods

        private void Init()
        {
            Logger.Info("Initializing");
            // Communicator stays null until a dongle connect succeeds. Both the repeater connect
            // worker and the disconnect path depend on that value.
            Communicator = null;

            AssignTextChangeEvent(this);

            // Connection selection
            comboComPorts.Items.Add("AutoDetect");
            string[] ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                comboComPorts.Items.Add(port);
            }

            // DropDownList restricts the choice to listed items. The selected index and text are
            // copied into fields because BgwDongleConnect_DoWork runs off the UI thread and reads
            // those fields, not the combo box.
            comboComPorts.DropDownStyle = ComboBoxStyle.DropDownList;
            comBoxComportsSelected = 0;
            comboComPorts.SelectedIndex = comBoxComportsSelected;
            comBoxComportsSelectedText = comboComPorts.Text;

            // "Data gridview" init
            AllReceivedDataPacketsDataTable = new DataTable();

            // Each fragment becomes one column, named after the fragment and typed by
            // ReceivedDataPackage.GetFragmentType.
            foreach (string fragment in ReceivedDataPackage.AllFragments)
            {
                Type type = ReceivedDataPackage.GetFragmentType(fragment);
                DataColumn c = new DataColumn(fragment, type);
                AllReceivedDataPacketsDataTable.Columns.Add(c);
            }

            ReceivedDataPacketsDataSource = new BindingSource();
            ReceivedDataPacketsDataSource.DataSource = AllReceivedDataPacketsDataTable;

            dataGridCompleteLog.DataSource = ReceivedDataPacketsDataSource;

            // DataTable.Clone copies the column schema only, not the rows, so the latest-packets
            // table starts empty with identical columns.
            OnlyLatestReceivedDataPacketsDataTable = AllReceivedDataPacketsDataTable.Clone();

            // This loop covers the grid columns that exist after binding to the table, so it must
            // stay after the DataSource assignment.
            foreach (DataGridViewColumn column in dataGridCompleteLog.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }

            dataGridCompleteLog.DefaultCellStyle.Font = new Font("Helvetica", 9, FontStyle.Regular);
            dataGridCompleteLog.AutoGenerateColumns = true;

            // Each batch of new log rows is coloured by DataGridCompleteLog_RowsAdded as it
            // arrives.
            dataGridCompleteLog.RowsAdded += DataGridCompleteLog_RowsAdded;

            // "Meters gridview" init
            ReceivedMetersDataTable = new DataTable();

            // The boolean "Filtered" column is added before the fragment columns, so it becomes
            // the first column of the meters grid.
            DataColumn filteredColumn = new DataColumn("Filtered", typeof(bool));
            ReceivedMetersDataTable.Columns.Add(filteredColumn);

            foreach (var fragment in GenericMeterTableEntity.AllReceivedMeterFragments)
            {
                Type type = GenericMeterTableEntity.GetFragmentType(fragment);
                DataColumn c = new DataColumn(fragment, type);
                ReceivedMetersDataTable.Columns.Add(c);
            }

            ReceivedMetersDataSource = new BindingSource();
            ReceivedMetersDataSource.DataSource = ReceivedMetersDataTable;

            dataGridMeters.DataSource = ReceivedMetersDataSource;

            // The cast uses "as", so if the grid created this column as something other than a
            // checkbox column, the value is null and the next line throws.
            var filterColumnReceived = dataGridMeters.Columns["Filtered"] as DataGridViewCheckBoxColumn;

            filterColumnReceived.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // Only the checkbox column is editable; the fragment columns below are set read-only,
            // so the user can toggle the flag but cannot change the meter data.
            filterColumnReceived.ReadOnly = false;
            filterColumnReceived.TrueValue = true;
            filterColumnReceived.FalseValue = false;

            foreach (var fragment in GenericMeterTableEntity.AllReceivedMeterFragments)
            {
                var column = dataGridMeters.Columns[fragment];
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                column.ReadOnly = true;
            }

            dataGridMeters.DefaultCellStyle.Font = new Font("Helvetica", 9, FontStyle.Regular);
            dataGridMeters.AutoGenerateColumns = true;

            // "Manual meters gridview" init
            ManualMetersDataTable = new DataTable();

            // The manual-meters grid follows the same pattern, with a "Selected" boolean column
            // first and then one column per entry of AllManualMeterFragments.
            DataColumn selectedColumn = new DataColumn("Selected", typeof(bool));
            ManualMetersDataTable.Columns.Add(selectedColumn);

            foreach (var fragment in GenericMeterTableEntity.AllManualMeterFragments)
            {
                Type type = GenericMeterTableEntity.GetFragmentType(fragment);
                DataColumn c = new DataColumn(fragment, type);
                ManualMetersDataTable.Columns.Add(c);
            }

            ManualMetersDataSource = new BindingSource();
            ManualMetersDataSource.DataSource = ManualMetersDataTable;

            dataGridConfigRepeaterManualMeters.DataSource = ManualMetersDataSource;

            var filterColumn = dataGridConfigRepeaterManualMeters.Columns["Selected"] as DataGridViewCheckBoxColumn;

            filterColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            filterColumn.ReadOnly = false;
            filterColumn.TrueValue = true;
            filterColumn.FalseValue = false;

            foreach (var fragment in GenericMeterTableEntity.AllManualMeterFragments)
            {
                var column = dataGridConfigRepeaterManualMeters.Columns[fragment];
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                column.ReadOnly = true;
            }

            dataGridConfigRepeaterManualMeters.DefaultCellStyle.Font = new Font("Helvetica", 9, FontStyle.Regular);
            dataGridConfigRepeaterManualMeters.AutoGenerateColumns = true;

            // Each column appears in the checklist with its checked state equal to its initial
            // visibility. Columns listed in AllDefaultFragments start visible, and all others
            // start hidden.
            foreach (string f in ReceivedDataPackage.AllFragments)
            {
                bool b = ReceivedDataPackage.AllDefaultFragments.Contains(f);
                chkBoxListColumns.Items.Add(f, b);
                dataGridCompleteLog.Columns[f].Visible = b;
            }

            // The form always starts in the disconnected mode, matching the null Communicator set
            // above.
            SetUxMode(VelsavoUxMode.DongleDisconnected);
        }

        private void DataGridCompleteLog_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Layout is suspended while the batch is recoloured and resumed at the end, so the
            // grid relayouts once per batch instead of once per row.
            dataGridCompleteLog.SuspendLayout();
            // e.RowIndex and e.RowCount describe one contiguous block of new rows. For example,
            // RowIndex 10 and RowCount 3 colour rows 10, 11 and 12.
            for (int x = e.RowIndex; x < e.RowIndex + e.RowCount; x++)
            {
                var viewRow = dataGridCompleteLog.Rows[x];
                Color packageColor = Color.White;

                // Any '<' at either end of the RSSI text is trimmed before parsing, so "<-95"
                // becomes "-95". Convert.ToInt32 then throws on any other non-numeric text.
                string rssi = viewRow.Cells["RP: RSSI"].Value.ToString().Trim('<');
                string manufacturer = viewRow.Cells["Man"].Value.ToString();

                if (packageColor == Color.White)
                {
                    if (!string.IsNullOrEmpty(rssi))
                    {
                        var rssiInt = Convert.ToInt32(rssi);

                        // The thresholds are checked from weakest to strongest, and the first
                        // match wins. For example, -95 fails "<= -97" but passes "<= -94", giving
                        // (255,153,0). A value above -79, such as -70, matches nothing and the row
                        // stays white.
                        if (rssiInt <= -97)
                        {
                            packageColor = Color.FromArgb(204, 51, 0);
                        }
                        else if (rssiInt <= -94)
                        {
                            packageColor = Color.FromArgb(255, 153, 0);
                        }
                        else if (rssiInt <= -91)
                        {
                            packageColor = Color.FromArgb(255, 255, 0);
                        }
                        else if (rssiInt <= -88)
                        {
                            packageColor = Color.FromArgb(102, 255, 51);
                        }
                        else if (rssiInt <= -85)
                        {
                            packageColor = Color.FromArgb(102, 255, 51);
                        }
                        else if (rssiInt <= -82)
                        {
                            packageColor = Color.FromArgb(51, 204, 51);
                        }
                        else if (rssiInt <= -79)
                        {
                            packageColor = Color.FromArgb(51, 204, 51);
                        }
                    }
                }

                // The manufacturer check only runs when the RSSI step left the row white, which
                // happens when the RSSI is empty or above -79. Any RSSI colour takes precedence
                // over the light blue.
                if (packageColor == Color.White)
                {
                    if (string.Equals(manufacturer, "LAS", StringComparison.CurrentCultureIgnoreCase))
                    {
                        int hopCount = 0;

                        // An empty hop cell counts as hop 0.
                        string s = viewRow.Cells["RP: Hop"].Value.ToString();

                        if (!string.IsNullOrEmpty(s))
                        {
                            hopCount = Convert.ToInt32(s);
                        }
                        
                        // The Type cell holds an enum description string, which is mapped back to
                        // MbusDeviceType. Light blue needs both hop count 0 and CONFIG_ADAPTER.
                        MbusDeviceType mtye = Velsavo.Helpers.EnumHelper.GetEnumValueFromDescription<MbusDeviceType>(viewRow.Cells["Type"].Value.ToString());
                        if (hopCount == 0 && mtye == MbusDeviceType.CONFIG_ADAPTER)
                        {
                            packageColor = Color.LightBlue;
                        }
                    }
                }

                viewRow.DefaultCellStyle.BackColor = packageColor;
            }

            if (chkAutoscroll.Checked)
            {
                // Setting FirstDisplayedScrollingRowIndex can throw, for instance when RowCount -
                // 1 is not a displayable row. Any such error is swallowed so a failed autoscroll
                // never stops the colouring.
                try
                {
                    dataGridCompleteLog.FirstDisplayedScrollingRowIndex = dataGridCompleteLog.RowCount - 1;
                }
                catch
                {
                    // Ignore
                }
            }

            dataGridCompleteLog.ResumeLayout();
        }

        /// <summary>
        /// The same button toggles the connection. In the disconnected mode it hands the connect
        /// off to bgwDongleConnect and returns immediately; in any other mode it disconnects
        /// inline.
        /// </summary>
        private async void btnControlDongle_Click(object sender, EventArgs e)
        {
            Logger.Info("Control dongle clicked");
            if (Mode == VelsavoUxMode.DongleDisconnected)
            {
                Logger.Info("Connecting to USB dongle!");
                SetUxMode(VelsavoUxMode.Busy);
                bgwDongleConnect.RunWorkerAsync();
                return;
            }

            Logger.Info("Disconnecting USB dongle!");
            SetUxMode(VelsavoUxMode.Busy);
            // A failed disconnect is only logged. Communicator is cleared and the mode reset
            // either way, so the UI never stays stuck in Busy.
            try
            {
                await Communicator.Disconnect();
            }
            catch (Exception exception)
            {
                Logger.Info("Disconnect failed!", exception);
            }

            Communicator = null;
            SetUxMode(VelsavoUxMode.DongleDisconnected);
        }

        private void BgwDongleConnect_DoWork(object sender, DoWorkEventArgs e)
        {
            // Have to start a task here, because:
            // - Not .Wait()'ing for it causes asynchronous crashes when trying to write to the serial connection
            // Tried to await the Task.Run but that introduced a big not-async wait and slowed down the initial UI
            Task t = Task.Run(async() =>
            {
                Logger.Info("Starting async connect & detect dongle process");
                // One SerialTransport instance is shared by every communicator tried during
                // detection.
                SerialTransport transport = new SerialTransport();
                
                Communicator = null;
                // Auto-detect walks the transport's own port list, not the combo box snapshot, so
                // ports attached after startup are also tried.
                string[] serialPorts = await transport.GetAllPortNames();
                string foundPort = null;
                Logger.Info($"Found {serialPorts.Length} available serial ports");

                if (comBoxComportsSelected == 0)
                {
                    // Use auto detection

                    foreach (string serialPort in serialPorts)
                    {
                        Logger.Info($"Attempting port: {serialPort}");
                        // The first port whose Connect returns true wins, and the loop stops. A
                        // false result or an exception just moves on to the next port.
                        try
                        {
                            EnapiCommunicator potentialCommunicator = new EnapiCommunicator(transport);
                            bool success = await potentialCommunicator.Connect(new SerialConfiguration(serialPort));
                            if (success)
                            {
                                Communicator = potentialCommunicator;
                                foundPort = serialPort;
                                break;
                            }
                        }
                        catch
                        {
                            // Continue autodetect
                        }
                    }
                }
                else
                {
                    // With a specific port chosen, exceptions from Connect are not caught here.
                    // They propagate through t.Wait and reach RunWorkerCompleted as e.Error.
                    Logger.Info($"Attempting port: {comBoxComportsSelectedText}");
                    EnapiCommunicator potentialCommunicator = new EnapiCommunicator(transport);
                    bool success = await potentialCommunicator.Connect(new SerialConfiguration(comBoxComportsSelectedText));
                    if (success)
                    {
                        Communicator = potentialCommunicator;
                        foundPort = comBoxComportsSelectedText;
                    }
                }

                // Reached both when auto-detect finds nothing and when the chosen port returns
                // false. The thrown exception becomes e.Error in the completion handler.
                if (Communicator == null)
                {
                    Logger.Error("Failed finding any dongle to work with...");
                    throw new Exception("Failed finding dongle on any of the known serial ports");
                }

                // Protocol events are hooked only after a communicator has connected, so failed
                // candidates never feed the logs.
                Communicator.Protocol.OnPacketSentEvent += Protocol_OnPacketSentEvent;
                Communicator.Protocol.OnPacketReceivedEvent += Protocol_OnPacketReceivedEvent;
                Communicator.Protocol.OnDataReceivedEvent += Protocol_OnDataReceivedEvent;

                // The lambda captures e, so setting e.Result inside the task still delivers the
                // port name to RunWorkerCompleted.
                e.Result = foundPort;
            });

            // t.Wait blocks only this worker thread. An exception in the task surfaces here
            // wrapped in an AggregateException, which BackgroundWorker reports as e.Error.
            t.Wait();
        }
        
        private void BgwDongleConnect_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        
        private void BgwDongleConnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the dialog is shown and the mode returns to disconnected. Communicator
            // stays whatever DoWork left, which is null if no port connected.
            if (e.Error != null)
            {
                Logger.Error("Failed connecting to USB dongle", e.Error);
                showErrorDialog("Connect USB dongle error", e.Error);
                SetUxMode(VelsavoUxMode.DongleDisconnected);
                return;
            }
            string port = e.Result as string;
            // DongleVersion is read from the connected communicator; this runs only on the success
            // path.
            EnapiVersion version = Communicator.DongleVersion;
            lblIdentifiedDongle.Text = $"Identified/connected @ {port} (Version: {version.ToString()})";
            SetUxMode(VelsavoUxMode.DongleConnected);

            // Versions below 11 trigger a confirm dialog. Confirming hands the upgrade page
            // address to Process.Start; the connection stays active either way.
            if (version.Version < 11)
            {
                // Dongle firmware isn't really supported, check for upgrade..
                string message = $"Your current dongle version {version.ToString()} is too old." + Environment.NewLine;
                message += "Continuing to use your dongle might result in unexpected behaviour." + Environment.NewLine + Environment.NewLine;
                message += "Please upgrade your dongle now!";

                if (showConfirmDialog("Dongle upgrade needed", message))
                {
                    var sInfo = new ProcessStartInfo("https://www.meterdevices.example/upgrade-usb-dongle/");
                    Process.Start(sInfo);
                }
            }
        }

        private void txtConfigureRepeaterID_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the ID box clicks the repeater connect button, which runs the same
            // validation and worker as a mouse click.
            if (e.KeyCode == Keys.Return)
            {
                btnConfigRepeaterConnect.PerformClick();
            }
        }

        private async void btnConnectRepeater_Click(object sender, EventArgs e)
        {
            Logger.Info("Connect repeater clicked");
            // An empty ID is rejected before the UI is switched to Busy.
            if (string.IsNullOrEmpty(txtConfigRepeaterID.Text))
            {
                showErrorDialog("Missing Repeater ID value");
                return;
            }

            if (string.IsNullOrEmpty(txtConfigRepeaterID.Text) == false)
            {
                string str = txtConfigRepeaterID.Text;
                if(Regex.IsMatch(str, RegExHelper.Numeric()))
                {
                    showErrorDialog("Please enter only numbers.");
                    return;
                }
            }
            
            SetUxMode(VelsavoUxMode.Busy);

            // The raw textbox values are passed along untrimmed; BgwConfigRepeaterConnect_DoWork
            // trims them.
            RepeaterModel repeater = new RepeaterModel();
            repeater.RepeaterId = txtConfigRepeaterID.Text;
            repeater.EncryptionKey = txtConfigRepeaterAesKey.Text;

            bgwConfigRepeaterConnect.RunWorkerAsync(repeater);
        }

        private void BgwConfigRepeaterConnect_DoWork(object sender, DoWorkEventArgs e)
        {
            RepeaterModel repeater = e.Argument as RepeaterModel;

            // The null-conditional Trim keeps a null ID or key as null instead of throwing.
            string repeaterId = repeater.RepeaterId?.Trim();
            string encryptionKey = repeater.EncryptionKey?.Trim();
            
            Logger.Info("Starting async connect process for Repeater ID: " + repeaterId);
            // A dongle must already be connected. Without one, this throws before any repeater
            // query and is reported as e.Error.
            if (Communicator == null)
            {
                Logger.Error("Failed finding any dongle to work with...");
                throw new Exception("Failed finding dongle on any of the known serial ports");
            }

            CurrentRepeater = null;
            // Have to start a task here, because:
            // - Not .Wait()'ing for it causes asynchronous crashes when trying to write to the serial connection
            // Tried to await the Task.Run but that introduced a big not-async wait and slowed down the initial UI
            Task t = Task.Run(async() =>
            {
                // These first reads run for every firmware version. Each call passes the same ID
                // and key, and the queries run one after another in this order.
                EnapiVersion version = await Communicator.GetVersion(repeaterId, encryptionKey);

                EnapiMbusMode mbusMode = await Communicator.GetMbusMode(repeaterId, encryptionKey);
                EnapiTimers timers = await Communicator.GetAllTimers(repeaterId, encryptionKey);
                byte minRssi = await Communicator.GetMinRssi(repeaterId, encryptionKey);
                string nextHopRepeaterId = await Communicator.GetNextHopRepeaterId(repeaterId, encryptionKey);
                bool appendRssi = await Communicator.GetAppendRssi(repeaterId, encryptionKey);
                byte maxHops = await Communicator.GetMaxHops(repeaterId, encryptionKey);
                // Accepted repeater IDs are requested for slots 0 to 3, and the result model below
                // reads exactly those four indexes.
                string[] acceptedRepeaterIds = await Communicator.GetAcceptedRepeaterIds(repeaterId, encryptionKey, new byte[] { 0, 1, 2, 3 });
                // Defaults for settings that older firmware cannot report. They are kept in the
                // result when a version gate below is not met, for example a clock of 2000-01-01
                // and a zero difference.
                EnapiEncryptionMode encryptionMode = EnapiEncryptionMode.Disabled;
                bool onlyRouteLongestPackets = false;
                DateTime currentClock = new DateTime(2000, 1, 1);
                TimeSpan clockDiff = TimeSpan.Zero;
                EnapiStartTime startTime = null;
                EnapiMonthlyReading monthlyReading = null;

                string[] acceptedManufacturerIds = null;
                EnapiRouteMessagesMode routeMessagesMode = EnapiRouteMessagesMode.RouteAllMessages;
                byte antennaGain = 0;
                bool automaticMeterInstallation = false;
                
                // Monthly reading needs version 11 with build 114 or later, or any later major
                // version; for example 11 with build 113 skips it.
                if ((version.Version == 11 && version.Svn >= 114) || version.Version >= 12)
                {
                    monthlyReading = await Communicator.GetMonthlyReading(repeaterId, encryptionKey);
                }
                
                if (version.Version >= 11)
                {
                    routeMessagesMode = await Communicator.GetRouteMessages(repeaterId, encryptionKey);
                    antennaGain = await Communicator.GetAntennaGain(repeaterId, encryptionKey);
                    automaticMeterInstallation = await Communicator.GetAutomaticMeterInstallation(repeaterId, encryptionKey);
                    // The version is stored on the argument model, not on the result, so
                    // RefreshRepeaterManualMeterQuentityAsync receives it with that model.
                    repeater.Version = version;
                    await RefreshRepeaterManualMeterQuentityAsync(repeater);
                }

                // Version 10 needs a build above 60; any version from 11 upward qualifies.
                if ((version.Version == 10 && version.Svn > 60) || version.Version >= 11)
                {
                    encryptionMode = await Communicator.GetEncryptionMode(repeaterId, encryptionKey);
                }

                // ClockDiff is currentClock minus the PC's UTC time, so it is positive when the
                // repeater reads later. For example, 12:00:05 against 12:00:00 gives +5 seconds.
                if (version.Version >= 9)
                {
                    currentClock = await Communicator.GetCurrentClock(repeaterId, encryptionKey);
                    clockDiff = currentClock.Subtract(DateTime.UtcNow);
                    startTime = await Communicator.GetStartTime(repeaterId, encryptionKey);
                }

                // Version 7 needs build 1416 or later here but only 1401 for the next gate. For
                // example, 7 with build 1410 reads OnlyRouteLongestPackets but leaves all twelve
                // manufacturer IDs empty.
                if ((version.Version == 7 && version.Svn > 1415) || version.Version >= 8)
                {
                    acceptedManufacturerIds = await Communicator.GetAcceptedManufacturerIds(repeaterId, encryptionKey, new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 });
                }

                if ((version.Version == 7 && version.Svn > 1400) || version.Version >= 8)
                {
                    onlyRouteLongestPackets = await Communicator.GetOnlyRouteLongestPackets(repeaterId, encryptionKey);
                }
                
                // The result is a fresh model rather than the argument. Gated settings that were
                // not read carry their defaults, and missing manufacturer IDs become empty
                // strings.
                e.Result = new RepeaterModel
                {
                    RepeaterId = repeaterId,
                    EncryptionKey = encryptionKey,
                    
                    Version = version,
                    
                    EncryptionMode = encryptionMode,

                    MbusMode = mbusMode,
                    SupressionTimer = timers.SupressionTimer,
                    ListenTimer = timers.ListenTimer,
                    PauseTimer = timers.PauseTimer,
                    StartupReedTimer = timers.StartupReedTimer,

                    RouteMessagesMode = routeMessagesMode,
                    AntennaGain = antennaGain,
                    AutomaticMeterInstallation = automaticMeterInstallation,

                    MinRSSI = minRssi,
                    AppendRssi = appendRssi,
                    MaxHops = maxHops,
                    OnlyRouteLongPackets = onlyRouteLongestPackets,
                    NextHopRepeaterId = nextHopRepeaterId,
                    AcceptedRepeaterId0 = acceptedRepeaterIds[0],
                    AcceptedRepeaterId1 = acceptedRepeaterIds[1],
                    AcceptedRepeaterId2 = acceptedRepeaterIds[2],
                    AcceptedRepeaterId3 = acceptedRepeaterIds[3],
                    AcceptedManufacturerId0 = acceptedManufacturerIds != null ? acceptedManufacturerIds[0] : "",
                    AcceptedManufacturerId1 = acceptedManufacturerIds != null ? acceptedManufacturerIds[1] : "",
                    AcceptedManufacturerId2 = acceptedManufacturerIds != null ? acceptedManufacturerIds[2] : "",
                    AcceptedManufacturerId3 = acceptedManufacturerIds != null ? acceptedManufacturerIds[3] : "",
                    AcceptedManufacturerId4 = acceptedManufacturerIds != null ? acceptedManufacturerIds[4] : "",
                    AcceptedManufacturerId5 = acceptedManufacturerIds != null ? acceptedManufacturerIds[5] : "",
                    AcceptedManufacturerId6 = acceptedManufacturerIds != null ? acceptedManufacturerIds[6] : "",
                    AcceptedManufacturerId7 = acceptedManufacturerIds != null ? acceptedManufacturerIds[7] : "",
                    AcceptedManufacturerId8 = acceptedManufacturerIds != null ? acceptedManufacturerIds[8] : "",
                    AcceptedManufacturerId9 = acceptedManufacturerIds != null ? acceptedManufacturerIds[9] : "",
                    AcceptedManufacturerId10 = acceptedManufacturerIds != null ? acceptedManufacturerIds[10] : "",
                    AcceptedManufacturerId11 = acceptedManufacturerIds != null ? acceptedManufacturerIds[11] : "",

                    StartTime = startTime,

                    MonthlyReading = monthlyReading,
                    
                    CurrentClock = currentClock,
                    ClockDiff = clockDiff
                    
                };
            });

            // As with the dongle worker, any failing repeater query aborts the whole read and
            // surfaces through this Wait as e.Error, so no partial model is returned.
            t.Wait();
        }
        
        private void BgwConfigRepeaterConnect_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        #endregion
    }
}
