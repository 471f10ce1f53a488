/*
 * Wires the configurator form's sniffer, file logging, custom request, key import and repeater-tab
 * event handlers. Received packets are shown through ReceivedDataPacketsDataSource, which is bound
 * to either the all-packets or the latest-packet table, and filterData rebuilds its row filter
 * from the meter grid's "Filtered" checkboxes and the checked repeaters. A custom request hooks
 * the Communicator's packetizer events around an awaited CustomQuery, so the raw sent and received
 * packets land in two fields that are read once the query returns. Two CSV readers fill the
 * encryption key list with its grid table, and fill the repeater's manual meter list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;
using log4net;
using Newtonsoft.Json;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        #region ReceivedDataPackets
        /// <summary>
        /// This method handles filtering according to the enabled filter checkboxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void filterData(object sender, EventArgs e)
        {
            // Build up the metering filtering part of queries.
            string aemaFilter = null;
            // Within the meter part, each checked grid row adds one MAN/ID pair and the pairs are
            // joined by OR, so any one chosen meter lets a packet row through.
            if (chkBoxFilterMeterData.Checked)
            {
                List<string> filters = new List<string>();
                foreach (DataGridViewRow row in dataGridMeters.Rows)
                {
                    DataGridViewCheckBoxCell filteredCell = row.Cells["Filtered"] as DataGridViewCheckBoxCell;
                    // FormattedValue is read instead of Value, so a checkbox whose value has not
                    // been committed still counts as it appears on screen.
                    if (filteredCell != null && Convert.ToBoolean(filteredCell.FormattedValue))
                    {
                        string man = (string) row.Cells["MAN"].Value;
                        string id = (string) row.Cells["ID"].Value;
                        // Both values are escaped so that a quote or a wildcard character in a
                        // manufacturer code or serial is matched literally and can't break the
                        // expression.
                        string frag1 = $"([Man (LLA)] LIKE '%{EscapeFilterLikeValue(man)}%' AND [Serial (LLA)] LIKE '%{EscapeFilterLikeValue(id)}%')";
                        filters.Add(frag1);
                    }
                }
                // With the meter filter on but no row ticked, aemaFilter stays null and meters
                // place no limit on the view.
                if (filters.Count > 0)
                {
                    aemaFilter = string.Join(" OR ", filters);
                }
            }
            // Build up the repeater filtering part of queries.
            string repeaterFilter = null;
            // The repeater part is built only when its checkbox is on and at least one repeater is
            // ticked, so an empty selection adds no condition.
            if (chkBoxFilterRepeaterData.Checked && chkBoxListRepeaters.CheckedItems.Count > 0)
            {
                List<string> filters = new List<string>();
                foreach (string item in chkBoxListRepeaters.CheckedItems)
                {
                    string frag1 = $"[Last routed by (RP)] LIKE '%{EscapeFilterLikeValue(item)}%'";
                    filters.Add(frag1);
                }
                repeaterFilter = string.Join(" OR ", filters);
            }

            // Build up the complete data filter.
            string fullFilter = null;
            // The two parts are combined with AND and each is wrapped in parentheses so its ORs
            // stay grouped. For example, meters M1 and M2 with repeater R1 give "(M1 OR M2) AND
            // (R1)". A row must match one chosen meter and one chosen repeater.
            if (!string.IsNullOrEmpty(aemaFilter) && !string.IsNullOrEmpty(repeaterFilter))
            {
                fullFilter = $"({aemaFilter}) AND ({repeaterFilter})";
            }
            else if (!string.IsNullOrEmpty(aemaFilter))
            {
                // With only one part present, that part is used on its own. With neither,
                // fullFilter stays null and is assigned unchanged.
                fullFilter = aemaFilter;
            }
            else if (!string.IsNullOrEmpty(repeaterFilter))
            {
                fullFilter = repeaterFilter;
            }
            // Execute actual filter on datagrid view
            ReceivedDataPacketsDataSource.Filter = fullFilter;
        }

        /// <summary>
        /// Escapes a value so it is matched literally inside a LIKE filter expression.
        /// </summary>
        private static string EscapeFilterLikeValue(string value)
        {
            // A null input passes straight through, so the interpolated filter text ends up with
            // nothing between the two % signs.
            if (value == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                // Inside the quoted LIKE literal, a single quote is doubled. For example, O'N
                // becomes O''N.
                if (ch == '\'')
                {
                    sb.Append("''");
                }
                else if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                {
                    // The characters *, %, [ and ] are each wrapped in brackets so they match
                    // literally. For example, 10%A becomes 10[%]A.
                    sb.Append('[').Append(ch).Append(']');
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Triggered when the checkbox for enabling metering data datagrid view is checked or unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxFilterData_CheckedChanged(object sender, EventArgs e)
        {
            // Both filter checkboxes recompute the whole expression, because the meter and
            // repeater parts are combined into a single filter.
            this.filterData(sender, e);
        }

        /// <summary>
        /// Triggered when the checkbox for enabling repeater data datagrid view is checked or unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxFilterRepeaters_CheckedChanged(object sender, EventArgs e)
        {
            this.filterData(sender, e);
        }

        /// <summary>
        /// Triggered when the checkbox is checked or unchecked, performing an immediate refresh of the sniffer log view to either show all fragments of the latest packet only, or all fragments of all packets.
        /// </summary>
        private void chkBoxOnlyLastPacket_CheckedChanged(object sender, EventArgs e)
        {
            // Swapping the bound table keeps the column layout, since both tables are shown
            // through the same ReceivedDataPacketsDataSource.
            if (chkBoxOnlyLastPacket.Checked)
            {
                ReceivedDataPacketsDataSource.DataSource = OnlyLatestReceivedDataPacketsDataTable;
            }
            else
            {
                ReceivedDataPacketsDataSource.DataSource = AllReceivedDataPacketsDataTable;
            }
            // Perform actual filter
            this.filterData(sender, e);
            // Unchecking autoscroll raises chkAutoscroll_CheckedChanged, which does nothing when
            // the box is unchecked.
            chkAutoscroll.Checked = false;
        }

        /// <summary>
        /// Triggered when item is check/unchecked in the listbox containing repeaters found in sniffer log.
        /// </summary>
        private void chkBoxListRepeaters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chkBoxFilterRepeaterData.Checked)
            {
                // Only filter when the filter checkbox is checked, otherwise this will introduce un-wanted filtering.
                this.filterData(sender, e);
            }
        }

        /// <summary>
        /// Triggered when the checkbox for autoscrolling is checked, where the grid-view is scrolled to the bottom if possible.
        /// </summary>
        private void chkAutoscroll_CheckedChanged(object sender, EventArgs e)
        {
            // The row-count check keeps the index from becoming -1 on an empty grid.
            if (chkAutoscroll.Checked && dataGridCompleteLog.RowCount > 0)
            {
                // Move the grid to the last row.
                dataGridCompleteLog.FirstDisplayedScrollingRowIndex = dataGridCompleteLog.RowCount - 1;
            }
        }
        #endregion

        #region Sniffer
        /// <summary>
        /// Clicked for pausing or resuming the packet sniffer.
        /// </summary>
        private void btnSnifferStartStop_Click(object sender, EventArgs e)
        {
            Logger.Info("Sniffer start/stop clicked");
            // The start/stop toggle passes the negation of the current PacketSnifferActive state,
            // so each click flips the sniffer between running and paused.
            SetPacketSnifferActive(!PacketSnifferActive);
        }

        private void btnSnifferClearAll_Click(object sender, EventArgs e)
        {
            Logger.Info("Sniffer clear-all clicked");
            // Both tables are cleared together, so the view is empty whichever table is bound to
            // the data source at the time.
            AllReceivedDataPacketsDataTable.Clear();
            OnlyLatestReceivedDataPacketsDataTable.Clear();
        }

        /// <summary>
        /// The enablation checkbox CheckedChanged event. Here we can choose either
        /// to enable the logging to file or not
        /// </summary>
        private void chkLogToFile_CheckedChanged(object sender, EventArgs e)
        {
            // While logging runs, chkLogToFile is disabled by btnStartLogging_click, so any change
            // reaching this handler in that state is ignored.
            if (FileLoggerEnabled)
            {
                // Skip if enablement is called from Browse/Start-logging methods
                return;
            }
            // Start logging stays disabled here. logfile_textbox_TextChanged enables it once the
            // path box holds text.
            if (chkLogToFile.Checked)
            {
                logfile_textbox.Enabled = true;
                btnBrowse.Enabled = true;
                btnStartLogging.Enabled = false;
                btnStartLogging.Text = Velsavo.Applications.Configurator.Resources.Configurator.StartLogging;
            }
            else
            {
                logfile_textbox.Enabled = false;
                btnBrowse.Enabled = false;
                btnStartLogging.Enabled = false;
                btnStartLogging.Text = Velsavo.Applications.Configurator.Resources.Configurator.LoggingDisabled;
            }
        }

        /// <summary>
        /// The Browse button click event. Displays the file browser. Once selected,
        /// the text and variable are filled out, and the user sees the result.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Show the save file dialog
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Setting the text raises logfile_textbox_TextChanged, which stores the path in
                // FileToLog and enables the start button.
                logfile_textbox.Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// The textchanged event for the logfile textbox.
        /// </summary>
        private void logfile_textbox_TextChanged(object sender, EventArgs e)
        {
            // FileToLog is only written when the box is non-empty. Clearing the box disables the
            // start button but leaves the last path stored.
            if (!string.IsNullOrEmpty(logfile_textbox.Text))
            {
                btnStartLogging.Enabled = true;
                FileToLog = logfile_textbox.Text;
            }
            else
            {
                btnStartLogging.Enabled = false;
            }
        }

        /// <summary>
        /// The same button both starts and stops logging. The first branch runs only when logging
        /// is off and a path is known, and every other click lands in the stop branch.
        /// </summary>
        private void btnStartLogging_click(object sender, EventArgs e)
        {
            if (FileLoggerEnabled == false && !string.IsNullOrEmpty(FileToLog))
            {
                // The file is opened in append mode, so every start writes a new header line after
                // any existing content. A file that can't be written leaves logging stopped.
                try
                {
                    // The header writes every ReceivedDataPackage fragment name followed by a
                    // semicolon, then CRLF. For example, fragments A and B give "A;B;\r\n". The
                    // writer is closed again right after the header.
                    using (StreamWriter sw = new StreamWriter(FileToLog, true))
                    {
                        // Write all header fragments, separated by semicolon
                        foreach (string fragment in ConfiguratorForm.ReceivedDataPackage.AllFragments)
                        {
                            sw.Write(fragment);
                            sw.Write(";");
                        }
                        sw.Write("\r\n");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to open log file", ex);
                    showErrorDialog(Velsavo.Applications.Configurator.Resources.Configurator.Error, ex);
                    return;
                }
                // These controls are locked only after the header was written, so the path can't
                // change while FileLoggerEnabled is true.
                btnBrowse.Enabled = false;
                logfile_textbox.Enabled = false;
                chkLogToFile.Enabled = false;
                FileLoggerEnabled = true;
                btnStartLogging.Text = Velsavo.Applications.Configurator.Resources.Configurator.StopLogging;
            }
            else
            {
                btnBrowse.Enabled = true;
                logfile_textbox.Enabled = true;
                chkLogToFile.Enabled = true;
                FileLoggerEnabled = false;
                btnStartLogging.Text = Velsavo.Applications.Configurator.Resources.Configurator.StartLogging;
            }
        }
        #endregion

        #region Custom request
        private async void btnCustomControlSendRequest_Click(object sender, EventArgs e)
        {
            // The checks run in order and the first failure shows its dialog and returns, so
            // nothing is sent and the UX mode is not changed.
            if (Communicator == null)
            {
                showErrorDialog(Resources.Configurator.MissingCommunicator);
                return;
            }
            if (string.IsNullOrEmpty(txtCustomControlDeviceId.Text))
            {
                showErrorDialog("Missing Device ID value");
                return;
            }
            // A device ID shorter than 8 characters is rejected here, and the numeric regex then
            // checks its characters.
            if (txtCustomControlDeviceId.Text.Length < 8)
            {
                showErrorDialog("Device ID must be 8 digits long");
                return;
            }
            if (!Regex.IsMatch(txtCustomControlDeviceId.Text, RegExHelper.Numeric()))
            {
                showErrorDialog(Resources.Configurator.OnlyNumbersAllowed);
                return;
            }
            // The AES key is optional. When it is given, it must have at least 32 characters and
            // match the hexadecimal pattern.
            if (!string.IsNullOrEmpty(txtCustomControlAesKey.Text))
            {
                if (txtCustomControlAesKey.Text.Length < 32)
                {
                    showErrorDialog("AES key must be 32 characters long");
                    return;
                }
                if (!Regex.IsMatch(txtCustomControlAesKey.Text, RegExHelper.Hexadecimal()))
                {
                    showErrorDialog("AES key must be hexadecimal characters");
                    return;
                }
            }
            // The command text is required to parse as hex. A parse exception aborts the request
            // with an error dialog.
            byte[] requestCommand = null;
            try
            {
                requestCommand = ByteHelper.HexStringToBytes(txtCustomControlRequestCommand.Text);
            }
            catch (Exception exc)
            {
                showErrorDialog("Command not valid hex byte(s)", exc);
                return;
            }

            // An empty payload box leaves requestPayload null, so the query is sent with no
            // payload bytes.
            byte[] requestPayload = null;
            if (!string.IsNullOrEmpty(txtCustomControlRequestPayload.Text))
            {
                try
                {
                    requestPayload = ByteHelper.HexStringToBytes(txtCustomControlRequestPayload.Text);
                }
                catch (Exception exc)
                {
                    showErrorDialog(exc.Message, "Payload not valid hex");
                    return;
                }
            }
            // Busy mode is set only after all input checks pass. PreviousMode is restored at the
            // end on both the success path and the error path, because the catch does not rethrow.
            SetUxMode(GalveZaUxMode.Busy);

            // Reset on each request. Should technically be per request if we allow asynchronous requests in the future.
            txtCustomControlResultDeviceId.Text = "";
            txtCustomControlResultSentCommand.Text = "";
            txtCustomControlResultSentPayload.Text = "";
            txtCustomControlResultSentPacket.Text = "";
            txtCustomControlResultReceivedCommand.Text = "";
            txtCustomControlResultReceivedPayload.Text = "";
            txtCustomControlResultReceivedPacket.Text = "";
            // Should be used per request reference, when/if we have multiple concurrent requests.
            CustomQuerySentPacket = null;
            // The packet fields are cleared so that values from an earlier request can't show up
            // if the handlers don't fire this time.
            CustomQueryReceivedResponsePacket = null;

            try
            {
                // Register to listen for packets that is assembled and/or received
                Communicator.EnapiPacketizer.OnGeneratedPacketEvent += Packetizer_OnCustomQueryGeneratedPacketEvent;
                // Both handlers are attached before the await, so packets the packetizer generates
                // or receives during the query are caught into the fields read below.
                Communicator.EnapiPacketizer.OnReceivedResponsePacketEvent += Packetizer_OnCustomQueryReceivedResponsePacketEvent;
                // Execute actual request
                EnapiCustomQueryResponse resp = await PerformCustomQuery(txtCustomControlDeviceId.Text, txtCustomControlAesKey.Text, requestCommand, requestPayload);
                // Deregister from packetizer after successful completion
                Communicator.EnapiPacketizer.OnGeneratedPacketEvent -= Packetizer_OnCustomQueryGeneratedPacketEvent;
                // Detaching right after the query keeps later packetizer traffic from overwriting
                // the captured packet bytes.
                Communicator.EnapiPacketizer.OnReceivedResponsePacketEvent -= Packetizer_OnCustomQueryReceivedResponsePacketEvent;
                
                // Reflect on UX
                txtCustomControlResultDeviceId.Text = txtCustomControlDeviceId.Text;
                // Commands are formatted with the "0x", " ", "[" and "]" arguments. Payloads and
                // whole packets use empty ones.
                txtCustomControlResultSentCommand.Text = ByteHelper.ByteArrayToHexString(resp.RequestCommand, 0, "0x", " ", "[", "]");
                txtCustomControlResultSentPayload.Text = ByteHelper.ByteArrayToHexString(resp.RequestPayload, 0, "", "", "", "");
                txtCustomControlResultSentPacket.Text = ByteHelper.ByteArrayToHexString(CustomQuerySentPacket, 0, "", "", "", "");
                txtCustomControlResultReceivedCommand.Text = ByteHelper.ByteArrayToHexString(resp.ResponseCommand, 0, "0x", " ", "[", "]");
                txtCustomControlResultReceivedPayload.Text = ByteHelper.ByteArrayToHexString(resp.ResponsePayload, 0, "", "", "", "");
                txtCustomControlResultReceivedPacket.Text = ByteHelper.ByteArrayToHexString(CustomQueryReceivedResponsePacket, 0, "", "", "", "");
            }
            catch (Exception exc)
            {
                // Deregister from packetizer after request terminates with error
                Communicator.EnapiPacketizer.OnGeneratedPacketEvent -= Packetizer_OnCustomQueryGeneratedPacketEvent;
                Communicator.EnapiPacketizer.OnReceivedResponsePacketEvent -= Packetizer_OnCustomQueryReceivedResponsePacketEvent;

                Logger.Error("Failed custom request", exc);
                showErrorDialog("Custom requst failed", exc);
            }
            SetUxMode(PreviousMode);
        }

        private void Packetizer_OnCustomQueryGeneratedPacketEvent(object sender, EnapiPacketizerGeneratedPacketEventArgs e)
        {
            // The field is overwritten on each event, so if several packets are generated, the
            // last one is kept.
            CustomQuerySentPacket = e.PacketBytes;
        }

        private void Packetizer_OnCustomQueryReceivedResponsePacketEvent(object sender, EnapiPacketizerReceivedResponsePacketEventArgs e)
        {
            CustomQueryReceivedResponsePacket = e.PacketBytes;
        }

        private async Task<EnapiCustomQueryResponse> PerformCustomQuery(string deviceId, string aesKey, byte[] command, byte[] payload)
        {
            // This is a thin wrapper that awaits Communicator.CustomQuery and hands back its
            // response unchanged.
            EnapiCustomQueryResponse resp = await Communicator.CustomQuery(deviceId, aesKey, command, payload);
            return resp;
        }

        private void txtCustomControlRequestCommand_TextChanged(object sender, EventArgs e)
        {
            // All three command boxes share one decoder and differ only in the label they update.
            // The two result boxes are filled in code after a request, so their labels update too.
            extractAndReflectKnownEnapiCommand(sender as TextBox, lblCustomControlRequestIdentifiedCommand);
        }

        private void txtCustomControlResultSentCommand_TextChanged(object sender, EventArgs e)
        {
            extractAndReflectKnownEnapiCommand(sender as TextBox, lblCustomControlRequestResultIdentifiedRequest);
        }

        private void txtCustomControlResultReceivedCommand_TextChanged(object sender, EventArgs e)
        {
            extractAndReflectKnownEnapiCommand(sender as TextBox, lblCustomControlRequestResultIdentifiedResponse);
        }

        private void extractAndReflectKnownEnapiCommand(TextBox textbox, Label label)
        {
            byte[] commandBytes = null;
            try
            {
                // Text that fails to parse as hex shows the exception message in red and stops
                // there.
                commandBytes = ByteHelper.HexStringToBytes(textbox.Text);
            }
            catch (Exception exc)
            {
                label.Text = $"Invalid argument: {exc.Message}";
                label.ForeColor = Color.Red;
                label.Visible = true;
                return;
            }
            // Version 0 and hardware id 0 are passed so the command is identified without any
            // device context.
            EnapiCommand cmd = EnapiCommand.Create(commandBytes, /*Unknown version*/0, /*Any HWID*/0);
            // When Create returns null, the label is cleared and hidden rather than showing an
            // error.
            if (cmd != null)
            {
                try
                {
                    String uxCmd = null;
                    Type cmdType = cmd.GetCommandType();
                    // The command type picks the enum used to name the command byte. If no branch
                    // produces a name, the byte is shown in hex with an "h" suffix.
                    if (cmdType == typeof(EnapiBaseCommand))
                    {
                        EnapiBaseCommand? b = cmd.TryGetCommandByteAsEnum<EnapiBaseCommand>();
                        if (b != null)
                        {
                            uxCmd = $"{b}";
                        }
                    }
                    else if (cmdType == typeof(EnapiExtentionTable1Command))
                    {
                        EnapiExtentionTable1Command? e1type = cmd.TryGetCommandByteAsEnum<EnapiExtentionTable1Command>();
                        if (e1type != null)
                        {
                            uxCmd = $"{e1type}";
                        }
                    }
                    else if (cmdType == typeof(EnapiExtentionTable2Command))
                    {
                        EnapiExtentionTable2Command? e2type = cmd.TryGetCommandByteAsEnum<EnapiExtentionTable2Command>();
                        if (e2type != null)
                        {
                            uxCmd = $"{e2type}";
                        }
                    }
                    else if (cmdType == typeof(EnapiExtentionTable3Command))
                    {
                        EnapiExtentionTable3Command? e3type = cmd.TryGetCommandByteAsEnum<EnapiExtentionTable3Command>();
                        if (e3type != null)
                        {
                            uxCmd = $"{e3type}";
                        }
                    }
                    else if (cmdType == typeof(EnapiExtentionTable41Command))
                    {
                        EnapiExtentionTable41Command? e41cmdtype = cmd.TryGetCommandByteAsEnum<EnapiExtentionTable41Command>();
                        if (e41cmdtype != null)
                        {
                            uxCmd = $"{e41cmdtype}";
                        }
                    }

                    if (uxCmd == null)
                    {
                        uxCmd = $"Unknown command {ByteHelper.ByteToHexString(cmd.CommandByte)}h";
                    }

                    // Format the extension bytes
                    string uxExt = null;
                    // A command with extension bytes is shown as "<name> in extension table
                    // <hex>". A null hex result becomes an empty string, so that wording is still
                    // used.
                    if (cmd.ExtensionBytes != null)
                    {
                        uxExt = ByteHelper.ByteArrayToHexString(cmd.ExtensionBytes);
                        if (uxExt == null)
                        {
                            uxExt = "";
                        }
                    }
                    // Concatenate values
                    if (uxExt != null)
                    {
                        label.Text = $"{uxCmd} in extension table {uxExt}";
                    }
                    else
                    {
                        label.Text = uxCmd ?? "";
                    }
                    label.Visible = true;
                    label.ForeColor = Color.Green;
                }
                catch (Exception exc)
                {
                    // Any exception while naming the command shows in red on the same label, so a
                    // bad command never escapes the TextChanged event.
                    label.Text = $"Failed: {exc.Message}";
                    label.ForeColor = Color.Red;
                    label.Visible = true;
                }
            }
            else
            {
                label.Text = string.Empty;
                label.Visible = false;
            }
        }
        #endregion

        #region Datagridview filtering
        private void chkBoxListColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckedListBox clb = sender as CheckedListBox;
            if (clb != null)
            {
                // The item text is used as the column name, so each list entry must match a column
                // name in dataGridCompleteLog.
                String selectedColumn = clb.SelectedItem as String;
                if (!string.IsNullOrEmpty(selectedColumn))
                {
                    // Visibility follows the item's checked state, so the same column is shown or
                    // hidden by the list's current checks.
                    dataGridCompleteLog.Columns[selectedColumn].Visible = clb.CheckedItems.Contains(selectedColumn);
                }
            }
        }
        #endregion

        private void dataGridMeters_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridMeters_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // CommitEdit pushes the click into the checkbox cell before its FormattedValue is read
            // below, so the new checked state is seen.
            dataGridMeters.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // The bounds check skips header clicks, which carry a row index of -1.
            if (e.RowIndex >= 0 && e.RowIndex < dataGridMeters.Rows.Count)
            {
                if (dataGridMeters.Columns[e.ColumnIndex].Name.Equals("Filtered"))
                {
                    string man = (string) dataGridMeters.Rows[e.RowIndex].Cells["MAN"].Value;
                    string id = (string) dataGridMeters.Rows[e.RowIndex].Cells["ID"].Value;
                    bool filtered = false;
                    DataGridViewCheckBoxCell filteredCell = dataGridMeters.Rows[e.RowIndex].Cells["Filtered"] as DataGridViewCheckBoxCell;
                    if (filteredCell != null && Convert.ToBoolean(filteredCell.FormattedValue))
                    {
                        filtered = true;
                    }
                    // The MAN/ID pair is added to or removed from CurrentlyFilteredMeters to
                    // follow the new checked state. filterData itself reads the grid checkboxes,
                    // not this collection.
                    ConfiguratorForm.FilteredMeterData fmd = new FilteredMeterData()
                    {
                        IdentificationNumber = id,
                        ManufacturerCode = man
                    };
                    if (!filtered)
                    {
                        CurrentlyFilteredMeters.Remove(fmd);
                    }
                    else
                    {
                        CurrentlyFilteredMeters.Add(fmd);
                    }
                    // Apply/re-apply filter if enabled
                    if (chkBoxFilterMeterData.Checked)
                    {
                        // The filter is reapplied only while meter filtering is on, so ticking
                        // meters with it off just records the choice.
                        this.filterData(sender, e);
                    }
                }
            }
        }

        private void tabControlConfigRepeater_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage myTabPage = this.tabControlConfigRepeater.TabPages[e.Index];
            Color backColor = myTabPage.BackColor;
            // Only the clock tab changes color. It turns red when the repeater's clock differs by
            // 10 seconds or more either way. For example, -12 s is red and 9.5 s is not.
            if (myTabPage == this.tabConfigRepeaterClock)
            {
                if (this.CurrentRepeater != null)
                {
                    if (Math.Abs(this.CurrentRepeater.ClockDiff.TotalSeconds) >= 10)
                    {
                        backColor = Color.Red;
                    }
                }
            }
            // The tab is drawn by the owner: its background first, then its text, shifted up 2
            // pixels when selected and down 1 otherwise.
            e.Graphics.FillRectangle(new SolidBrush(backColor), e.Bounds);
            Rectangle textBounds = e.Bounds;
            int textYadjust = e.State == DrawItemState.Selected ? -2 : 1;
            textBounds.Offset(1, textYadjust);
            TextRenderer.DrawText(e.Graphics, myTabPage.Text, e.Font, textBounds, myTabPage.ForeColor);
        }

        private void dataGridConfigRepeaterManualMeters_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridConfigRepeaterManualMeters.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // The delete button's state is updated only in manual installation mode and only for
            // clicks in the "Selected" column.
            if (!checkConfigRepeaterAutomaticMeterInstallation.Checked && dataGridConfigRepeaterManualMeters.Columns[e.ColumnIndex].Name.Equals("Selected"))
            {
                var selectedMeters = GetAllSelectedManualMeterIdentifiers();
                // GetAllSelectedManualMeterIdentifiers returns null when nothing is selected, so
                // both null and empty disable the delete button.
                if (selectedMeters != null && selectedMeters.Length > 0)
                {
                    btnConfigRepeaterManualMetersDeleteSelected.Enabled = true;
                }
                else
                {
                    btnConfigRepeaterManualMetersDeleteSelected.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Gathers each ticked manual meter row as an entity built from its Index, MAN and ID cells
        /// with null as the second argument, and returns null instead of an empty array.
        /// </summary>
        private GenericMeterTableEntity[] GetAllSelectedManualMeterIdentifiers()
        {
            List<GenericMeterTableEntity> list = new List<GenericMeterTableEntity>();
            foreach (DataGridViewRow row in dataGridConfigRepeaterManualMeters.Rows)
            {
                DataGridViewCheckBoxCell selectedCell = row.Cells["Selected"] as DataGridViewCheckBoxCell;
                if (selectedCell != null && Convert.ToBoolean(selectedCell.FormattedValue))
                {
                    // Add even if registered, or programming will suffer
                    int index = (int) row.Cells["Index"].Value;
                    string man = (string) row.Cells["MAN"].Value;
                    string id = (string) row.Cells["ID"].Value;
                    list.Add(new GenericMeterTableEntity(index, null, man, id));
                }
            }
            if (list.Count > 0)
            {
                return list.ToArray();
            }
            return null;
        }

        private Color GetRssiWeightedBackgroundColor(int rssi, Color defaultColor)
        {
            Color rssicolor = defaultColor;
            // The thresholds are tested from weakest upward, so the first one at or above the
            // value wins. For example, -95 fails -97, matches -94 and gets FF9900. A value above
            // -79, such as -70, keeps defaultColor.
            if (rssi <= -97)
            {
                rssicolor = System.Drawing.Color.FromArgb(0xcc, 0x33, 0x00);
            }
            else if (rssi <= -94)
            {
                rssicolor = System.Drawing.Color.FromArgb(0xff, 0x99, 0x00);
            }
            else if (rssi <= -91)
            {
                rssicolor = System.Drawing.Color.FromArgb(0xff, 0xff, 0x00);
            }
            else if (rssi <= -88)
            {
                rssicolor = System.Drawing.Color.FromArgb(0x66, 0xff, 0x33);
            }
            else if (rssi <= -85)
            {
                rssicolor = System.Drawing.Color.FromArgb(0x66, 0xff, 0x33);
            }
            else if (rssi <= -82)
            {
                rssicolor = System.Drawing.Color.FromArgb(0x33, 0xcc, 0x33);
            }
            else if (rssi <= -79)
            {
                rssicolor = System.Drawing.Color.FromArgb(0x33, 0xcc, 0x33);
            }
            return rssicolor;
        }

        private void checkConfigRepeaterAutomaticMeterInstallation_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkConfigRepeaterStartTimeWeekday_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both timers are parsed from the boxes. Empty, non-numeric or negative text
                // throws, and the empty catch then skips the battery update.
                uint listenTimer = uint.Parse(txtConfigRepeaterListenTimer.Text);
                uint pauseTimer = uint.Parse(txtConfigRepeaterPauseTimer.Text);
                // The entered values count as minutes unless the current repeater supports timers
                // in seconds. For example, 5 becomes 300 s, or stays 5 s with that support. With
                // no current repeater, minutes are assumed.
                uint listenInSeconds = listenTimer * 60;
                if (CurrentRepeater?.SupportListenPauseTimersInSeconds ?? false)
                {
                    listenInSeconds = listenTimer;
                }
                uint pauseInSeconds = pauseTimer * 60;
                if (CurrentRepeater?.SupportListenPauseTimersInSeconds ?? false)
                {
                    pauseInSeconds = pauseTimer;
                }
                updateConfigRepeaterBattery(listenInSeconds, pauseInSeconds);
            }
            catch
            {
            }
        }

        private void checkConfigRepeaterMbusInputModeAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            bool isEnabled = false;
            if (checkConfigRepeaterMbusInputModeAdvanced.Checked)
            {
                isEnabled = true;
            }
            if (isEnabled)
            {
                comboConfigRepeaterMbusInput.Enabled = true;
            }
            else
            {
                // Leaving advanced mode disables the combo and sets it back to
                // VelsavoRelayMbusInput1, so the non-advanced setting is always that input.
                comboConfigRepeaterMbusInput.Enabled = false;
                // Restore default value
                if ((EnapiMbusModeInputType)comboConfigRepeaterMbusInput.SelectedItem != EnapiMbusModeInputType.VelsavoRelayMbusInput1)
                {
                    comboConfigRepeaterMbusInput.SelectedItem = EnapiMbusModeInputType.VelsavoRelayMbusInput1;
                }
            }
        }

        private void ConfiguratorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keep a forced close here, since the modbus master thread is producing new meter readings, thereby preventing the form from being closed
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }

        private void btnLoadAndAddEncryptionKeys_Click(object sender, EventArgs e)
        {
            // Show the load file dialog
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filepath = openFileDialog1.FileName;
                try
                {
                    using (StreamReader reader = new StreamReader(filepath))
                    {
                        string line = null;
                        do
                        {
                            line = reader.ReadLine();
                            if (line != null)
                            {
                                // Each line must hold at least an identification number and a hex
                                // key separated by ';'. Fields after the second are ignored.
                                string[] parts = line.Split(';');
                                if (parts != null && parts.Length >= 2)
                                {
                                    string identificationNumber = parts[0];
                                    if (!MbusHelper.IsValidIdentificationNumber(identificationNumber)) {
                                        // Any bad line throws and ends the whole import, but keys
                                        // added from earlier lines stay in the list.
                                        throw new Exception($"Invalid identification number: {identificationNumber}");
                                    }

                                    string hexEncryptionKey = parts[1];
                                    byte[] encryptionKey = ByteHelper.HexStringToBytes(hexEncryptionKey);
                                    // The key must decode to exactly 16 bytes, which is 32 hex
                                    // characters.
                                    if (encryptionKey == null || encryptionKey.Length != 16)
                                    {
                                        throw new Exception($"Invalid encryption key length: {hexEncryptionKey}");
                                    }
                                    EncryptionKey key = new EncryptionKey(identificationNumber, encryptionKey);
                                    // Keys already in EncryptionKeys are skipped, so reloading a
                                    // file does not add duplicate rows.
                                    if (!EncryptionKeys.Contains(key))
                                    {
                                        EncryptionKeys.Add(key);
                                        // Add datarow for UX synch
                                        dataGridEncryptionKeys.BeginInvoke((MethodInvoker) delegate ()
                                        {
                                            dataGridEncryptionKeys.SuspendLayout();
                                            DataRow row = EncryptionKeysDataTable.NewRow();
                                            foreach (string fragment in EncryptionKey.AllFragments)
                                            {
                                                object fragmentValue = key.GetFragment(fragment);
                                                row.SetField(fragment, fragmentValue);
                                            }
                                            EncryptionKeysDataTable.Rows.Add(row);
                                            dataGridEncryptionKeys.ResumeLayout();
                                        });
                                    }
                                }
                                else
                                {
                                    // A line without a ';' fails here. That includes an empty
                                    // line, because Split returns a single part for it.
                                    throw new Exception($"Invalid format parsing line: {line}");
                                }
                            }
                        } while (line != null);
                    }
                }
                catch (Exception exc)
                {
                    showErrorDialog($"Failed parsing keys from: {filepath}", exc);
                }
            }
        }

        private void btnClearEncryptionKeys_Click(object sender, EventArgs e)
        {
            // The list and its grid table are cleared together so they stay in step.
            EncryptionKeys.Clear();
            EncryptionKeysDataTable.Clear();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage selectedTab = tabControl.SelectedTab;
            Logger.Info($"TAB selected: {selectedTab}");

            // In case user navigates to Modbus master tab, apply knowledge of any repeater connection
            if (selectedTab == tabConfigModbusMaster)
            {
                // There is no modbus device for wMBus repeaters, so just
                // configure according to any connected enapi device.
                // This will change if we have LAN-T, LAN-W or AMB repeaters
                // which supports modbus slave over LAN connection
                this.ReflectEnabledModbusMasterSettingsOnUx();
            }
        }

        private void btnConfigRepeaterManualMetersImportBrowse_Click(object sender, EventArgs e)
        {
            // Show the load file dialog
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filepath = openFileDialog1.FileName;
                // Setting the text raises the filename TextChanged handler, which enables the
                // import button when the file exists.
                txtConfigRepeaterManualMetersImportFilename.Text = filepath;
            }
        }

        private void btnConfigRepeaterManualMetersImport_Click(object sender, EventArgs e)
        {
            string filepath = txtConfigRepeaterManualMetersImportFilename.Text;
            Logger.Debug($"import from filename: {filepath}");
            // Determine whether the repeater supports device type and firmware versions
            bool hasDeviceTypeAndVersionsSupport = false;
            // Device type and version columns are read only for hardware model 1 with hardware
            // version other than 1 and Svn 1006 or higher. For example, model 1, hw 2, svn 1006
            // qualifies, but hw 1 does not.
            if (CurrentRepeater != null && CurrentRepeater.Version.HwModel == 1)
            {
                if (CurrentRepeater.Version.HwVersion != 1 && CurrentRepeater.Version.Svn >= 1006)
                {
                    hasDeviceTypeAndVersionsSupport = true;
                }
            }
            try
            {
                // Meters are collected first and added to the repeater only after the whole file
                // has been read, so a parse error leaves the repeater unchanged.
                List<EnapiSensorRoutingMeter> newMeters = new List<EnapiSensorRoutingMeter>();
                using (StreamReader reader = new StreamReader(filepath))
                {
                    // Determine columns
                    int indexMan = -1;
                    int indexId = -1;
                    int indexDt = -1;
                    int indexVer = -1;
                    int maxIndex = -1;
                    string line = null;
                    do
                    {
                        line = reader.ReadLine();
                        // Check for empty lines
                        if (!string.IsNullOrEmpty(line))
                        {
                            string[] parts = line.Split(';');
                            // Check for header
                            if (indexMan == -1 && indexId == -1 && parts != null)
                            {
                                Logger.Debug($"Looking for header into in line: {line}");
                                // Attempt to find header fragments and respective columns
                                List<int> indeces = new List<int>();
                                indexMan = Array.FindIndex(parts, part => part.Equals("ManufacturerCode", StringComparison.CurrentCultureIgnoreCase));
                                indeces.Add(indexMan);
                                indexId = Array.FindIndex(parts, part => part.Equals("IdentificationNumber", StringComparison.CurrentCultureIgnoreCase));
                                indeces.Add(indexId);

                                // Apply device type and firmware versions if enabled
                                if (hasDeviceTypeAndVersionsSupport)
                                {
                                    indexDt = Array.FindIndex(parts, part => part.Equals("DeviceType", StringComparison.CurrentCultureIgnoreCase));
                                    indeces.Add(indexDt);
                                    indexVer = Array.FindIndex(parts, part => part.Equals("Version", StringComparison.CurrentCultureIgnoreCase));
                                    indeces.Add(indexVer);
                                }
                                // Find max column index
                                indeces.Sort();
                                // maxIndex is the highest column index found. For example,
                                // IdentificationNumber;ManufacturerCode;DeviceType;Version gives
                                // 3. Data lines with maxIndex parts or fewer are skipped silently.
                                maxIndex = indeces.LastOrDefault();
                            }
                            else
                            {
                                // Handle meter line
                                if (parts != null && parts.Length > maxIndex)
                                {
                                    string man = parts[indexMan];
                                    string id = parts[indexId];
                                    MbusDeviceType? deviceType = null;
                                    if (indexDt != -1)
                                    {
                                        // DeviceType is read as a hex byte and Version as a
                                        // decimal byte. A value that can't be parsed throws and
                                        // aborts the import.
                                        deviceType = (MbusDeviceType)Convert.ToByte(parts[indexDt], 16);
                                    }
                                    byte? version = null;
                                    if (indexVer != -1)
                                    {
                                        version = Convert.ToByte(parts[indexVer]);
                                    }
                                    // Lines with an empty manufacturer or ID are skipped instead
                                    // of failing the import.
                                    if (!string.IsNullOrEmpty(man) && !string.IsNullOrEmpty(id))
                                    {
                                        Logger.Debug($"Found valid data line: {man}, {id}");
                                        newMeters.Add(new EnapiSensorRoutingMeter(man, id)
                                        {
                                            DeviceType = deviceType,
                                            Version = version
                                        });
                                    }
                                }
                            }
                        }
                    } while (line != null);
                }
                if (newMeters.Count > 0)
                {
                    this.addManualMetersToRepeater(newMeters.ToArray());
                }
            }
            catch (Exception exc)
            {
                showErrorDialog($"Failed parsing CSV meters from: {filepath}", exc);
            }
        }

        /// <summary>
        ///  Depending on a valid file pointer, the import button is enabled or not.
        /// </summary>
        private void txtConfigRepeaterManualMetersImportFilename_TextChanged(object sender, EventArgs e)
        {
            string filepath = txtConfigRepeaterManualMetersImportFilename.Text;
            Logger.Debug($"Import filename value changed: {filepath}");
            // The existence check runs only when the text changes. A file removed later makes the
            // import's StreamReader throw, and the import shows that as an error dialog.
            if (File.Exists(filepath))
            {
                // File pointed to exists
                btnConfigRepeaterManualMetersImport.Enabled = true;
            }
            else
            {
                //File pointed to does not exists
                btnConfigRepeaterManualMetersImport.Enabled = false;
            }
        }
    }
}
