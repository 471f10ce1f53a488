/*
 * Drives the main form's enable and disable state, the packet log filtering, file logging and the
 * custom request panel. SetUxMode takes a connection mode and sets the dongle, repeater, pulse
 * meter and custom tabs from it. btnCustomControlSendRequest_Click switches the form to Busy and
 * then back to whatever Mode held before. The filter checkboxes, the meter grid and the repeater
 * list all feed filterData, which rebuilds one row filter string for
 * ReceivedDataPacketsDataSource. File logging is a two-state toggle held in FileLoggerEnabled, and
 * a path must be chosen through the browse dialog before it can start.
 */
using Velsavo.Enapi;
using Velsavo.Enapi.QueryObjects;
using Velsavo.Enapi.QueryObjects.RepeaterCommands;
using Velsavo.Enapi.Serial;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using log4net;
using SerialNetFramework;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalveZa
{
    public partial class GalveZa : Form
    {
        /// <summary>
        /// Resets the direct children of the repeater tab, the pulse meter tab and each page of the
        /// repeater tab control. Text boxes are emptied and turned white, check boxes unchecked,
        /// combo boxes set to their first item when they have one, and date pickers reset. Only
        /// direct children are visited, so inputs nested inside a GroupBox or Panel keep their
        /// values. Resetting the back colours removes any highlight set elsewhere.
        /// </summary>
        private void ClearControls()
        {
            List<Control.ControlCollection> controlCollections = new List<Control.ControlCollection>();
            controlCollections.Add(tabConfigRepeater.Controls);
            controlCollections.Add(tabConfigPulseMeter.Controls);
            foreach (TabPage page in tabControlConfigRepeater.TabPages)
            {
                controlCollections.Add(page.Controls);
            }

            foreach (Control.ControlCollection controls in controlCollections)
            {
                foreach (Control control in controls)
                {
                    if (control is TextBox)
                    {
                        TextBox textBox = (TextBox)control;
                        textBox.Text = String.Empty;
                        textBox.BackColor = Color.White;
                    }
                    else if (control is CheckBox)
                    {
                        CheckBox checkBox = (CheckBox)control;
                        checkBox.Checked = false;
                        checkBox.BackColor = System.Drawing.SystemColors.Control;
                    }
                    else if (control is ComboBox)
                    {
                        ComboBox comboBox = (ComboBox)control;

                        // Setting SelectedIndex to 0 on a combo with no items would throw, so
                        // empty combos only have their colour reset.
                        if (comboBox.Items.Count > 0)
                        {
                            comboBox.SelectedIndex = 0;
                        }
                        comboBox.BackColor = System.Drawing.SystemColors.Control;
                    }
                    else if (control is DateTimePicker)
                    {
                        DateTimePicker timePicker = (DateTimePicker)control;
                        timePicker.ResetText();
                        timePicker.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// Applies a mode in two passes. The switch first sets the ID and key boxes and the
        /// connect, disconnect, apply, restart and sync buttons by hand, and picks three flags: one
        /// for the repeater tabs, one for the pulse meter tab and one for the custom tab. The loops
        /// below then push those flags onto the tab contents. They use exclusion lists for the
        /// controls the switch owns, and rule checks for fields that depend on other inputs or on
        /// the repeater version. A mode with no case leaves every flag false, so all three tabs end
        /// up disabled.
        /// </summary>
        private void SetUxMode(VelsavoUxMode mode)
        {
            Logger.Debug("Setting Ux-mode; " + mode.ToString());
            // Mode is stored before any control changes, so callers such as the custom request
            // handler can read it back and restore it later.
            Mode = mode;

            bool repeaterTabsEnabled = false;
            bool pulseMetersTabEnabled = false;
            bool customControlEnabled = false;

            switch (mode)
            {
                // With no dongle, only the connect button is usable and every device-specific
                // control is off.
                case VelsavoUxMode.DongleDisconnected:
                    this.btnControlDongle.Text = "Connect";
                    this.btnControlDongle.Enabled = true;
                    this.lblIdentifiedDongle.Visible = false;

                    this.txtConfigRepeaterID.Enabled = false;
                    this.txtConfigRepeaterAesKey.Enabled = false;
                    this.btnConfigRepeaterConnect.Enabled = false;
                    this.btnConfigRepeaterDisconnect.Enabled = false;
                    this.btnConfigRepeaterApplyChanges.Enabled = false;
                    this.btnConfigRepeaterRestart.Enabled = false;
                    this.btnConfigRepeaterSyncClock.Enabled = false;

                    this.txtConfigPulseMeterID.Enabled = false;
                    this.txtConfigPulseMeterAesKey.Enabled = false;
                    this.btnConfigPulseMeterConnect.Enabled = false;
                    this.btnConfigPulseMeterDisconnect.Enabled = false;
                    this.btnConfigPulseMeterApplyChanges.Enabled = false;
                    this.btnConfigPulseMeterRestart.Enabled = false;
                    this.btnConfigPulseMeterSyncClock.Enabled = false;

                    repeaterTabsEnabled = false;
                    pulseMetersTabEnabled = false;
                    customControlEnabled = false;
                    break;

                // The ID boxes and connect buttons are enabled so a repeater or pulse meter can be
                // chosen; the repeater AES key box stays off while the pulse meter one is on. The
                // two labels are cleared of details left from the previous repeater.
                case VelsavoUxMode.DongleConnected:
                    this.btnControlDongle.Text = "Disconnect";
                    this.btnControlDongle.Enabled = true;
                    this.lblIdentifiedDongle.Visible = true;

                    this.txtConfigRepeaterID.Enabled = true;
                    this.txtConfigRepeaterAesKey.Enabled = false;
                    this.btnConfigRepeaterConnect.Enabled = true;
                    this.btnConfigRepeaterDisconnect.Enabled = false;
                    this.btnConfigRepeaterApplyChanges.Enabled = false;
                    this.btnConfigRepeaterRestart.Enabled = false;
                    this.btnConfigRepeaterSyncClock.Enabled = false;

                    this.txtConfigPulseMeterID.Enabled = true;
                    this.txtConfigPulseMeterAesKey.Enabled = true;
                    this.btnConfigPulseMeterConnect.Enabled = true;
                    this.btnConfigPulseMeterDisconnect.Enabled = false;
                    this.btnConfigPulseMeterApplyChanges.Enabled = false;
                    this.btnConfigPulseMeterRestart.Enabled = false;
                    this.btnConfigPulseMeterSyncClock.Enabled = false;

                    repeaterTabsEnabled = false;
                    pulseMetersTabEnabled = false;
                    customControlEnabled = true;

                    lblConfigRepeaterExpectedBatteryLife.Text = "Expected total battery lifetime years:";
                    lblConfigRepeaterVersion.Text = "";
                    break;

                // The dongle button text is not set here, so it keeps the text from the previous
                // mode, which is "Disconnect" when coming from DongleConnected.
                case VelsavoUxMode.RepeaterConnected:
                    this.btnControlDongle.Enabled = true;

                    this.txtConfigRepeaterID.Enabled = false;
                    this.txtConfigRepeaterAesKey.Enabled = true;
                    this.btnConfigRepeaterConnect.Enabled = false;
                    this.btnConfigRepeaterDisconnect.Enabled = true;
                    this.btnConfigRepeaterApplyChanges.Enabled = true;
                    this.btnConfigRepeaterRestart.Enabled = true;
                    this.btnConfigRepeaterSyncClock.Enabled = true;

                    this.txtConfigPulseMeterID.Enabled = false;
                    this.txtConfigPulseMeterAesKey.Enabled = false;
                    this.btnConfigPulseMeterConnect.Enabled = false;
                    this.btnConfigPulseMeterDisconnect.Enabled = false;
                    this.btnConfigPulseMeterApplyChanges.Enabled = false;
                    this.btnConfigPulseMeterRestart.Enabled = false;
                    this.btnConfigPulseMeterSyncClock.Enabled = false;

                    repeaterTabsEnabled = true;
                    pulseMetersTabEnabled = false;
                    customControlEnabled = true;
                    // Invalidate makes the owner-drawn tabs repaint, so the clock tab colour
                    // chosen in tabControlConfigRepeater_DrawItem reflects the current ClockDiff.
                    tabControlConfigRepeater.Invalidate();
                    break;

                case VelsavoUxMode.PulseMeterConnected:
                    this.btnControlDongle.Enabled = true;

                    this.txtConfigRepeaterID.Enabled = false;
                    this.txtConfigRepeaterAesKey.Enabled = false;
                    this.btnConfigRepeaterConnect.Enabled = false;
                    this.btnConfigRepeaterDisconnect.Enabled = false;
                    this.btnConfigRepeaterApplyChanges.Enabled = false;
                    this.btnConfigRepeaterRestart.Enabled = false;
                    this.btnConfigRepeaterSyncClock.Enabled = false;

                    this.txtConfigPulseMeterID.Enabled = true;
                    this.txtConfigPulseMeterAesKey.Enabled = true;
                    this.btnConfigPulseMeterConnect.Enabled = true;
                    this.btnConfigPulseMeterDisconnect.Enabled = true;
                    this.btnConfigPulseMeterApplyChanges.Enabled = true;
                    this.btnConfigPulseMeterRestart.Enabled = true;
                    this.btnConfigPulseMeterSyncClock.Enabled = true;

                    repeaterTabsEnabled = false;
                    pulseMetersTabEnabled = true;
                    customControlEnabled = true;
                    break;

                // Busy turns off every control in this switch and all three tab flags. The dongle
                // button text is left unchanged, so restoring the previous mode shows the same
                // label.
                case VelsavoUxMode.Busy:
                    this.btnControlDongle.Enabled = false;

                    this.txtConfigRepeaterID.Enabled = false;
                    this.txtConfigRepeaterAesKey.Enabled = false;
                    this.btnConfigRepeaterConnect.Enabled = false;
                    this.btnConfigRepeaterDisconnect.Enabled = false;
                    this.btnConfigRepeaterApplyChanges.Enabled = false;
                    this.btnConfigRepeaterRestart.Enabled = false;
                    this.btnConfigRepeaterSyncClock.Enabled = false;

                    this.txtConfigPulseMeterID.Enabled = false;
                    this.txtConfigPulseMeterAesKey.Enabled = false;
                    this.btnConfigPulseMeterConnect.Enabled = false;
                    this.btnConfigPulseMeterDisconnect.Enabled = false;
                    this.btnConfigPulseMeterApplyChanges.Enabled = false;
                    this.btnConfigPulseMeterRestart.Enabled = false;
                    this.btnConfigPulseMeterSyncClock.Enabled = false;

                    repeaterTabsEnabled = false;
                    pulseMetersTabEnabled = false;
                    customControlEnabled = false;
                    break;
            }

            // Collects the same repeater collections as ClearControls, without the pulse meter
            // tab, which is handled separately below.
            List<Control.ControlCollection> controlCollections = new List<Control.ControlCollection>();
            controlCollections.Add(tabConfigRepeater.Controls);
            foreach (TabPage page in tabControlConfigRepeater.TabPages)
            {
                controlCollections.Add(page.Controls);
            }

            this.tabControlConfigRepeater.Enabled = repeaterTabsEnabled;
            foreach (Control.ControlCollection controlCollection in controlCollections)
            {
                foreach (Control control in controlCollection)
                {
                    // Buttons are included here, unlike in the pulse meter and custom tab loops.
                    // Any repeater-tab button that is not in the exclusion list below therefore
                    // follows repeaterTabsEnabled, which overrides what the switch set for it.
                    if (control is ComboBox || control is TextBox || control is CheckBox || control is DateTimePicker || control is Button)
                    {
                        // This loop never changes the controls named here. They include the ID,
                        // AES key, clock readouts, start time schedule, period, manual meter add
                        // fields, and the connect, disconnect and restart buttons.
                        if(   control.Name != this.txtConfigRepeaterID.Name
                           && control.Name != this.txtConfigRepeaterAesKey.Name
                           && control.Name != this.txtConfigRepeaterClockDiff.Name
                           && control.Name != this.txtConfigRepeaterCurrentTime.Name
                           && control.Name != this.checkConfigRepeaterStartTimeWeekdayMonday.Name
                           && control.Name != this.checkConfigRepeaterStartTimeWeekdayTuesday.Name
                           && control.Name != this.checkConfigRepeaterStartTimeWeekdayWednesday.Name
                           && control.Name != this.checkConfigRepeaterStartTimeWeekdayThursday.Name
                           && control.Name != this.checkConfigRepeaterStartTimeWeekdayFriday.Name
                           && control.Name != this.checkConfigRepeaterStartTimeWeekdaySaturday.Name
                           && control.Name != this.checkConfigRepeaterStartTimeWeekdaySunday.Name
                           && control.Name != this.datePickerConfigRepeaterStartTime.Name
                           && control.Name != this.comboConfigureRepeaterPeriod.Name
                           && control.Name != this.txtConfigRepeaterManualMetersNumberOfSlotsUsed.Name

                           && control.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber0.Name
                           && control.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber1.Name
                           && control.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber2.Name
                           && control.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber3.Name
                           && control.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber4.Name
                           && control.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber5.Name

                           && control.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode0.Name
                           && control.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode1.Name
                           && control.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode2.Name
                           && control.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode3.Name
                           && control.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode4.Name
                           && control.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode5.Name

                           && control.Name != this.btnConfigRepeaterConnect.Name
                           && control.Name != this.btnConfigRepeaterDisconnect.Name
                           && control.Name != this.btnConfigRepeaterRestart.Name
                          )
                        {
                            // Despite its name, this flag means that a rule below has already
                            // decided the control's state, and every rule decides by disabling it.
                            // When the flag stays false, the control simply follows
                            // repeaterTabsEnabled. Each rule fires only while repeaterTabsEnabled
                            // is true, because with it false every control ends up disabled
                            // anyway.
                            bool enabled = false;

                            // Special fields
                            if (control.Name == this.txtConfigRepeaterPauseTimer.Name)
                            {
                                // The pause timer is disabled while the start time option is
                                // checked.
                                if (repeaterTabsEnabled && this.checkConfigRepeaterStartTime.Checked)
                                {
                                    control.Enabled = false;
                                    enabled = true;
                                }
                            }

                            if (  control.Name == this.datePickerConfigRepeaterMonthlyReadingStartTime.Name
                               || control.Name == this.comboConfigureRepeaterMonthlyReadingStartDay.Name
                               || control.Name == this.txtConfigRepeaterMonthlyReadingListenTimer.Name
                               )
                            {
                                // The monthly reading start time, start day and listen timer can
                                // be edited only while monthly reading is checked.
                                if (repeaterTabsEnabled && !this.checkConfigRepeaterMonthlyReading.Checked)
                                {
                                    control.Enabled = false;
                                    enabled = true;
                                }
                            }

                            if(  control.Name == this.comboConfigRepeaterAntennaGain.Name)
                            {
                                // When CurrentRepeater or its Version is null, the lifted
                                // comparison null < 11 is false, so the rule is skipped and the
                                // combo follows repeaterTabsEnabled. Example: version 10 with
                                // AntennaGain 255 leaves the combo disabled, while version 11, or
                                // any other gain, leaves it enabled.
                                if( CurrentRepeater?.Version?.Version < 11 )
                                {
                                    var repeater = CurrentRepeater;
                                    if(repeaterTabsEnabled && repeater?.AntennaGain == 255)
                                    {
                                        control.Enabled = false;
                                        enabled = true;
                                    }
                                }
                            }

                            if( control.Name == this.btnConfigRepeaterManualMetersDeleteSelected.Name  )
                            {
                                // get selected manual meters
                                var selectedIds = GetAllSelectedManualMeterIdentifiers();
                                // Delete stays disabled until at least one manual meter row is
                                // selected. dataGridConfigRepeaterManualMeters_CellContentClick
                                // updates the button afterwards as rows are ticked.
                                if (repeaterTabsEnabled && (selectedIds == null || selectedIds.Length == 0))
                                {
                                    control.Enabled = false;
                                    enabled = true;
                                }
                            }

                            // Fields with software version dependency
                            if (control.Name == this.btnConfigRepeaterManualMetersAdd.Name || control.Name == this.btnConfigRepeaterManualMetersDeleteSelected.Name )
                            {
                                // Below version 11, manual add and delete are blocked while
                                // automatic meter installation is checked. Example: version 10
                                // with automatic installation on disables both buttons even when
                                // rows are selected. From version 11, only the selection rule
                                // above applies to delete.
                                if (CurrentRepeater?.Version?.Version < 11 )
                                {
                                    if (repeaterTabsEnabled && this.checkConfigRepeaterAutomaticMeterInstallation.Checked)
                                    {
                                        control.Enabled = false;
                                        enabled = true;
                                    }
                                }
                            }

                            // Controls that no rule claimed take the tab flag, so the same loop
                            // enables them on connect and disables them on disconnect or Busy.
                            if (!enabled)
                            {
                                control.Enabled = repeaterTabsEnabled;
                            }
                        }
                        
                    }
                }
            }

            // Only direct children of the pulse meter tab are visited, and buttons are not in the
            // type list, so the pulse meter buttons keep the states set in the switch.
            foreach (Control control in this.tabConfigPulseMeter.Controls)
            {
                if (control is ComboBox || control is TextBox || control is CheckBox || control is DateTimePicker)
                {
                    // This loop never changes the excluded pulse meter fields: ID, key,
                    // fabrication ID, the M-Bus combos, the clock readouts and the three due date
                    // and time pairs.
                    if (control.Name != this.txtConfigPulseMeterID.Name
                        && control.Name != this.txtConfigPulseMeterAesKey.Name
                        && control.Name != this.txtConfigPulseMeterFabricationId.Name
                        && control.Name != this.comboConfigPulseMeterMbusInput.Name
                        && control.Name != this.comboConfigPulseMeterMbusOutput.Name
                        && control.Name != this.comboConfigPulseMeterMbusFrameFormatOutput.Name
                        && control.Name != this.txtConfigPulseMeterClockDiff.Name
                        && control.Name != this.txtConfigPulseMeterCurrentTime.Name
                        && control.Name != this.datePickerConfigPulseMeterDueDate0.Name
                        && control.Name != this.datePickerConfigPulseMeterDueTime0.Name
                        && control.Name != this.datePickerConfigPulseMeterDueDate1.Name
                        && control.Name != this.datePickerConfigPulseMeterDueTime1.Name
                        && control.Name != this.datePickerConfigPulseMeterDueDate2.Name
                        && control.Name != this.datePickerConfigPulseMeterDueTime2.Name
                        )

                    {
                            control.Enabled = pulseMetersTabEnabled;
                    }
                }
            }

            // Custom control
            foreach (Control control in this.tabCustomControl.Controls)
            {
                // Top-level inputs follow customControlEnabled; buttons at this level are not
                // touched.
                if (control is ComboBox || control is TextBox || control is CheckBox || control is DateTimePicker)
                {
                    control.Enabled = customControlEnabled;
                }

                if (control is GroupBox)
                {
                    // Every direct child of a GroupBox, buttons included, follows the flag;
                    // controls nested deeper are not visited.
                    foreach (Control innerControl in ((GroupBox)control).Controls)
                    {
                        innerControl.Enabled = customControlEnabled;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the row filter of the received packets view from two optional parts. The meter
        /// part ORs one clause for each meter grid row whose Filtered box is ticked, and the
        /// repeater part ORs one clause for each checked repeater; when both parts exist they are
        /// ANDed. Example: meters A and B ticked and repeater R checked give "((A clause) OR (B
        /// clause)) AND ([RP: Last routed by] LIKE '%R%')". With neither part, Filter is set to
        /// null and every row shows.
        /// </summary>
        public void filterData(object sender, EventArgs e)
        {
            string meterFilter = null;

            if (this.chkBoxFilterMeterData.Checked)
            {
                List<string> meterFilterParts = new List<string>();

                foreach (DataGridViewRow row in this.dataGridMeters.Rows)
                {
                    var cell = row.Cells["Filtered"] as DataGridViewCheckBoxCell;
                    // A cell that is missing or not a checkbox cell, or whose formatted value is
                    // not true, adds nothing. dataGridMeters_CellContentClick commits the edit
                    // before calling here, so a fresh tick is counted.
                    if (cell != null && Convert.ToBoolean(cell.FormattedValue))
                    {
                        String Manufacturer = null;
                        String Serial = null;

                        // Rows whose Identity string cannot be split into a manufacturer and a
                        // serial are skipped without a clause.
                        if (GenericMeterTableEntity.ConvertIdentityProperties((string)row.Cells["Identity"].Value, out Manufacturer, out Serial))
                        {
                            // Both values are matched as substrings with LIKE '%...%' and are
                            // escaped first, so characters such as % or ' in them are taken
                            // literally.
                            meterFilterParts.Add(string.Format("([{0}] LIKE '%{1}%' AND [{2}] LIKE '%{3}%')", "Man", EscapeLikeValue(Manufacturer), "Serial", EscapeLikeValue(Serial)));
                        }
                    }
                }

                // With meter filtering on but no rows ticked, meterFilter stays null and the meter
                // part does not restrict the view.
                if (meterFilterParts.Count > 0)
                {
                    meterFilter = string.Join(" OR ", meterFilterParts);
                }
            }

            string repeaterFilter = null;

            // The repeater part needs both the checkbox and at least one checked item.
            if (this.chkBoxFilterRepeaterData.Checked && this.chkBoxListRepeaters.CheckedItems.Count > 0)
            {
                List<string> repeaterFilterParts = new List<string>();

                foreach (string repeaterStr in this.chkBoxListRepeaters.CheckedItems)
                {
                    repeaterFilterParts.Add(string.Format("[{0}] LIKE '%{1}%'", "RP: Last routed by", EscapeLikeValue(repeaterStr)));
                }

                repeaterFilter = string.Join(" OR ", repeaterFilterParts);
            }

            string filter = null;

            if (!string.IsNullOrEmpty(meterFilter) && !string.IsNullOrEmpty(repeaterFilter))
            {
                filter = string.Format("({0}) AND ({1})", meterFilter, repeaterFilter);
            }
            else if (!string.IsNullOrEmpty(meterFilter))
            {
                filter = meterFilter;
            }
            else if (!string.IsNullOrEmpty(repeaterFilter))
            {
                filter = repeaterFilter;
            }

            // Assigning the filter re-evaluates the view at once; a null filter removes filtering.
            ReceivedDataPacketsDataSource.Filter = filter;
        }

        /// <summary>
        /// Prepares a value for use inside a quoted LIKE pattern of a DataColumn filter expression.
        /// The wildcards * and %, and the brackets themselves, are wrapped in brackets so they
        /// match literally, and single quotes are doubled so they do not end the string. Example:
        /// "A%B" becomes "A[%]B", "x]y" becomes "x[]]y" and "O'Neil" becomes "O''Neil". Null and
        /// empty values are returned unchanged.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            StringBuilder builder = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                {
                    builder.Append('[').Append(ch).Append(']');
                }
                else if (ch == '\'')
                {
                    builder.Append("''");
                }
                else
                {
                    builder.Append(ch);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Ticking or unticking either filter checkbox rebuilds the whole filter, because
        /// filterData reads both checkboxes every time.
        /// </summary>
        private void chkBoxFilterData_CheckedChanged(object sender, EventArgs e)
        {
            filterData(sender, e);
        }

        private void chkBoxFilterRepeaters_CheckedChanged(object sender, EventArgs e)
        {
            filterData(sender, e);
        }

        /// <summary>
        /// Switches the binding source between the latest-only table and the complete packet table,
        /// then rebuilds the filter against the newly bound table.
        /// </summary>
        private void chkBoxOnlyLastPacket_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBoxOnlyLastPacket.Checked)
            {
                this.ReceivedDataPacketsDataSource.DataSource = OnlyLatestReceivedDataPacketsDataTable;
            }
            else
            {
                this.ReceivedDataPacketsDataSource.DataSource = AllReceivedDataPacketsDataTable;
            }

            filterData(sender, e);
            // Setting this to false runs chkAutoscroll_CheckedChanged, which does nothing when
            // unchecked, so the grid is not scrolled.
            this.chkAutoscroll.Checked = false;
        }

        /// <summary>
        /// Checking a repeater changes the view only while repeater filtering is on; otherwise the
        /// checked items wait until that checkbox is ticked.
        /// </summary>
        private void chkBoxListRepeaters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.chkBoxFilterRepeaterData.Checked)
            {
                filterData(sender, e);
            }
        }

        /// <summary>
        /// Jumps to the newest row when autoscroll is switched on; the RowCount check avoids
        /// setting index -1 on an empty grid.
        /// </summary>
        private void chkAutoscroll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAutoscroll.Checked && this.dataGridCompleteLog.RowCount > 0)
            {
                this.dataGridCompleteLog.FirstDisplayedScrollingRowIndex = this.dataGridCompleteLog.RowCount - 1;
            }
        }

        /// <summary>
        /// Both tables are cleared together, so switching the latest-only option afterwards does
        /// not bring back old rows.
        /// </summary>
        private void bClearLog_Click(object sender, EventArgs e)
        {
            AllReceivedDataPacketsDataTable.Clear();
            OnlyLatestReceivedDataPacketsDataTable.Clear();
        }

        /// <summary>
        /// Keeps the index and text of the chosen port in fields for use elsewhere in the form.
        /// </summary>
        private void comboComPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            comBoxComportsSelected = this.comboComPorts.SelectedIndex;
            comBoxComportsSelectedText = this.comboComPorts.Text;
        }

        /// <summary>
        /// Rebuilds the port list on each click, so ports present at that moment are offered.
        /// "AutoDetect" always sits at index 0 and the port names follow from index 1. DropDownList
        /// stops the user from typing a port name that is not in the list.
        /// </summary>
        private void comboComPorts_MouseClick(object sender, MouseEventArgs e)
        {
            this.comboComPorts.Items.Clear();
            this.comboComPorts.Items.Add("AutoDetect");
            String[] comPorts = System.IO.Ports.SerialPort.GetPortNames();
            foreach (String ComPort in comPorts)
            {
                this.comboComPorts.Items.Add(ComPort);
            }

            this.comboComPorts.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void chkBoxSnifferLogToFile_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only while file logging is stopped; during logging btnStartLogging_click has
        /// disabled this checkbox. Ticking it enables Browse but leaves Start disabled until a file
        /// is chosen, and unticking disables both. The path box stays disabled in both cases and is
        /// filled only by btnBrowse_Click.
        /// </summary>
        private void chkLogToFile_CheckedChanged(object sender, EventArgs e)
        {
            if (!FileLoggerEnabled)
            {
                if (this.chkLogToFile.Checked)
                {
                    this.logfile_textbox.Enabled = false;
                    this.btnBrowse.Enabled = true;
                    this.btnStartLogging.Enabled = false;
                    this.btnStartLogging.Text = "Start logging";
                }

                else
                {
                    this.logfile_textbox.Enabled = false;
                    this.btnBrowse.Enabled = false;
                    this.btnStartLogging.Enabled = false;
                    this.btnStartLogging.Text = "Logging disabled";
                }
            }
        }

        /// <summary>
        /// The dialog result is not checked. Start is enabled and FileToLog updated whenever the
        /// dialog's FileName is non-empty afterwards.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.ShowDialog();
            logfile_textbox.Text = saveFileDialog1.FileName;
            if (logfile_textbox.Text.ToString() != "")
            {
                btnStartLogging.Enabled = true;
                this.FileToLog = logfile_textbox.Text;
            }
        }

        /// <summary>
        /// Toggles file logging and returns at once if no file has been chosen. Starting opens
        /// FileToLog in append mode and writes one header line: every entry of
        /// ReceivedDataPackage.AllFragments followed by ';', then CRLF. Only if that write succeeds
        /// are the path box, Browse and the checkbox locked and FileLoggerEnabled set. On failure
        /// the error is logged and shown, and logging stays off. Stopping only unlocks the controls
        /// and clears the flag.
        /// </summary>
        private void btnStartLogging_click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.FileToLog))
            {
                return;
            }

            if (!FileLoggerEnabled)
            {
                try
                {
                    // The file is opened only for this header line and closed when the using block
                    // ends; append mode keeps any earlier content.
                    using (StreamWriter sw = new StreamWriter(this.FileToLog, true))
                    {
                        foreach (string FragmentDescription in ReceivedDataPackage.AllFragments)
                        {
                            sw.Write(FragmentDescription, true);
                            sw.Write(";", true);
                        }

                        sw.Write("\r\n");
                    }
                }
                catch (Exception exception)
                {
                    Logger.Error("Failed to open log file", exception);
                    showErrorDialog("Could not write log file", exception);
                    return;
                }

                this.btnBrowse.Enabled = false;
                this.logfile_textbox.Enabled = false;
                this.chkLogToFile.Enabled = false;

                // FileLoggerEnabled decides whether the next click on this button starts or stops
                // logging, and whether chkLogToFile_CheckedChanged reacts.
                FileLoggerEnabled = true;
                this.btnStartLogging.Text = "Stop logging";
            }
            else
            {
                this.btnBrowse.Enabled = true;
                this.logfile_textbox.Enabled = true;
                this.chkLogToFile.Enabled = true;

                FileLoggerEnabled = false;
                this.btnStartLogging.Text = "Start logging";
            }
        }

        /// <summary>
        /// Sends a hand-built request and shows what went over the wire. Inputs are checked in
        /// order: communicator, device ID present, at least 8 characters, pattern check, then an
        /// optional AES key of at least 32 characters with a pattern check. The first failure shows
        /// a dialog and returns before anything changes. After that the mode is saved, the form is
        /// set Busy, the result boxes are cleared, and the query is awaited with two protocol
        /// handlers attached that capture the raw packets. The saved mode is restored whether the
        /// query succeeds or throws.
        /// </summary>
        private async void btnCustomControlSendRequest_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog("Missing communicator");
                return;
            }

            if (String.IsNullOrEmpty(this.txtCustomControlDeviceId.Text))
            {
                showErrorDialog("Missing Device ID value");
                return;
            }

            if (txtCustomControlDeviceId.Text.Length < 8)
            {
                showErrorDialog("Device ID must be 8 digits long");
                return;
            }

            if (Regex.IsMatch(this.txtCustomControlDeviceId.Text, RegExHelper.Numeric()))
            {
                showErrorDialog("Device ID must be only numbers");
                return;
            }

            if (!String.IsNullOrEmpty(this.txtCustomControlAesKey.Text))
            {
                if (txtCustomControlAesKey.Text.Length < 32 || Regex.IsMatch(this.txtCustomControlAesKey.Text, RegExHelper.Hexadecimal()))
                {
                    showErrorDialog("AES key must be 32 characters long in hex");
                    return;
                }
            }

            byte requestCommand = 0;
            try
            {
                // Parses the command as hex, for example "1A" gives 26. Text that is not hex, or a
                // value above FF such as "100", throws and is reported.
                requestCommand = Convert.ToByte(this.txtCustomControlRequestCommand.Text, 16);
            }
            catch (Exception exception)
            {
                showErrorDialog(exception.Message, "Command not valid hex byte");
                return;
            }

            // An empty payload box sends a null payload, not an empty array.
            byte[] requestPayload = null;
            if (!string.IsNullOrEmpty(this.txtCustomControlRequestPayload.Text))
            {
                try
                {
                    requestPayload = ByteHelper.HexStringToBytes(this.txtCustomControlRequestPayload.Text);
                }
                catch (Exception exception)
                {
                    showErrorDialog(exception.Message, "Payload not valid hex");
                    return;
                }
            }

            VelsavoUxMode currentMode = Mode;
            SetUxMode(VelsavoUxMode.Busy);
            this.txtCustomControlResultDeviceId.Text = "";
            this.txtCustomControlResultSentCommand.Text = "";
            this.txtCustomControlResultSentPayload.Text = "";
            this.txtCustomControlResultSentPacket.Text = "";
            this.txtCustomControlResultReceivedCommand.Text = "";
            this.txtCustomControlResultReceivedPayload.Text = "";
            this.txtCustomControlResultReceivedPacket.Text = "";

            // Catch the sent and received packet bytes
            CustomQuerySentPacket = null;
            CustomQueryReceivedResponsePacket = null;
            try
            {
                // The handlers are attached only for this query and detached on both the success
                // and the exception paths, so later traffic does not overwrite the capture fields.
                Communicator.Protocol.OnPacketSentEvent += Protocol_OnCustomQueryPacketSentEvent;
                Communicator.Protocol.OnDataReceivedEvent += Protocol_OnCustomQueryDataReceivedEvent;
                EnapiCustomQueryResponse result = await PerformCustomQuery(this.txtCustomControlDeviceId.Text, this.txtCustomControlAesKey.Text, requestCommand, requestPayload);
                Communicator.Protocol.OnPacketSentEvent -= Protocol_OnCustomQueryPacketSentEvent;
                Communicator.Protocol.OnDataReceivedEvent -= Protocol_OnCustomQueryDataReceivedEvent;

                // The result device ID is copied from the input box, not read from the response.
                this.txtCustomControlResultDeviceId.Text = txtCustomControlDeviceId.Text;
                this.txtCustomControlResultSentCommand.Text = ByteHelper.ByteToHexString(result.RequestCommand);
                this.txtCustomControlResultSentPayload.Text = ByteHelper.ByteArrayToHexString(result.RequestPayload);
                this.txtCustomControlResultSentPacket.Text = ByteHelper.ByteArrayToHexString(CustomQuerySentPacket);
                this.txtCustomControlResultReceivedCommand.Text = ByteHelper.ByteToHexString(result.ResponseCommand);
                this.txtCustomControlResultReceivedPayload.Text = ByteHelper.ByteArrayToHexString(result.ResponsePayload);
                this.txtCustomControlResultReceivedPacket.Text = ByteHelper.ByteArrayToHexString(CustomQueryReceivedResponsePacket);
            }
            catch (Exception exception)
            {
                Communicator.Protocol.OnPacketSentEvent -= Protocol_OnCustomQueryPacketSentEvent;
                Communicator.Protocol.OnDataReceivedEvent -= Protocol_OnCustomQueryDataReceivedEvent;
                Logger.Error("Failed custom request", exception);
                showErrorDialog("Custom requst failed", exception);
            }
            // Runs after both paths, so an exception still returns the form to the mode it had
            // before Busy.
            SetUxMode(currentMode);
        }

        /// <summary>
        /// Each sent packet overwrites the field, so if the query sends more than one packet, the
        /// last one is shown.
        /// </summary>
        private void Protocol_OnCustomQueryPacketSentEvent(object sender, EnapiProtocolPacketSentEventArgs e)
        {
            CustomQuerySentPacket = e.PacketBytes;
        }

        /// <summary>
        /// Event packets are ignored. Each response overwrites the field, so the last response
        /// received before the query completes is displayed.
        /// </summary>
        private void Protocol_OnCustomQueryDataReceivedEvent(object sender, EnapiProtocolDataReceivedEventArgs e)
        {
            if (!e.IsEvent)
            {
                // Only catch response
                CustomQueryReceivedResponsePacket = e.RawBytes;
            }
        }

        /// <summary>
        /// Passes the values straight to Communicator.CustomQuery; the AES key may be empty text
        /// when none was entered.
        /// </summary>
        private async Task<EnapiCustomQueryResponse> PerformCustomQuery(string deviceId, string aesKey, byte command, byte[] payload)
        {
            return await Communicator.CustomQuery(deviceId, aesKey, command, payload);
        }

        /// <summary>
        /// Each of the three command boxes labels its value with the matching command name as the
        /// text changes; see extractAndReflectKnownEnapiCommand.
        /// </summary>
        private void txtCustomControlRequestCommand_TextChanged(object sender, EventArgs e)
        {
            extractAndReflectKnownEnapiCommand((TextBox)sender, lblCustomControlRequestIdentifiedCommand);
        }

        private void txtCustomControlResultSentCommand_TextChanged(object sender, EventArgs e)
        {
            extractAndReflectKnownEnapiCommand((TextBox)sender, lblCustomControlRequestResultIdentifiedRequest);
        }

        private void txtCustomControlResultReceivedCommand_TextChanged(object sender, EventArgs e)
        {
            extractAndReflectKnownEnapiCommand((TextBox)sender, lblCustomControlRequestResultIdentifiedResponse);
        }

        /// <summary>
        /// Reads the box as hex and names the command. Example: "1A" becomes 26, and if
        /// EnapiQueryCommand has a member with that value, the label shows its name in green. A
        /// valid hex number with no matching member shows "Unknown" in red. Text that fails to
        /// parse, including an empty box, blanks and hides the label.
        /// </summary>
        private void extractAndReflectKnownEnapiCommand(TextBox textbox, Label label)
        {
            try
            {
                int intVal = Convert.ToInt32(textbox.Text, 16);
                if (EnumHelper.IsValidMember<EnapiQueryCommand>(intVal))
                {
                    label.Text = ((EnapiQueryCommand)intVal).ToString();
                    label.Visible = true;
                    label.ForeColor = Color.Green;
                }
                else
                {
                    label.Text = "Unknown";
                    label.Visible = true;
                    label.ForeColor = Color.Red;
                }
            }
            catch (Exception)
            {
                label.Text = "";
                label.Visible = false;
            }
        }

        /// <summary>
        /// Uses the clicked item's text as a column name in the complete log grid, so each item
        /// must match a column name exactly. The column is shown when the item is in CheckedItems
        /// and hidden otherwise.
        /// </summary>
        private void chkBoxListColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            var list = sender as CheckedListBox;
            if (list != null)
            {
                var selected = list.SelectedItem as string;
                if (!String.IsNullOrEmpty(selected))
                {
                    var isChecked = list.CheckedItems.Contains(selected);
                    this.dataGridCompleteLog.Columns[selected].Visible = isChecked;
                }
            }
        }

        private void dataGridMeters_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Commits the pending checkbox edit at once, so filterData reads the new tick rather than
        /// the value from before the click. Refiltering happens only for the Filtered column, and
        /// only while meter filtering is on.
        /// </summary>
        private void dataGridMeters_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            this.dataGridMeters.CommitEdit(DataGridViewDataErrorContexts.Commit);

            if (this.chkBoxFilterMeterData.Checked && dataGridMeters.Columns[e.ColumnIndex].Name.Equals("Filtered"))
            {
                filterData(sender, e);
            }
        }

        /// <summary>
        /// Owner-draws each repeater tab header. The clock tab is filled red when the connected
        /// repeater's clock is off by 10 seconds or more in either direction: a ClockDiff of -12 s
        /// gives red, while 9.5 s keeps the page colour. The text is shifted right 1 pixel, and up
        /// 2 pixels for the selected tab or down 1 pixel for the others.
        /// </summary>
        private void tabControlConfigRepeater_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage tabPage = tabControlConfigRepeater.TabPages[e.Index];
            Color color = tabPage.BackColor;

            if (tabPage == this.tabConfigRepeaterClock && CurrentRepeater != null)
            {
                if (Math.Abs(CurrentRepeater.ClockDiff.TotalSeconds) >= 10)
                {
                    color = Color.Red;
                }
            }

            e.Graphics.FillRectangle(new SolidBrush(color), e.Bounds);
            Rectangle textBounds = e.Bounds;
            int dy = (e.State == DrawItemState.Selected) ? -2 : 1;
            textBounds.Offset(1, dy);
            TextRenderer.DrawText(e.Graphics, tabPage.Text, e.Font, textBounds, tabPage.ForeColor);
        }

        /// <summary>
        /// Keeps the delete button in step with row selection, committing the checkbox edit first
        /// so GetAllSelectedManualMeterIdentifiers sees it. Reacts only to the Selected column
        /// while automatic meter installation is off, and enables delete when at least one
        /// identifier is returned.
        /// </summary>
        private void dataGridConfigRepeaterManualMeters_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            this.dataGridConfigRepeaterManualMeters.CommitEdit(DataGridViewDataErrorContexts.Commit);

            if (!this.checkConfigRepeaterAutomaticMeterInstallation.Checked && dataGridConfigRepeaterManualMeters.Columns[e.ColumnIndex].Name.Equals("Selected"))
            {
                var selectedIds = GetAllSelectedManualMeterIdentifiers();
                if (selectedIds != null && selectedIds.Length > 0)
                {
                    this.btnConfigRepeaterManualMetersDeleteSelected.Enabled = true;
                }
                else
                {
                    this.btnConfigRepeaterManualMetersDeleteSelected.Enabled = false;
                }
            }
        }
    }
}
