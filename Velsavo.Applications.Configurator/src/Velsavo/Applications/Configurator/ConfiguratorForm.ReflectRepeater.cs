/*
 * Fills the repeater configuration tabs from a RepeaterModel that has just been read.
 * ReflectRepeaterObjectOnUx first stores the model in CurrentRepeater, then handles one feature
 * after another, in a fixed order. For most features a Support flag on the model picks the branch.
 * Either the edit controls are shown, filled and given the model's matching Updated flag through
 * SetControlChanged, or they are hidden and a "not supported" label takes their place. Most combo
 * lists are bound only while their DataSource is still null, so the first repeater read on this
 * form fixes their items for later reads. Some controls are written by more than one section, so
 * the order of the sections decides the final state. The method ends by handing the listen and
 * pause seconds to updateConfigRepeaterBattery.
 */
namespace Velsavo.Applications.Configurator
{
    using Velsavo.Applications.Configurator.Models;
    using Velsavo.Applications.Configurator.Resources;
    using Velsavo.Dongle;
    using Velsavo.Enapi.Models;
    using Velsavo.Helpers;
    using Velsavo.Mbus.Models;
    using Velsavo.Mqtt;
    using log4net;
    using log4net.Appender;
    using log4net.Layout;
    using log4net.Repository.Hierarchy;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO.Ports;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Copies every readable setting of the given repeater into the form's controls. Most
        /// sections follow one pattern: show the controls and write the model value, then call
        /// SetControlChanged with the model's Updated flag for that value. The changed mark
        /// therefore follows the model's own per-setting flags and not the act of filling the
        /// control. When a section's Support flag is clear, its controls are hidden but not
        /// cleared, so a hidden text box still holds the text from an earlier read.
        /// </summary>
        private void ReflectRepeaterObjectOnUx(RepeaterModel repeater)
        {
            Logger.Debug("Reflecting repeater data on Ux");

            // Save repeater model for additional GUI updates and methods
            CurrentRepeater = repeater;

            // Version
            EnapiVersion repeaterVersion = CurrentRepeater.Version;

            // The label is the localized Version caption, a colon and a space, then whatever
            // repeaterVersion's own string form produces.
            lblConfigRepeaterVersion.Text = $"{Configurator.Version}: {repeaterVersion}";

            // Hide modem communication setup tab for Velsavo Bridges
            if (repeater.IsMiotyBridge())
            {
                // The page is removed from the tab control, not hidden. Nothing in this method
                // adds it or the three suppression-timer sub tabs below back, so they stay gone
                // for later reads on the same form even if the next repeater is not a bridge.
                tabControlConfigRepeater.TabPages.Remove(tabConfigRepeaterModemComm);
            }

            // HIDE suppression timer sub tabs for Velsavo Bridges
            if (repeater.IsMiotyBridge())
            {
                // Suppression timer indexes
                tabControlConfigRepeaterSuppressionTimers.TabPages.Remove(tabConfigRepeaterSuppressionTimerIndexes);
                // Suppression timer device types
                tabControlConfigRepeaterSuppressionTimers.TabPages.Remove(tabConfigRepeaterSuppressionTimerDeviceTypes);
                // Suppression timer custom meters
                tabControlConfigRepeaterSuppressionTimers.TabPages.Remove(tabConfigRepeaterSuppressionTimerCustomMeters);
            }

            // Mbus
            if (repeater.SupportMbusModeRead)
            {
                // Input
                comboConfigRepeaterMbusInput.DataSource = Enum.GetValues(typeof(EnapiMbusModeInputType));
                // Enum.GetValues of the same enum type is both the DataSource set above and the
                // array searched here, so the index of InputMode in that array is the row to
                // select. A value that is not a defined member gives IndexOf -1, and SelectedIndex
                // -1 leaves the combo without a selection.
                comboConfigRepeaterMbusInput.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.MbusMode.InputMode.GetType()), repeater.MbusMode.InputMode);
                // The changed mark comes from the model's UpdatedMbusModeInput flag. Every
                // SetControlChanged call in this method pairs a control with the Updated flag of
                // the value it shows, so filling a control from the device does not on its own
                // mark it.
                SetControlChanged(comboConfigRepeaterMbusInput, repeater.UpdatedMbusModeInput);

                // Output
                comboConfigRepeaterMbusOutput.DataSource = Enum.GetValues(typeof(EnapiMbusModeOutputType));
                // Same index lookup as for the input combo, this time against the output enum that
                // was just bound as the DataSource.
                comboConfigRepeaterMbusOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.MbusMode.OutputMode.GetType()), repeater.MbusMode.OutputMode);
                SetControlChanged(comboConfigRepeaterMbusOutput, repeater.UpdatedMbusModeOutput);

                // Output format
                comboConfigRepeaterMbusFrameFormatOutput.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiMbusFrameOutputFormat));
                // The combo shows the Description property of each item built by the EnumHelper
                // data source and returns its Value property as SelectedValue.
                comboConfigRepeaterMbusFrameFormatOutput.DisplayMember = "Description";
                comboConfigRepeaterMbusFrameFormatOutput.ValueMember = "Value";
                // The row index is taken from the enum's GetValues order, not from the description
                // list itself. It lands on the matching row only when that list is built in the
                // same order as GetValues.
                comboConfigRepeaterMbusFrameFormatOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.MbusMode.OutputModeFormat.GetType()), repeater.MbusMode.OutputModeFormat);
                SetControlChanged(comboConfigRepeaterMbusFrameFormatOutput, repeater.UpdatedMbusFrameFormatOutput);

                // Enable / disable
                comboConfigRepeaterMbusInput.Enabled = repeater.SupportMbusModeWrite;
                // Write support decides whether the three M-Bus combos can be edited. The bridge
                // and non-bridge branches just below may change the input combo's Enabled state
                // again.
                comboConfigRepeaterMbusOutput.Enabled = repeater.SupportMbusModeWrite;
                comboConfigRepeaterMbusFrameFormatOutput.Enabled = repeater.SupportMbusModeWrite;

                // Visibility
                comboConfigRepeaterMbusInput.Visible = true;
                comboConfigRepeaterMbusOutput.Visible = true;
                comboConfigRepeaterMbusFrameFormatOutput.Visible = true;

                // For bridges the advanced checkbox is hidden, and the input combo is enabled even
                // when SupportMbusModeWrite is false. This overrides the assignment made a few
                // lines earlier.
                if (repeater.IsAnyBridge())
                {
                    checkConfigRepeaterMbusInputModeAdvanced.Visible = false;
                    // Input always set to RepeaterListen
                    comboConfigRepeaterMbusInput.Enabled = true;
                }
                else
                {
                    // This disables the global suppression unit combo for non-bridges. The global
                    // suppression section further down assigns Enabled again whenever
                    // SupportGlobalSuppressionTimer is set, so this value only stands for
                    // repeaters without that support.
                    comboConfigRepeaterGlobalSuppressionTimerUnit.Enabled = false;

                    checkConfigRepeaterMbusInputModeAdvanced.Visible = true;

                    // The advanced checkbox mirrors whether the read input mode is ClientCommand.
                    // Only then is the input combo editable; any other input mode locks it,
                    // whatever SupportMbusModeWrite allowed above.
                    if (repeater.MbusMode.InputMode == EnapiMbusModeInputType.ClientCommand)
                    {
                        checkConfigRepeaterMbusInputModeAdvanced.Checked = true;
                        comboConfigRepeaterMbusInput.Enabled = true;
                    }
                    else
                    {
                        // Disable comboConfigRepeaterMbusInput and uncheck checkConfigRepeaterMbusInputModeAdvanced if
                        // ClientCommand ("Remote Control") isn't enabled
                        checkConfigRepeaterMbusInputModeAdvanced.Checked = false;
                        comboConfigRepeaterMbusInput.Enabled = false;
                    }
                }
            }

            // Listen timer settings
            if (repeater.SupportListenTimerSettings)
            {
                // With support, the not-supported labels are hidden and the two numeric boxes and
                // their legends are shown. Min interval and max value are written with their
                // default ToString form.
                lblConfigRepeaterListenTimerSettingsMinIntervalNotSupported.Visible = false;
                lblConfigRepeaterListenTimerSettingsMaxValueNotSupported.Visible = false;
                txtConfigRepeaterListenTimerSettingsMinInterval.Visible = true;
                txtConfigRepeaterListenTimerSettingsMaxValue.Visible = true;
                lblConfigRepeaterListenTimerSettingsMinIntervalLegend.Visible = true;
                lblConfigRepeaterListenTimerSettingsMaxValueLegend.Visible = true;
                txtConfigRepeaterListenTimerSettingsMinInterval.Text = repeater.ListenTimerSettings.MinInterval.ToString();
                txtConfigRepeaterListenTimerSettingsMaxValue.Text = repeater.ListenTimerSettings.MaxValue.ToString();
                // Both text boxes get the same UpdatedListenTimerSettings flag, so they are marked
                // or unmarked together.
                SetControlChanged(txtConfigRepeaterListenTimerSettingsMinInterval, repeater.UpdatedListenTimerSettings);
                SetControlChanged(txtConfigRepeaterListenTimerSettingsMaxValue, repeater.UpdatedListenTimerSettings);
            }
            else
            {
                // Without support only the not-supported labels show. The two text boxes are
                // hidden but keep any text left by an earlier read.
                lblConfigRepeaterListenTimerSettingsMinIntervalNotSupported.Visible = true;
                lblConfigRepeaterListenTimerSettingsMaxValueNotSupported.Visible = true;
                txtConfigRepeaterListenTimerSettingsMinInterval.Visible = false;
                txtConfigRepeaterListenTimerSettingsMaxValue.Visible = false;
                lblConfigRepeaterListenTimerSettingsMinIntervalLegend.Visible = false;
                lblConfigRepeaterListenTimerSettingsMaxValueLegend.Visible = false;
            }

            // Global suppression timer
            if (repeater.SupportGlobalSuppressionTimer)
            {
                // Unit
                comboConfigRepeaterGlobalSuppressionTimerUnit.DataSource = Enum.GetValues(typeof(EnapiGlobalSuppressionTimerUnit));
                // Same GetValues index lookup as the M-Bus combos; a unit that is not a defined
                // member leaves the unit combo with no selection.
                comboConfigRepeaterGlobalSuppressionTimerUnit.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.GlobalSuppressionTimer.Unit.GetType()), repeater.GlobalSuppressionTimer.Unit);
                SetControlChanged(comboConfigRepeaterGlobalSuppressionTimerUnit, repeater.UpdatedGlobalSuppressionTimer);

                // Bridge
                if (repeater.IsAnyBridge() || repeater.IsMiotyBridge())
                {
                    // Enable unit control
                    comboConfigRepeaterGlobalSuppressionTimerUnit.Enabled = true;

                    // Hide default dropdown GlobalSuppressionTimer
                    comboConfigRepeaterGlobalSuppressionTimer.Visible = false;

                    // Show input field textBoxConfigRepeaterGlobalSuppressionTimer
                    txtConfigRepeaterGlobalSuppressionTimer.Visible = true;
                    // Bridges get a free-entry text box for the raw timer value instead of the
                    // preset dropdown, and the unit combo is editable there.
                    txtConfigRepeaterGlobalSuppressionTimer.Text = repeater.GlobalSuppressionTimer.Value.ToString();
                    SetControlChanged(txtConfigRepeaterGlobalSuppressionTimer, repeater.UpdatedGlobalSuppressionTimer);
                }
                else
                {
                    // Global suppression timer
                    comboConfigRepeaterGlobalSuppressionTimer.Visible = true;
                    // Only one of the two value controls is visible at a time. The bridge text box
                    // is hidden here, and its text is left as it was.
                    txtConfigRepeaterGlobalSuppressionTimer.Visible = false;
                    // Unable to use custom unit for repeaters.
                    comboConfigRepeaterGlobalSuppressionTimerUnit.Enabled = false;
                    // For repeaters the stored value is used directly as a row position in the
                    // preset dropdown: a value of 2 selects the third item. The value must be a
                    // valid position among the items that dropdown already holds, because this
                    // method never binds its DataSource. Convert.ToInt32 throws if the value
                    // exceeds the int range.
                    comboConfigRepeaterGlobalSuppressionTimer.SelectedIndex = Convert.ToInt32(repeater.GlobalSuppressionTimer.Value);
                    SetControlChanged(comboConfigRepeaterGlobalSuppressionTimer, repeater.UpdatedGlobalSuppressionTimer);
                }
            }

            // Internal suppression timer
            if (repeater.SupportInternalSuppressionTimer)
            {
                lblConfigRepeaterInternalSuppressionTimerNotSupported.Visible = false;
                checkConfigRepeaterInternalSuppressionTimer.Visible = true;
                // The checkbox is ticked only for EnapiInternalSuppressionTimer.Enabled; any other
                // enum value shows as unticked.
                checkConfigRepeaterInternalSuppressionTimer.Checked = repeater.InternalSuppressionTimer == EnapiInternalSuppressionTimer.Enabled;
                SetControlChanged(checkConfigRepeaterInternalSuppressionTimer, repeater.UpdatedInternalSuppressionTimer);
            }
            else
            {
                lblConfigRepeaterInternalSuppressionTimerNotSupported.Visible = true;
                checkConfigRepeaterInternalSuppressionTimer.Visible = false;
            }

            // Suppression Timer Indexes
            if (repeater.SupportSuppressionTimerIndexes)
            {
                // The loop runs over the model's index array, so
                // TxtConfigRepeaterSuppressionTimerIndexValues must hold at least that many text
                // boxes. Text boxes past the model's length are not touched and keep their earlier
                // state.
                for (int i = 0; i < repeater.SuppressionTimerIndexes.Length; i++)
                {
                    TextBox suppressionTimerTextBox = TxtConfigRepeaterSuppressionTimerIndexValues[i];
                    // Each entry's SuppressionTimerMinutes is shown as a whole number of minutes
                    // in the matching text box.
                    uint suppressionTimerValue = (repeater.SuppressionTimerIndexes[i].SuppressionTimerMinutes);

                    suppressionTimerTextBox.Visible = true;
                    suppressionTimerTextBox.Text = suppressionTimerValue.ToString() ?? string.Empty;

                    // The loop position doubles as the timer index. Positions equal to Custom1,
                    // Custom2 or Custom3 are editable and get their own Updated flag. Every other
                    // position is shown read-only and gets no SetControlChanged call, so any
                    // changed mark it had stays as it was.
                    switch (i)
                    {
                        // custom options are editable
                        case (int)EnapiCustomMeterSuppressionTimerIndex.Custom1:
                        case (int)EnapiCustomMeterSuppressionTimerIndex.Custom2:
                        case (int)EnapiCustomMeterSuppressionTimerIndex.Custom3:
                            suppressionTimerTextBox.Enabled = true;
                            SetControlChanged(suppressionTimerTextBox, repeater.UpdatedSuppressionTimerIndexes[i]);
                            break;

                        // predefined options are locked to the default suppression times
                        default:
                            suppressionTimerTextBox.Enabled = false;
                            break;
                    }
                }
            }
            else
            {
                // Without support every index text box is hidden. The count here comes from the
                // form's array, not the model's.
                for (int i = 0; i < TxtConfigRepeaterSuppressionTimerIndexValues.Length; i++)
                {
                    TxtConfigRepeaterSuppressionTimerIndexValues[i].Visible = false;
                }
            }

            // Suppression Timer Device Types
            if (repeater.SupportDeviceTypeSuppressionTimers)
            {
                // The device-type list is bound only while DataSource is still null, so later
                // reads reuse the same list and binding instead of rebuilding it.
                if (comboConfigRepeaterlSuppressionTimerAddDeviceType.DataSource == null)
                {
                    comboConfigRepeaterlSuppressionTimerAddDeviceType.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(MbusDeviceType));
                    comboConfigRepeaterlSuppressionTimerAddDeviceType.DisplayMember = "Description";
                    comboConfigRepeaterlSuppressionTimerAddDeviceType.ValueMember = "Value";
                }

                if (comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex.DataSource == null)
                {
                    // Each key is the timer index as a byte, and each text reads "<index> -
                    // <option label>". The three custom indexes come first, then four predefined
                    // ones. Dictionary.Add throws on a repeated key, so the seven computed keys
                    // must all differ.
                    var ssTimerIndexDataSource = new Dictionary<byte, string>();
                    ssTimerIndexDataSource.Add((byte)EnapiCustomMeterSuppressionTimerIndex.Custom1, $"{(byte)EnapiCustomMeterSuppressionTimerIndex.Custom1} - {Configurator.CustomOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiCustomMeterSuppressionTimerIndex.Custom2, $"{(byte)EnapiCustomMeterSuppressionTimerIndex.Custom2} - {Configurator.CustomOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiCustomMeterSuppressionTimerIndex.Custom3, $"{(byte)EnapiCustomMeterSuppressionTimerIndex.Custom3} - {Configurator.CustomOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiDefaultSuppressionTimerIndex.OneMinuteApart, $"{(byte)EnapiDefaultSuppressionTimerIndex.OneMinuteApart} - {Configurator.PredefinedOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiDefaultSuppressionTimerIndex.SevenMinutesApart, $"{(byte)EnapiDefaultSuppressionTimerIndex.SevenMinutesApart} - {Configurator.PredefinedOption}");
                    // This key is computed as OneMinuteApart plus 2 instead of coming from a named
                    // member. Its text shows the same computed number.
                    ssTimerIndexDataSource.Add((byte)EnapiDefaultSuppressionTimerIndex.OneMinuteApart + 2, $"{(byte)EnapiDefaultSuppressionTimerIndex.OneMinuteApart + 2} - {Configurator.PredefinedOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiDefaultSuppressionTimerIndex.BluetoothCommunication, $"{(byte)EnapiDefaultSuppressionTimerIndex.BluetoothCommunication} - {Configurator.PredefinedOption}");

                    // Wrapping the dictionary in a BindingSource makes each combo item a
                    // KeyValuePair<byte, string>. Value is the displayed text and Key is what
                    // SelectedValue returns.
                    comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex.DataSource = new BindingSource(ssTimerIndexDataSource, null);
                    comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex.DisplayMember = "Value";
                    comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex.ValueMember = "Key";
                }
            }

            // Custom Meter Suppression Times
            if (repeater.SupportCustomMeterSuppressionTimers)
            {
                // The custom-meter tab binds its own device-type list, once, the same way as the
                // device-type tab above.
                if (comboConfigRepeaterCustomMeterSuppressionTimerDeviceType.DataSource == null)
                {
                    comboConfigRepeaterCustomMeterSuppressionTimerDeviceType.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(MbusDeviceType));
                    comboConfigRepeaterCustomMeterSuppressionTimerDeviceType.DisplayMember = "Description";
                    comboConfigRepeaterCustomMeterSuppressionTimerDeviceType.ValueMember = "Value";
                }

                // AnyDeviceType by default
                comboConfigRepeaterCustomMeterSuppressionTimerDeviceType.SelectedValue = MbusDeviceType.AnyDevice;

                // This combo gets a separate dictionary and BindingSource even though its entries
                // match the device-type tab's list. Two combos bound to one BindingSource would
                // share a current position and move their selections together.
                if (comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex.DataSource == null)
                {
                    // add selectable list of available index numbers
                    var ssTimerIndexDataSource = new Dictionary<byte, string>();
                    ssTimerIndexDataSource.Add((byte)EnapiCustomMeterSuppressionTimerIndex.Custom1, $"{(byte)EnapiCustomMeterSuppressionTimerIndex.Custom1} - {Configurator.CustomOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiCustomMeterSuppressionTimerIndex.Custom2, $"{(byte)EnapiCustomMeterSuppressionTimerIndex.Custom2} - {Configurator.CustomOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiCustomMeterSuppressionTimerIndex.Custom3, $"{(byte)EnapiCustomMeterSuppressionTimerIndex.Custom3} - {Configurator.CustomOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiDefaultSuppressionTimerIndex.OneMinuteApart, $"{(byte)EnapiDefaultSuppressionTimerIndex.OneMinuteApart} - {Configurator.PredefinedOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiDefaultSuppressionTimerIndex.SevenMinutesApart, $"{(byte)EnapiDefaultSuppressionTimerIndex.SevenMinutesApart} - {Configurator.PredefinedOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiDefaultSuppressionTimerIndex.OneMinuteApart + 2, $"{(byte)EnapiDefaultSuppressionTimerIndex.OneMinuteApart + 2} - {Configurator.PredefinedOption}");
                    ssTimerIndexDataSource.Add((byte)EnapiDefaultSuppressionTimerIndex.BluetoothCommunication, $"{(byte)EnapiDefaultSuppressionTimerIndex.BluetoothCommunication} - {Configurator.PredefinedOption}");

                    comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex.DataSource = new BindingSource(ssTimerIndexDataSource, null);
                    comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex.DisplayMember = "Value";
                    comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex.ValueMember = "Key";
                }
            }

            // Certificates
            if (repeater.SupportCertificates)
            {
                // The certificate type list is bound once. The type selection is then reset to
                // RootCA on every read.
                if (comboConfigRepeaterBridgeCertificatesAddCertificateType.DataSource == null)
                {
                    comboConfigRepeaterBridgeCertificatesAddCertificateType.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiCertificateType));
                    comboConfigRepeaterBridgeCertificatesAddCertificateType.DisplayMember = "Description";
                    comboConfigRepeaterBridgeCertificatesAddCertificateType.ValueMember = "Value";
                }
                // RootCA by default
                comboConfigRepeaterBridgeCertificatesAddCertificateType.SelectedValue = EnapiCertificateType.RootCA;

                // Applied and file-header timestamps for the root, client and client key
                // certificates are shown in their default ToString form.
                txtConfigRepeaterBridgeCertificatesRootCertificateApplied.Text = repeater.CertificateTimestamps.RootCertificateAppliedTimestamp.ToString() ?? string.Empty;
                txtConfigRepeaterBridgeCertificatesRootCertificateTimestamp.Text = repeater.CertificateTimestamps.RootCertificateFileHeaderTimestamp.ToString() ?? string.Empty;

                txtConfigRepeaterBridgeCertificatesClientCertificateApplied.Text = repeater.CertificateTimestamps.ClientCertificateAppliedTimestamp.ToString() ?? string.Empty;
                txtConfigRepeaterBridgeCertificatesClientCertificateTimestamp.Text = repeater.CertificateTimestamps.ClientCertificateFileHeaderTimestamp.ToString() ?? string.Empty;

                txtConfigRepeaterBridgeCertificatesClientKeyCertificateApplied.Text = repeater.CertificateTimestamps.ClientKeyCertificateAppliedTimestamp.ToString() ?? string.Empty;
                txtConfigRepeaterBridgeCertificatesClientKeyCertificateTimestamp.Text = repeater.CertificateTimestamps.ClientKeyCertificateFileHeaderTimestamp.ToString() ?? string.Empty;

                // Hide all labels
                lblConfigRepeaterBridgeCertificatesPendingRootCertificate.Visible = false;
                // The pending markers are cleared on every read, so a pending state shown before
                // this read does not carry over onto the newly read certificate data.
                lblConfigRepeaterBridgeCertificatesPendingClientCertificate.Visible = false;
                lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate.Visible = false;
            }

            // Start time weekdays
            if (repeater.SupportStartTimeWeekdays)
            {
                lblConfigRepeaterStartTimeWeekday.Visible = true;
                // The day counter is used both as the checkbox position and, cast to DayOfWeek, as
                // the day it stands for. Position 0 is Sunday and position 6 is Saturday, so
                // CheckConfigRepeaterStartTimeWeekdays must hold seven boxes in that order.
                for (int day = 0; day < 7; day++)
                {
                    CheckBox cb = CheckConfigRepeaterStartTimeWeekdays[day];
                    cb.Visible = true;

                    // When DaysOfWeek is null every day box is ticked. Otherwise a box is ticked
                    // only if its day appears in the list.
                    bool weekdayHasReadout = true;
                    if (repeater.StartTime.DaysOfWeek != null)
                    {
                        weekdayHasReadout = repeater.StartTime.DaysOfWeek.Contains((DayOfWeek)day);
                    }

                    cb.Checked = weekdayHasReadout;
                    // All seven boxes share UpdatedStartTime, the same flag used for the start
                    // time picker and the period combo.
                    SetControlChanged(cb, repeater.UpdatedStartTime);
                }
            }
            else
            {
                lblConfigRepeaterStartTimeWeekday.Visible = false;
                foreach (CheckBox cb in CheckConfigRepeaterStartTimeWeekdays)
                {
                    cb.Visible = false;
                }
            }

            // Start time repeat weekly
            if (repeater.SupportStartTimeRepeatWeekly)
            {
                lblConfigRepeaterStartTimeRepeatWeeklyNotSupported.Visible = false;
                // Repeat-weekly choices are keyed by the EnapiRepeatWeeklyType byte value and use
                // localized labels. OnEveryWeek is added first, so it becomes Items[0], the
                // fallback selected below for unknown values.
                if (comboConfigRepeaterStartTimeRepeatWeekly.DataSource == null)
                {
                    var startTimeRepeatWeeklyDataSource = new Dictionary<byte, string>();
                    startTimeRepeatWeeklyDataSource.Add((byte)EnapiRepeatWeeklyType.OnEveryWeek, Configurator.EveryWeekOption);
                    startTimeRepeatWeeklyDataSource.Add((byte)EnapiRepeatWeeklyType.OnEverySecondWeek, Configurator.Every2ndWeekOption);
                    startTimeRepeatWeeklyDataSource.Add((byte)EnapiRepeatWeeklyType.OnEveryThirdWeek, Configurator.Every3rdWeekOption);
                    startTimeRepeatWeeklyDataSource.Add((byte)EnapiRepeatWeeklyType.OnEveryFourthWeek, Configurator.Every4thWeekOption);
                    startTimeRepeatWeeklyDataSource.Add((byte)EnapiRepeatWeeklyType.OnCertainDates, Configurator.OnCertainDatesOption);

                    comboConfigRepeaterStartTimeRepeatWeekly.DataSource = new BindingSource(startTimeRepeatWeeklyDataSource, null);
                    comboConfigRepeaterStartTimeRepeatWeekly.DisplayMember = "Value";
                    comboConfigRepeaterStartTimeRepeatWeekly.ValueMember = "Key";
                }

                // Show repeat weekly combobox
                comboConfigRepeaterStartTimeRepeatWeekly.Visible = true;

                // Show repeat weekly label
                lblConfigRepeaterStartTimeRepeatWeeklyDays.Visible = true;

                // Checkbox position i stands for bit i of RepeatWeeklyDays.
                for (int i = 0; i < CheckConfigRepeaterStartTimeRepeatWeeklyDays.Length; i++)
                {
                    CheckBox cb = CheckConfigRepeaterStartTimeRepeatWeeklyDays[i];
                    cb.Visible = true;

                    // Example: RepeatWeeklyDays = 5 (binary 101) ticks boxes 0 and 2 and leaves
                    // box 1 clear. When RepeatWeeklyDays is null, value is null, the lifted &
                    // gives null, and null != 0 is true, so every box is ticked.
                    var value = repeater.StartTime.RepeatWeeklyDays == null ? null : (long?)repeater.StartTime.RepeatWeeklyDays.GetValueOrDefault();
                    // The shift is done on long, so positions 0 to 63 map to distinct bits.
                    var numberatedDay = (long)1 << i;
                    var numberatedDayMask = value & numberatedDay;

                    // Check if weekday is set in bitwise mask
                    cb.Checked = numberatedDayMask != 0;

                    SetControlChanged(cb, repeater.UpdatedStartTime);
                }

                // Set value in combobox
                if (repeater.StartTime.RepeatWeekly != null && (
                    repeater.StartTime.RepeatWeekly == (byte)EnapiRepeatWeeklyType.OnEveryWeek ||
                    repeater.StartTime.RepeatWeekly == (byte)EnapiRepeatWeeklyType.OnEverySecondWeek ||
                    repeater.StartTime.RepeatWeekly == (byte)EnapiRepeatWeeklyType.OnEveryThirdWeek ||
                    repeater.StartTime.RepeatWeekly == (byte)EnapiRepeatWeeklyType.OnEveryFourthWeek ||
                    repeater.StartTime.RepeatWeekly == (byte)EnapiRepeatWeeklyType.OnCertainDates))
                {
                    // Only the five known repeat types are selected by value. SelectedValue is
                    // compared with the byte Key of the bound pairs.
                    comboConfigRepeaterStartTimeRepeatWeekly.SelectedValue = repeater.StartTime.RepeatWeekly;
                    SetControlChanged(comboConfigRepeaterStartTimeRepeatWeekly, repeater.UpdatedStartTime);
                }
                else
                {
                    // Select Every Week option by default
                    comboConfigRepeaterStartTimeRepeatWeekly.SelectedItem = comboConfigRepeaterStartTimeRepeatWeekly.Items[0];
                    // A value that is present but unknown falls back to Every Week on screen and
                    // is marked changed, because the shown value then differs from the device's. A
                    // null value falls back to the same item without any SetControlChanged call,
                    // so the combo's earlier mark stays.
                    if (repeater.StartTime.RepeatWeekly != null)
                    {
                        // The setting has been updated, need to resend - Even if the value is undefined
                        SetControlChanged(comboConfigRepeaterStartTimeRepeatWeekly, true);
                    }
                }
            }
            else
            {
                lblConfigRepeaterStartTimeRepeatWeeklyNotSupported.Visible = true;
                comboConfigRepeaterStartTimeRepeatWeekly.Visible = false;
                lblConfigRepeaterStartTimeRepeatWeeklyDays.Visible = false;

                foreach (CheckBox cb in CheckConfigRepeaterStartTimeRepeatWeeklyDays)
                {
                    cb.Visible = false;
                }
            }

            // Start time
            if (repeater.SupportStartTime)
            {
                datePickerConfigRepeaterStartTime.Visible = true;

                // Period keys are in seconds, for example 24h = 60*60*24 = 86400 and 30m = 30*60 =
                // 1800. The Listen/Pause section below matches these keys against listen time plus
                // pause time.
                if (comboConfigureRepeaterStartTimePeriod.DataSource == null)
                {
                    var listenTimeDataSource = new Dictionary<uint, string>();
                    listenTimeDataSource.Add(60 * 60 * 24, "24h");
                    listenTimeDataSource.Add(60 * 60 * 12, "12h");
                    listenTimeDataSource.Add(60 * 60 * 8, "8h");
                    listenTimeDataSource.Add(60 * 60 * 6, "6h");
                    listenTimeDataSource.Add(60 * 60 * 4, "4h");
                    listenTimeDataSource.Add(60 * 60 * 3, "3h");
                    listenTimeDataSource.Add(60 * 60 * 2, "2h");
                    listenTimeDataSource.Add(60 * 60 * 1, "1h");
                    listenTimeDataSource.Add(30 * 60 * 1, "30m");
                    listenTimeDataSource.Add(15 * 60 * 1, "15m");
                    listenTimeDataSource.Add(10 * 60 * 1, "10m");

                    // The "Always On" entry, key 60, is added only if the repeater being read when
                    // the list is first built supports it. The list is not rebuilt, so later
                    // repeaters see whatever that first read decided.
                    if (repeater.SupportStartTimeAlwaysOn)
                    {
                        listenTimeDataSource.Add(60, "Always On");
                    }

                    // Key 0 marks Custom, the entry chosen below when listen plus pause matches no
                    // preset.
                    listenTimeDataSource.Add(0, "Custom");

                    comboConfigureRepeaterStartTimePeriod.DataSource = new BindingSource(listenTimeDataSource, null);
                    comboConfigureRepeaterStartTimePeriod.DisplayMember = "Value";
                    comboConfigureRepeaterStartTimePeriod.ValueMember = "Key";
                }

                comboConfigureRepeaterStartTimePeriod.Visible = true;

                // The start time value itself is applied through updateStartTimeValues. The
                // changed marks for the picker and the period combo are set after that call.
                updateStartTimeValues(repeater.StartTime.StartTime);

                SetControlChanged(datePickerConfigRepeaterStartTime, repeater.UpdatedStartTime);
                SetControlChanged(comboConfigureRepeaterStartTimePeriod, repeater.UpdatedStartTime);
            }
            else
            {
                // Configure Repeaters formerly known as E2 and E3 do not support a Start Time (Calendar synchronization)
                txtConfigRepeaterCurrentTime.Visible = false;
                // The current-time text box hidden here is shown again by the Clock section
                // further down when SupportGetClock is set.
                datePickerConfigRepeaterStartTime.Visible = false;
                comboConfigureRepeaterStartTimePeriod.Visible = false;
            }

            // Listen/Pause Timers
            if (repeater.SupportListenPauseTimer)
            {
                // Determine start time pause time combobox value
                uint start_time_pause_time = repeater.ListenTimerInSeconds + repeater.PauseTimerInSeconds;

                // The search through the period combo fills three candidates: an exact preset
                // match, the Always On entry (key 60) and the Custom entry (key 0). Keys 0 and 60
                // are never compared with the sum, so they only serve as fallbacks.
                KeyValuePair<uint, string>? matchedPair = null;
                KeyValuePair<uint, string>? alwaysOnPair = null;
                KeyValuePair<uint, string>? customPair = null;
                // The items are the KeyValuePair<uint, string> entries bound in the Start time
                // section, which the foreach cast relies on. When the combo has no items, all
                // three candidates stay null and SelectedItem ends up null.
                foreach (KeyValuePair<uint, string> item in comboConfigureRepeaterStartTimePeriod.Items)
                {
                    switch (item.Key)
                    {
                        case 0:
                            customPair = item;
                            break;
                        case 60:
                            alwaysOnPair = item;
                            break;
                        default:
                            if (item.Key == start_time_pause_time)
                            {
                                matchedPair = item;
                            }
                            break;
                    }
                    // The loop stops at the first exact match. Custom and Always On are the last
                    // entries in the list, so they are only collected when no preset matched.
                    if (matchedPair != null)
                    {
                        break;
                    }
                }

                // Worked cases: listen 3600 plus pause 82800 gives 86400 and selects 24h. A sum of
                // 60 selects Always On, or null if that entry was never added. A sum of 5400
                // matches no preset and selects Custom.
                if (matchedPair == null)
                {
                    if (start_time_pause_time == 60)
                    {
                        matchedPair = alwaysOnPair;
                    }
                    else
                    {
                        matchedPair = customPair;
                    }
                }

                comboConfigureRepeaterStartTimePeriod.SelectedItem = matchedPair;
                // The bool | marks the period combo when either the listen or the pause flag is
                // set, and evaluates both flags.
                SetControlChanged(comboConfigureRepeaterStartTimePeriod, repeater.UpdatedListenTimer | repeater.UpdatedPauseTimer);

                // Listen timer minutes
                uint listen_timer_minutes = Convert.ToUInt32(repeater.ListenTimerInSeconds / 60);
                // CurrentRepeater was set to this repeater at the top of the method, so this reads
                // the same model's seconds flag; a null CurrentRepeater counts as minutes. In
                // minutes mode the integer division drops the remainder: 150 seconds shows as 2.
                if (CurrentRepeater?.SupportListenPauseTimersInSeconds ?? false)
                {
                    listen_timer_minutes = Convert.ToUInt32(repeater.ListenTimerInSeconds);
                }

                // Pause timer minutes
                uint pause_timer_minutes = Convert.ToUInt32(repeater.PauseTimerInSeconds / 60);
                if (CurrentRepeater?.SupportListenPauseTimersInSeconds ?? false)
                {
                    pause_timer_minutes = Convert.ToUInt32(repeater.PauseTimerInSeconds);
                }
                txtConfigRepeaterListenTimer.Visible = true;
                txtConfigRepeaterListenTimer.Text = listen_timer_minutes.ToString() ?? string.Empty;
                SetControlChanged(txtConfigRepeaterListenTimer, repeater.UpdatedListenTimer);

                txtConfigRepeaterPauseTimer.Visible = true;
                txtConfigRepeaterPauseTimer.Text = pause_timer_minutes.ToString() ?? string.Empty;
                SetControlChanged(txtConfigRepeaterPauseTimer, repeater.UpdatedPauseTimer);

                // Set label to reflect "_____ minute" or "_____ seconds"
                lblConfigRepeaterListenPauseTimerDescription.Text = Configurator.ListenPauseTimerMinutes;
                // The unit label defaults to minutes and switches to seconds on the same flag that
                // chose raw seconds above, so the label and the numbers in both boxes use the same
                // unit.
                if (repeater.SupportListenPauseTimersInSeconds)
                {
                    lblConfigRepeaterListenPauseTimerDescription.Text = Configurator.ListenPauseTimerSeconds;
                }
                lblConfigRepeaterListenPauseTimerDescription.Visible = true;
            }
            else
            {
                // Hide if not supported
                txtConfigRepeaterListenTimer.Visible = false;
                txtConfigRepeaterPauseTimer.Visible = false;
                lblConfigRepeaterListenPauseTimerDescription.Visible = false;
            }

            // Startup Reed Timer
            if (repeater.SupportStartupReedTimer)
            {
                txtConfigRepeaterStartupReedTimer.Visible = true;
                lblConfigRepeaterStartupReedTimerDescription.Visible = true;

                // The startup reed timer is shown as its plain number and tied to
                // UpdatedStartupReedTimer.
                txtConfigRepeaterStartupReedTimer.Text = repeater.StartupReedTimer.ToString();

                SetControlChanged(txtConfigRepeaterStartupReedTimer, repeater.UpdatedStartupReedTimer);
            }
            else
            {
                txtConfigRepeaterStartupReedTimer.Visible = false;
                lblConfigRepeaterStartupReedTimerDescription.Visible = false;
            }

            // Min RSSI
            if (repeater.SupportMinRSSI)
            {
                // Min RSSI has no hiding branch. Without support the text box keeps its earlier
                // text and visibility.
                txtConfigRepeaterMinRSSI.Text = repeater.MinRSSI.ToString();
                SetControlChanged(txtConfigRepeaterMinRSSI, repeater.UpdatedMinRSSI);
            }

            // Autolock status access groups need to be updated when the repeater is read, so that its display always
            // shows whether the current value equals the default or a custom value. This needs to be done separate from
            // (and in addition, to) "SetControlChanged" so that it doesn't mark anything as changed just by reading the
            // repeater.
            updateAutolockStatusAccessGroups(repeater);
            // Number of the access password to change: access groups 1 to 3.
            if (comboConfigRepeaterNewAccessPasswordNumber.DataSource == null)
                comboConfigRepeaterNewAccessPasswordNumber.DataSource = new byte[] { 1, 2, 3 };

            // Route Related
            if (repeater.SupportMaxHops)
            {
                lblConfigRepeaterMaxHopsNotSupported.Visible = false;
                txtConfigRepeaterMaxHops.Visible = true;
                // MaxHops is shown as a number with its own changed flag; the not-supported label
                // is hidden in the same branch.
                txtConfigRepeaterMaxHops.Text = repeater.MaxHops.ToString();
                SetControlChanged(txtConfigRepeaterMaxHops, repeater.UpdatedMaxHops);
            }
            else
            {
                lblConfigRepeaterMaxHopsNotSupported.Visible = true;
                txtConfigRepeaterMaxHops.Visible = false;
            }

            if (repeater.SupportNextHopRepeaterId)
            {
                lblConfigRepeaterNextHopRepeaterIdNotSupported.Visible = false;
                txtConfigRepeaterNextHopRepeaterId.Visible = true;

                // return empty string if default address
                if (repeater.NextHopRepeaterId?.ToUpper().ToString() == "FFFFFFFF")
                {
                    // The all-F address is compared after ToUpper, so "ffffffff" also shows as an
                    // empty box. A null id skips the comparison and is written as it stands in the
                    // else branch.
                    txtConfigRepeaterNextHopRepeaterId.Text = string.Empty;
                }
                else
                {
                    txtConfigRepeaterNextHopRepeaterId.Text = repeater.NextHopRepeaterId;
                }
                SetControlChanged(txtConfigRepeaterNextHopRepeaterId, repeater.UpdatedNextHopRepeaterId);
            }
            else
            {
                lblConfigRepeaterNextHopRepeaterIdNotSupported.Visible = true;
                txtConfigRepeaterNextHopRepeaterId.Visible = false;
            }

            if (repeater.SupportAcceptedRepeaterIds)
            {
                // The loop runs over the form's text boxes and reads AcceptedRepeaterIds[i] and
                // UpdatedAcceptedRepeaterIds[i] at each position. Both model arrays and the label
                // array must therefore be at least as long as the text box array.
                for (int i = 0; i < TxtConfigRepeaterAcceptedRepeaterIds.Length; i++)
                {
                    LblConfigRepeaterAcceptedRepeaterIdsNotSupported[i].Visible = false;
                    TextBox currentRepeaterIdTextBox = TxtConfigRepeaterAcceptedRepeaterIds[i];
                    currentRepeaterIdTextBox.Visible = true;

                    string repeaterAddress = repeater.AcceptedRepeaterIds[i];

                    // return empty string if default address
                    if (repeaterAddress?.ToUpper().ToString() == "FFFFFFFF")
                    {
                        // Same all-F check as for the next hop id, applied to each accepted
                        // repeater slot.
                        currentRepeaterIdTextBox.Text = string.Empty;
                    }
                    else
                    {
                        currentRepeaterIdTextBox.Text = repeaterAddress;
                    }
                    SetControlChanged(currentRepeaterIdTextBox, repeater.UpdatedAcceptedRepeaterIds[i]);
                }
            }
            else
            {
                for (int i = 0; i < TxtConfigRepeaterAcceptedRepeaterIds.Length; i++)
                {
                    LblConfigRepeaterAcceptedRepeaterIdsNotSupported[i].Visible = true;
                    TxtConfigRepeaterAcceptedRepeaterIds[i].Visible = false;
                }
            }

            if (repeater.SupportSoundIndications)
            {
                lblConfigRepeaterSoundIndicationsNotSupported.Visible = false;
                checkConfigRepeaterSoundIndications.Visible = true;
                // The checkbox is ticked only for EnapiSoundIndications.Enabled.
                checkConfigRepeaterSoundIndications.Checked = (repeater.SoundIndications == EnapiSoundIndications.Enabled);
                SetControlChanged(checkConfigRepeaterSoundIndications, repeater.UpdatedSoundIndications);
            }
            else
            {
                lblConfigRepeaterSoundIndicationsNotSupported.Visible = true;
                checkConfigRepeaterSoundIndications.Visible = false;
            }

            // Append RSSI
            if (repeater.SupportAppendRssi)
            {
                lblConfigRepeaterAppendRssiNotSupported.Visible = false;
                checkConfigRepeaterAppendRssi.Visible = true;
                // AppendRssi is a plain bool, written straight into the checkbox.
                checkConfigRepeaterAppendRssi.Checked = repeater.AppendRssi;
                SetControlChanged(checkConfigRepeaterAppendRssi, repeater.UpdatedAppendRssi);
            }
            else
            {
                lblConfigRepeaterAppendRssiNotSupported.Visible = true;
                checkConfigRepeaterAppendRssi.Visible = false;
            }

            // Monthly Reading
            if (repeater.SupportMonthlyReading)
            {
                lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Visible = false;
                lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Visible = false;

                lblConfigRepeaterMonthlyReadingListenTimerExplanation.Visible = true;
                lblConfigRepeaterMonthlyReadingStartDayPrefix.Visible = true;
                lblConfigRepeaterMonthlyReadingStartDaySuffix.Visible = true;

                if (comboConfigureRepeaterMonthlyReadingStartDay.DataSource == null)
                {
                    // Start day keys are the EnapiMonthlyReadingStartDay byte values, shown as
                    // ordinal text from "1st" to "31st". The list is built once per form.
                    var monthlyReadingStartDataSource = new Dictionary<byte, string>();
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day1, "1st");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day2, "2nd");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day3, "3rd");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day4, "4th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day5, "5th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day6, "6th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day7, "7th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day8, "8th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day9, "9th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day10, "10th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day11, "11th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day12, "12th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day13, "13th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day14, "14th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day15, "15th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day16, "16th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day17, "17th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day18, "18th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day19, "19th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day20, "20th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day21, "21st");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day22, "22nd");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day23, "23rd");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day24, "24th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day25, "25th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day26, "26th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day27, "27th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day28, "28th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day29, "29th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day30, "30th");
                    monthlyReadingStartDataSource.Add((byte)EnapiMonthlyReadingStartDay.Day31, "31st");

                    comboConfigureRepeaterMonthlyReadingStartDay.DataSource = new BindingSource(monthlyReadingStartDataSource, null);
                    comboConfigureRepeaterMonthlyReadingStartDay.DisplayMember = "Value";
                    comboConfigureRepeaterMonthlyReadingStartDay.ValueMember = "Key";
                }

                comboConfigureRepeaterMonthlyReadingStartDay.Visible = true;
                txtConfigRepeaterMonthlyReadingListenTimer.Visible = true;
                datePickerConfigRepeaterMonthlyReadingStartTime.Visible = true;

                // When MonthlyReading is null none of the three controls is filled, but their
                // changed marks are still applied below.
                if (repeater.MonthlyReading != null)
                {
                    // A StartTime of 65535 is handled as monthly reading switched off. The picker
                    // shows today's date unticked, and the start day and listen timer are
                    // disabled. Their selection and text keep whatever an earlier read left.
                    if (repeater.MonthlyReading.StartTime == 65535)
                    {
                        datePickerConfigRepeaterMonthlyReadingStartTime.Value = DateTime.Today;
                        datePickerConfigRepeaterMonthlyReadingStartTime.Checked = false;
                        // Disable start day and list timer when "disabled" to ensure the user is aware that cleaning is needed for the monthly reading
                        comboConfigureRepeaterMonthlyReadingStartDay.Enabled = false;
                        txtConfigRepeaterMonthlyReadingListenTimer.Enabled = false;
                    }
                    else
                    {
                        datePickerConfigRepeaterMonthlyReadingStartTime.Checked = true;
                        comboConfigureRepeaterMonthlyReadingStartDay.Enabled = true;
                        txtConfigRepeaterMonthlyReadingListenTimer.Enabled = true;

                        // StartTime is a count of minutes after midnight. It is added to a fixed
                        // base date at midnight so that the picker's time part shows it: 450
                        // becomes 07:30.
                        DateTime dateTime = new DateTime(2000, 1, 1, 0, 0, 0);
                        dateTime = dateTime.AddMinutes(repeater.MonthlyReading.StartTime);
                        datePickerConfigRepeaterMonthlyReadingStartTime.Value = dateTime;

                        // Check if dropdown value is the same as the returned value
                        var currentStartDayOfMonth = (KeyValuePair<byte, string>)comboConfigureRepeaterMonthlyReadingStartDay.SelectedItem;

                        // If not, update the combo
                        if (currentStartDayOfMonth.Key != repeater.MonthlyReading.StartDayOfMonth)
                        {
                            // The combo is re-selected only when the read day differs from the
                            // current selection. If no item carries that key, the selection stays
                            // unchanged.
                            foreach (KeyValuePair<byte, string> item in comboConfigureRepeaterMonthlyReadingStartDay.Items)
                            {
                                if (item.Key == repeater.MonthlyReading.StartDayOfMonth)
                                {
                                    comboConfigureRepeaterMonthlyReadingStartDay.SelectedItem = item;
                                    break;
                                }
                            }
                        }

                        txtConfigRepeaterMonthlyReadingListenTimer.Text = repeater.MonthlyReading.ListenTime.ToString() ?? string.Empty;
                    }
                }

                // All three monthly reading controls share UpdatedMonthlyReading.
                SetControlChanged(datePickerConfigRepeaterMonthlyReadingStartTime, repeater.UpdatedMonthlyReading);
                SetControlChanged(comboConfigureRepeaterMonthlyReadingStartDay, repeater.UpdatedMonthlyReading);
                SetControlChanged(txtConfigRepeaterMonthlyReadingListenTimer, repeater.UpdatedMonthlyReading);
            }
            else
            {
                lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Visible = true;
                lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Visible = true;

                lblConfigRepeaterMonthlyReadingListenTimerExplanation.Visible = false;
                lblConfigRepeaterMonthlyReadingStartDayPrefix.Visible = false;
                lblConfigRepeaterMonthlyReadingStartDaySuffix.Visible = false;
                comboConfigureRepeaterMonthlyReadingStartDay.Visible = false;
                txtConfigRepeaterMonthlyReadingListenTimer.Visible = false;
                datePickerConfigRepeaterMonthlyReadingStartTime.Visible = false;
            }

            // Route Messages Mode
            if (repeater.SupportRouteMessagesMode)
            {
                lblConfigRepeaterRouteAllMessagesNotSupported.Visible = false;
                comboConfigRepeaterRouteAllMessages.Visible = true;
                // Unlike most combos here, the route mode list is bound again on every read. The
                // row is then found with the GetValues-order lookup.
                comboConfigRepeaterRouteAllMessages.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiRouteMessagesMode));
                comboConfigRepeaterRouteAllMessages.DisplayMember = "Description";
                comboConfigRepeaterRouteAllMessages.ValueMember = "Value";
                comboConfigRepeaterRouteAllMessages.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.RouteMessagesMode.GetType()), repeater.RouteMessagesMode);
                SetControlChanged(comboConfigRepeaterRouteAllMessages, repeater.UpdatedRouteMessagesMode);
            }
            else
            {
                lblConfigRepeaterRouteAllMessagesNotSupported.Visible = true;
                comboConfigRepeaterRouteAllMessages.Visible = false;
            }

            // Automatic Meter Installation
            if (repeater.SupportAutomaticMeterInstallation)
            {
                lblConfigRepeaterAutomaticMeterInstallationNotSupported.Visible = false;
                checkConfigRepeaterAutomaticMeterInstallation.Visible = true;

                // The checkbox shows the read setting. The manual add controls below are enabled
                // only when automatic installation is off.
                checkConfigRepeaterAutomaticMeterInstallation.Checked = repeater.AutomaticMeterInstallation;
                SetControlChanged(checkConfigRepeaterAutomaticMeterInstallation, repeater.UpdatedAutomaticMeterInstallation);

                // Manually add / remove meters GUI
                bool manualMeterControlVisible = false;
                // manualMeterControlVisible is true only when AutomaticMeterInstallation is false.
                // It drives Enabled, not Visible, for the ID, manufacturer, device type and
                // version inputs and for the Add button.
                if (!repeater.AutomaticMeterInstallation)
                {
                    manualMeterControlVisible = true;
                }

                // Enable textboxes containing identification/manufacturing information
                foreach (TextBox tb in TxtConfigRepeaterManualMetersAddIdentificationNumbers)
                {
                    tb.Enabled = manualMeterControlVisible;
                }

                foreach (TextBox tb in TxtConfigRepeaterManualMetersAddManufacturerCodes)
                {
                    tb.Enabled = manualMeterControlVisible;
                }

                // Show Device Type / Version only for firmwares that support it
                bool deviceTypeSupported = false;
                // Device type and version inputs are offered only for E3 hardware models whose
                // hardware version is not E3_Mbus and whose Svn is at least
                // DeviceTypeMessage_fromSvn. Any other model, including a null HwModel after the
                // nullable cast, leaves deviceTypeSupported false.
                switch ((EnapiHwModel?)repeater.Version.HwModel)
                {
                    case EnapiHwModel.E3:
                        switch (repeater.Version.HwVersion)
                        {
                            case (ushort)EnapiHwVersion.E3_Mbus:
                                break;

                            default:
                                if (repeater.Version.Svn >= (ushort)EnapiMinVersionForm.DeviceTypeMessage_fromSvn)
                                {
                                    deviceTypeSupported = true;
                                }
                                break;
                        }
                        break;
                }

                lblConfigRepeaterManualMetersAddDeviceType.Visible = deviceTypeSupported;
                lblConfigRepeaterManualMetersAddVersion.Visible = deviceTypeSupported;

                // Controls for adding devices in "ListID" tab
                foreach (ComboBox device in ComboConfigRepeaterManualMetersAddDeviceTypes)
                {
                    if (device.DataSource == null)
                    {
                        device.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(MbusDeviceType));
                        device.DisplayMember = "Description";
                        device.ValueMember = "Value";
                    }

                    // Each device-type combo is reset to AnyDevice on every read, so selections
                    // made before the read are cleared.
                    device.Enabled = manualMeterControlVisible;
                    device.Visible = deviceTypeSupported;
                    device.SelectedValue = MbusDeviceType.AnyDevice;
                }

                foreach (TextBox tb in TxtConfigRepeaterManualMetersAddVersions)
                {
                    tb.Enabled = manualMeterControlVisible;
                    tb.Visible = deviceTypeSupported;
                }

                // Enable "Add" button if manually controlled
                btnConfigRepeaterManualMetersAdd.Enabled = manualMeterControlVisible;

                if (manualMeterControlVisible)
                {
                    // enable/disable delete button based on whether anything is selected or not
                    GenericMeterTableEntity[] selectedMeters = GetAllSelectedManualMeterIdentifiers();
                    // GetAllSelectedManualMeterIdentifiers may return null or an empty array; both
                    // leave the delete button disabled, as does a ticked automatic-installation
                    // checkbox.
                    if (selectedMeters != null && selectedMeters.Length > 0 && !checkConfigRepeaterAutomaticMeterInstallation.Checked)
                    {
                        btnConfigRepeaterManualMetersDeleteSelected.Enabled = true;
                    }
                    else
                    {
                        btnConfigRepeaterManualMetersDeleteSelected.Enabled = false;
                    }
                }

                // Dependent on user selection
                btnConfigRepeaterManualMetersDeleteSelected.Enabled = false;
            }
            else
            {
                // Without support all manual-meter inputs are disabled, and the device type and
                // version inputs are also hidden.
                lblConfigRepeaterAutomaticMeterInstallationNotSupported.Visible = true;
                checkConfigRepeaterAutomaticMeterInstallation.Visible = false;

                foreach (TextBox tb in TxtConfigRepeaterManualMetersAddManufacturerCodes)
                {
                    tb.Enabled = false;
                }

                foreach (TextBox tb in TxtConfigRepeaterManualMetersAddIdentificationNumbers)
                {
                    tb.Enabled = false;
                }
                lblConfigRepeaterManualMetersAddDeviceType.Visible = false;
                lblConfigRepeaterManualMetersAddVersion.Visible = false;
                foreach (ComboBox device in ComboConfigRepeaterManualMetersAddDeviceTypes)
                {
                    device.Enabled = false;
                    device.Visible = false;
                }
                foreach (TextBox tb in TxtConfigRepeaterManualMetersAddVersions)
                {
                    tb.Enabled = false;
                    tb.Visible = false;
                }
            }

            // Support Antenna Gain
            if (repeater.SupportAntennaGain)
            {
                lblConfigRepeaterAntennaGainNotSupported.Visible = false;
                if (comboConfigRepeaterAntennaGain.DataSource == null)
                {
                    // Gain keys are the EnapiAntennaGain byte values for +0 to +15 dBi, sixteen
                    // entries, built once per form.
                    var antennaGainDataSource = new Dictionary<byte, string>();
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain0DbOption, "+0 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain1DbOption, "+1 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain2DbOption, "+2 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain3DbOption, "+3 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain4DbOption, "+4 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain5DbOption, "+5 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain6DbOption, "+6 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain7DbOption, "+7 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain8DbOption, "+8 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain9DbOption, "+9 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain10DbOption, "+10 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain11DbOption, "+11 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain12DbOption, "+12 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain13DbOption, "+13 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain14DbOption, "+14 dBi");
                    antennaGainDataSource.Add((byte)EnapiAntennaGain.Gain15DbOption, "+15 dBi");

                    comboConfigRepeaterAntennaGain.DataSource = new BindingSource(antennaGainDataSource, null);
                    comboConfigRepeaterAntennaGain.DisplayMember = "Value";
                    comboConfigRepeaterAntennaGain.ValueMember = "Key";
                }
                comboConfigRepeaterAntennaGain.Visible = true;
                // UnknownAntennaType is not among the listed gains. It shows the
                // not-supported-by-device label and disables the combo without changing its
                // selection.
                if (repeater.AntennaGain == (byte)EnapiAntennaGain.UnknownAntennaType)
                {
                    lblConfigRepeaterAntennaGainNotSupportedByDevice.Visible = true;
                    comboConfigRepeaterAntennaGain.Enabled = false;
                }
                else
                {
                    lblConfigRepeaterAntennaGainNotSupportedByDevice.Visible = false;
                    comboConfigRepeaterAntennaGain.Enabled = true;
                    // The item whose Key equals the read gain is selected. If none matches, the
                    // earlier selection stays.
                    foreach (KeyValuePair<byte, string> item in comboConfigRepeaterAntennaGain.Items)
                    {
                        if (item.Key == repeater.AntennaGain)
                        {
                            comboConfigRepeaterAntennaGain.SelectedItem = item;
                            break;
                        }
                    }
                }
                SetControlChanged(comboConfigRepeaterAntennaGain, repeater.UpdatedAntennaGain);
            }
            else
            {
                lblConfigRepeaterAntennaGainNotSupported.Visible = true;
                lblConfigRepeaterAntennaGainNotSupportedByDevice.Visible = false;
                comboConfigRepeaterAntennaGain.Visible = false;
            }

            // Support WmbusAntenna Antenna
            if (repeater.SupportWmbusAntenna)
            {
                lblConfigRepeaterWmbusAntennaNotSupported.Visible = false;
                if (comboConfigRepeaterWmbusAntenna.DataSource == null)
                {
                    var antennaWmbusDataSource = new Dictionary<byte, string>();
                    antennaWmbusDataSource.Add((byte)EnapiWmbusAntenna.AntennaExternal, EnumHelper.GetDescriptionFromEnumValue(EnapiWmbusAntenna.AntennaExternal));
                    antennaWmbusDataSource.Add((byte)EnapiWmbusAntenna.AntennaInternal, EnumHelper.GetDescriptionFromEnumValue(EnapiWmbusAntenna.AntennaInternal));
                    // The balanced option is added only if the repeater being read when the list
                    // is first built supports it. Later reads reuse that list.
                    if (repeater.SupportExtendedWmbusAntenna)
                    {
                        antennaWmbusDataSource.Add((byte)EnapiWmbusAntenna.AntennaBalanced, EnumHelper.GetDescriptionFromEnumValue(EnapiWmbusAntenna.AntennaBalanced));
                    }
                    comboConfigRepeaterWmbusAntenna.DataSource = new BindingSource(antennaWmbusDataSource, null);
                    comboConfigRepeaterWmbusAntenna.DisplayMember = "Value";
                    comboConfigRepeaterWmbusAntenna.ValueMember = "Key";
                }
                comboConfigRepeaterWmbusAntenna.Visible = true;
                // The SelectedIndexChanged handler is detached while the read value is selected,
                // so selecting it here does not run
                // comboConfigRepeaterWmbusAntenna_SelectedIndexChanged. The handler is attached
                // again right after.
                comboConfigRepeaterWmbusAntenna.SelectedIndexChanged -= comboConfigRepeaterWmbusAntenna_SelectedIndexChanged;
                // The index comes from the enum's GetValues order, while the rows come from the
                // dictionary built above (External, Internal, then Balanced). The lookup lands on
                // the right row only when those two orders agree.
                comboConfigRepeaterWmbusAntenna.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.WmbusAntenna.GetType()), repeater.WmbusAntenna);
                comboConfigRepeaterWmbusAntenna.SelectedIndexChanged += comboConfigRepeaterWmbusAntenna_SelectedIndexChanged;
                SetControlChanged(comboConfigRepeaterWmbusAntenna, repeater.UpdatedWmbusAntenna);
            }
            else
            {
                lblConfigRepeaterWmbusAntennaNotSupported.Visible = true;
                comboConfigRepeaterWmbusAntenna.Visible = false;
            }

            // Modem antenna (2G/3G/LTE)
            if (repeater.SupportModemAntenna)
            {
                lblConfigRepeaterModemAntennaNotSupported.Visible = false;
                if (comboConfigRepeaterModemAntenna.DataSource == null)
                {
                    // The modem antenna list is bound once. Its row is chosen with the same
                    // GetValues-order lookup, which needs the description list to follow that
                    // order.
                    comboConfigRepeaterModemAntenna.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiModemAntenna));
                    comboConfigRepeaterModemAntenna.DisplayMember = "Description";
                    comboConfigRepeaterModemAntenna.ValueMember = "Value";
                }
                comboConfigRepeaterModemAntenna.Visible = true;
                comboConfigRepeaterModemAntenna.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.ModemAntenna.GetType()), repeater.ModemAntenna);
                SetControlChanged(comboConfigRepeaterModemAntenna, repeater.UpdatedModemAntenna);
            }
            else
            {
                lblConfigRepeaterModemAntennaNotSupported.Visible = true;
                comboConfigRepeaterModemAntenna.Visible = false;
            }

            // Encryption (AES)
            if (repeater.SupportEncryptionMode)
            {
                // The AES info label is shown or hidden together with the encryption mode combo.
                lblAesInfo_3.Visible = true;
                comboConfigRepeaterEncryptionMode.Visible = true;
                if (comboConfigRepeaterEncryptionMode.DataSource == null)
                {
                    comboConfigRepeaterEncryptionMode.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiEncryptionMode));
                    comboConfigRepeaterEncryptionMode.DisplayMember = "Description";
                    comboConfigRepeaterEncryptionMode.ValueMember = "Value";
                }
                // Same GetValues index lookup for the encryption mode; an undefined value leaves
                // no row selected.
                comboConfigRepeaterEncryptionMode.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.EncryptionMode.GetType()), repeater.EncryptionMode);
                SetControlChanged(comboConfigRepeaterEncryptionMode, repeater.UpdatedEncryptionMode);
            }
            else
            {
                lblAesInfo_3.Visible = false;
                comboConfigRepeaterEncryptionMode.Visible = false;
            }

            // Clock
            if (repeater.SupportGetClock)
            {
                txtConfigRepeaterCurrentTime.Visible = true;
                // The repeater's current clock is shown with its default ToString form.
                txtConfigRepeaterCurrentTime.Text = repeater.CurrentClock.ToString();
                // Clock difference seconds are truncated toward zero for display: -12.7 shows as
                // -12.
                txtConfigRepeaterClockDiff.Text = ((long)Math.Truncate(repeater.ClockDiff.TotalSeconds)).ToString();
                // The clock counts as in sync when the difference is under 10 seconds either way.
                // At -12.7 both clock boxes are marked changed, while 9.9 leaves them unmarked.
                // Here the changed mark signals drift, not a model Updated flag.
                var clockInSync = Math.Abs(repeater.ClockDiff.TotalSeconds) < 10;
                SetControlChanged(txtConfigRepeaterCurrentTime, !clockInSync);
                SetControlChanged(txtConfigRepeaterClockDiff, !clockInSync);
                // The sync button is shown whenever the clock can be read, but only enabled when
                // SupportSetClock is also set.
                btnConfigRepeaterSyncClock.Enabled = repeater.SupportSetClock;
                btnConfigRepeaterSyncClock.Visible = true;
            }
            else
            {
                txtConfigRepeaterCurrentTime.Visible = false;
                btnConfigRepeaterSyncClock.Visible = false;
            }

            // Manufacturers to Route
            if (repeater.SupportManufacturersToRoute)
            {
                // Rows follow the model's ManufacturersToRoute length. UpdatedManufacturersToRoute
                // and the code text boxes are indexed by the same position, so both must be at
                // least that long.
                for (int i = 0; i < repeater.ManufacturersToRoute.Length; i++)
                {
                    EnapiManufacturerToRoute currentManufacturerToRoute = repeater.ManufacturersToRoute[i];
                    bool manufacturerToRouteUpdated = repeater.UpdatedManufacturersToRoute[i];

                    // Manufacturer Code
                    TextBox manufacturerCodeTextbox = TxtConfigRepeaterManufacturersToRouteManufacturerCodes[i];
                    manufacturerCodeTextbox.Visible = true;

                    // Only the text and changed-mark steps are inside the try. Any exception there
                    // is swallowed and the loop moves on to the next row; the text box lookup
                    // above sits outside it.
                    try
                    {
                        // Null and empty manufacturer codes both show as an empty box.
                        if (string.IsNullOrEmpty(currentManufacturerToRoute.ManufacturerCode))
                        {
                            manufacturerCodeTextbox.Text = string.Empty;
                        }
                        else
                        {
                            manufacturerCodeTextbox.Text = currentManufacturerToRoute.ManufacturerCode;
                        }
                        SetControlChanged(manufacturerCodeTextbox, manufacturerToRouteUpdated);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            else
            {
                // A null or empty text box array is skipped; otherwise every code text box is
                // hidden.
                if (TxtConfigRepeaterManufacturersToRouteManufacturerCodes != null
                    && TxtConfigRepeaterManufacturersToRouteManufacturerCodes.Length > 0)
                {
                    foreach (var ta in TxtConfigRepeaterManufacturersToRouteManufacturerCodes)
                    {
                        ta.Visible = false;
                    }
                }
            }

            // Extended Manufacturers to Route
            if (repeater.SupportExtendedManufacturersToRoute)
            {
                lblConfigRepeaterRoutingManufacturerSettingsHeaderDeviceType.Visible = true;
                lblConfigRepeaterRoutingManufacturerSettingsHeaderVersion.Visible = true;
                lblConfigRepeaterRoutingManufacturerSettingsHeaderFilterSupression.Visible = true;

                // Every device-type and filter-suppression combo is first reset to AnyDevice and
                // AnySuppression. The loop below then writes the model's values into the rows it
                // covers, so rows past the model's length keep those defaults.
                foreach (ComboBox device in ComboConfigRepeaterManufacturersToRouteDeviceTypes)
                {
                    if (device.DataSource == null)
                    {
                        device.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(MbusDeviceType));
                        device.DisplayMember = "Description";
                        device.ValueMember = "Value";
                    }

                    device.Visible = true;
                    device.SelectedValue = MbusDeviceType.AnyDevice;
                }

                foreach (TextBox tb in TxtConfigRepeaterManufacturersToRouteVersions)
                {
                    tb.Visible = true;
                }

                foreach (ComboBox box in ComboConfigRepeaterManufacturersToRouteFilterSupressions)
                {
                    if (box.DataSource == null)
                    {
                        box.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiManufacturerToRouteFilterSuppression));
                        box.DisplayMember = "Description";
                        box.ValueMember = "Value";
                    }

                    box.Visible = true;
                    box.SelectedValue = EnapiManufacturerToRouteFilterSuppression.AnySuppression;
                }

                // Each of the three fields in a row has its own try, so an exception in one of
                // them does not stop the other two or the rows after it.
                for (int i = 0; i < repeater.ManufacturersToRoute.Length; i++)
                {
                    EnapiManufacturerToRoute currentManufacturerToRoute = repeater.ManufacturersToRoute[i];
                    bool manufacturerToRouteUpdated = repeater.UpdatedManufacturersToRoute[i];

                    ComboBox deviceTypeCombo = ComboConfigRepeaterManufacturersToRouteDeviceTypes[i];
                    TextBox deviceVersionTextBox = TxtConfigRepeaterManufacturersToRouteVersions[i];
                    ComboBox filterSuppressionCombo = ComboConfigRepeaterManufacturersToRouteFilterSupressions[i];

                    // Device Type Combobox
                    try
                    {
                        deviceTypeCombo.SelectedValue = currentManufacturerToRoute.DeviceType;
                        SetControlChanged(deviceTypeCombo, manufacturerToRouteUpdated);
                    }
                    catch
                    {
                        // ignored
                    }

                    // Device Version TextBox
                    try
                    {
                        // The version is written through string interpolation, which turns a null
                        // value into an empty string.
                        deviceVersionTextBox.Text = $"{currentManufacturerToRoute.Version}";
                        SetControlChanged(deviceVersionTextBox, manufacturerToRouteUpdated);
                    }
                    catch
                    {
                        // ignored
                    }

                    // Filter Suppression Combobox
                    try
                    {
                        filterSuppressionCombo.SelectedValue = currentManufacturerToRoute.FilterSuppression;
                        SetControlChanged(filterSuppressionCombo, manufacturerToRouteUpdated);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            else
            {
                lblConfigRepeaterRoutingManufacturerSettingsHeaderDeviceType.Visible = false;
                lblConfigRepeaterRoutingManufacturerSettingsHeaderVersion.Visible = false;
                lblConfigRepeaterRoutingManufacturerSettingsHeaderFilterSupression.Visible = false;

                if (ComboConfigRepeaterManufacturersToRouteDeviceTypes != null
                    && ComboConfigRepeaterManufacturersToRouteDeviceTypes.Length > 0)
                {
                    foreach (ComboBox box in ComboConfigRepeaterManufacturersToRouteDeviceTypes)
                    {
                        box.Visible = false;
                    }
                }

                if (TxtConfigRepeaterManufacturersToRouteVersions != null
                    && TxtConfigRepeaterManufacturersToRouteVersions.Length > 0)
                {
                    foreach (TextBox box in TxtConfigRepeaterManufacturersToRouteVersions)
                    {
                        box.Visible = false;
                    }
                }

                if (ComboConfigRepeaterManufacturersToRouteFilterSupressions != null
                    && ComboConfigRepeaterManufacturersToRouteFilterSupressions.Length > 0)
                {
                    foreach (ComboBox combo in ComboConfigRepeaterManufacturersToRouteFilterSupressions)
                    {
                        combo.Visible = false;
                    }
                }
            }

            // Only route long packets (range extenders don't know about LoRa/Miot)
            if (repeater.SupportOnlyRouteLongPackets)
            {
                lblConfigRepeaterOnlyRouteLongPacketsNotSupported.Visible = false;
                checkConfigRepeaterOnlyRouteLongPackets.Visible = true;
                // The checkbox reflects OnlyRouteLongPackets directly, with its own changed flag.
                checkConfigRepeaterOnlyRouteLongPackets.Checked = repeater.OnlyRouteLongPackets;
                SetControlChanged(checkConfigRepeaterOnlyRouteLongPackets, repeater.UpdatedOnlyRouteLongPackets);
            }
            else
            {
                lblConfigRepeaterOnlyRouteLongPacketsNotSupported.Visible = true;
                checkConfigRepeaterOnlyRouteLongPackets.Visible = false;
            }

            // Modem Upload Time Repeat Weekly
            if (repeater.SupportModemUploadTimeRepeatWeekly)
            {
                lblConfigRepeaterModemUploadTimeRepeatWeeklyNotSupported.Visible = false;

                // The modem upload repeat list uses the same five keys and labels as the start
                // time list, in the same order, so Items[0] is Every Week here too.
                if (comboConfigRepeaterModemUploadTimeRepeatWeekly.DataSource == null)
                {
                    var modemUploadTimeRepeatWeeklyDataSource = new Dictionary<byte, string>();
                    modemUploadTimeRepeatWeeklyDataSource.Add((byte)EnapiRepeatWeeklyType.OnEveryWeek, Configurator.EveryWeekOption);
                    modemUploadTimeRepeatWeeklyDataSource.Add((byte)EnapiRepeatWeeklyType.OnEverySecondWeek, Configurator.Every2ndWeekOption);
                    modemUploadTimeRepeatWeeklyDataSource.Add((byte)EnapiRepeatWeeklyType.OnEveryThirdWeek, Configurator.Every3rdWeekOption);
                    modemUploadTimeRepeatWeeklyDataSource.Add((byte)EnapiRepeatWeeklyType.OnEveryFourthWeek, Configurator.Every4thWeekOption);
                    modemUploadTimeRepeatWeeklyDataSource.Add((byte)EnapiRepeatWeeklyType.OnCertainDates, Configurator.OnCertainDatesOption);

                    comboConfigRepeaterModemUploadTimeRepeatWeekly.DataSource = new BindingSource(modemUploadTimeRepeatWeeklyDataSource, null);
                    comboConfigRepeaterModemUploadTimeRepeatWeekly.DisplayMember = "Value";
                    comboConfigRepeaterModemUploadTimeRepeatWeekly.ValueMember = "Key";
                }

                // Show repeat weekly combobox
                comboConfigRepeaterModemUploadTimeRepeatWeekly.Visible = true;

                // Show repeat weekly label
                lblConfigRepeaterModemUploadTimeRepeatWeeklyDays.Visible = true;

                for (int i = 0; i < CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays.Length; i++)
                {
                    CheckBox cb = CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays[i];
                    cb.Visible = true;

                    // Same bit test as for the start-time repeat days. Bit i of RepeatWeeklyDays
                    // ticks box i, and a null RepeatWeeklyDays ticks every box.
                    var value = repeater.ModemUploadTime.RepeatWeeklyDays == null ? null : (long?)repeater.ModemUploadTime.RepeatWeeklyDays.GetValueOrDefault();
                    var numberatedDay = (long)1 << i;
                    var numberatedDayMask = value & numberatedDay;

                    // Check if weekday is set in bitwise mask
                    cb.Checked = numberatedDayMask != 0;

                    SetControlChanged(cb, repeater.UpdatedModemUploadTime);
                }

                // Set value in combobox
                if (repeater.ModemUploadTime.RepeatWeekly != null && (
                    repeater.ModemUploadTime.RepeatWeekly == (byte)EnapiRepeatWeeklyType.OnEveryWeek ||
                    repeater.ModemUploadTime.RepeatWeekly == (byte)EnapiRepeatWeeklyType.OnEverySecondWeek ||
                    repeater.ModemUploadTime.RepeatWeekly == (byte)EnapiRepeatWeeklyType.OnEveryThirdWeek ||
                    repeater.ModemUploadTime.RepeatWeekly == (byte)EnapiRepeatWeeklyType.OnEveryFourthWeek ||
                    repeater.ModemUploadTime.RepeatWeekly == (byte)EnapiRepeatWeeklyType.OnCertainDates))
                {
                    comboConfigRepeaterModemUploadTimeRepeatWeekly.SelectedValue = repeater.ModemUploadTime.RepeatWeekly;
                    SetControlChanged(comboConfigRepeaterModemUploadTimeRepeatWeekly, repeater.UpdatedModemUploadTime);
                }
                else
                {
                    // Select Every Week option by default
                    comboConfigRepeaterModemUploadTimeRepeatWeekly.SelectedItem = comboConfigRepeaterModemUploadTimeRepeatWeekly.Items[0];
                    // As for the start time, a present but unknown value is shown as Every Week
                    // and marked changed. A null value is shown the same way with no mark applied.
                    if (repeater.ModemUploadTime.RepeatWeekly != null)
                    {
                        // The setting has been updated, need to resend - Even if the value is undefined
                        SetControlChanged(comboConfigRepeaterModemUploadTimeRepeatWeekly, true);
                    }
                }
            }
            else
            {
                lblConfigRepeaterModemUploadTimeRepeatWeeklyNotSupported.Visible = true;
                comboConfigRepeaterModemUploadTimeRepeatWeekly.Visible = false;
                lblConfigRepeaterModemUploadTimeRepeatWeeklyDays.Visible = false;

                foreach (CheckBox cb in CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays)
                {
                    cb.Visible = false;
                }
            }

            // Modem Upload Time
            if (repeater.SupportModemUploadTime)
            {
                lblConfigRepeaterModemUploadTimeTimerNotSupported.Visible = false;
                datePickerConfigRepeaterModemUploadTime.Visible = true;

                if (comboConfigureRepeaterModemUploadTimeInterval.DataSource == null)
                {
                    // Interval keys are in minutes, not seconds as in the start-time period list:
                    // 24h is 60*24 = 1440, and the shortest entry, 5m, is 5.
                    var uploadIntervalDataSource = new Dictionary<ushort, string>();
                    uploadIntervalDataSource.Add(60 * 24, "24h");
                    uploadIntervalDataSource.Add(60 * 12, "12h");
                    uploadIntervalDataSource.Add(60 * 8, "8h");
                    uploadIntervalDataSource.Add(60 * 6, "6h");
                    uploadIntervalDataSource.Add(60 * 4, "4h");
                    uploadIntervalDataSource.Add(60 * 2, "2h");
                    uploadIntervalDataSource.Add(60 * 1, "1h");
                    uploadIntervalDataSource.Add(30 * 1, "30m");
                    uploadIntervalDataSource.Add(15 * 1, "15m");
                    uploadIntervalDataSource.Add(10 * 1, "10m");
                    uploadIntervalDataSource.Add(5 * 1, "5m");
                    comboConfigureRepeaterModemUploadTimeInterval.DataSource = new BindingSource(uploadIntervalDataSource, null);
                    comboConfigureRepeaterModemUploadTimeInterval.DisplayMember = "Value";
                    comboConfigureRepeaterModemUploadTimeInterval.ValueMember = "Key";
                }

                comboConfigureRepeaterModemUploadTimeInterval.Visible = true;

                lblConfigRepeaterModemUploadTimeWeekday.Visible = true;
                // Same weekday mapping as the start time: position 0 is Sunday, a null DaysOfWeek
                // ticks every box, and all boxes share UpdatedModemUploadTime.
                for (int day = 0; day < 7; day++)
                {
                    CheckBox cb = CheckConfigRepeaterModemUploadTimeWeekdays[day];
                    cb.Visible = true;

                    bool weekdayHasReadout = true;
                    if (repeater.ModemUploadTime.DaysOfWeek != null)
                    {
                        weekdayHasReadout = repeater.ModemUploadTime.DaysOfWeek.Contains((DayOfWeek)day);
                    }

                    cb.Checked = weekdayHasReadout;
                    SetControlChanged(cb, repeater.UpdatedModemUploadTime);
                }

                // The start time and the interval are handed to updateModemUploadTimeValues
                // together, before the picker and interval combo get their changed marks.
                updateModemUploadTimeValues(repeater.ModemUploadTime.StartTime, repeater.ModemUploadTime.Interval);

                SetControlChanged(datePickerConfigRepeaterModemUploadTime, repeater.UpdatedModemUploadTime);
                SetControlChanged(comboConfigureRepeaterModemUploadTimeInterval, repeater.UpdatedModemUploadTime);
            }
            else
            {
                lblConfigRepeaterModemUploadTimeTimerNotSupported.Visible = true;
                datePickerConfigRepeaterModemUploadTime.Visible = false;
                comboConfigureRepeaterModemUploadTimeInterval.Visible = false;
                lblConfigRepeaterModemUploadTimeWeekday.Visible = false;
                foreach (CheckBox cb in CheckConfigRepeaterModemUploadTimeWeekdays)
                {
                    cb.Visible = false;
                }
            }

            // Support Random Modem Upload Tame
            if (repeater.SupportRandomModemUploadTime)
            {
                lblConfigRepeaterRandomModemUploadTimeNotSupported.Visible = false;
                txtConfigureRepeaterRandomModemUploadTime.Visible = true;
                lblConfigRepeaterRandomModemUploadMinutesLegend.Visible = true;
                // The random upload time is shown as a plain number with its minutes legend.
                txtConfigureRepeaterRandomModemUploadTime.Text = repeater.RandomModemUploadTime.ToString() ?? string.Empty;
                SetControlChanged(txtConfigureRepeaterRandomModemUploadTime, repeater.UpdatedRandomModemUploadTime);
            }
            else
            {
                lblConfigRepeaterRandomModemUploadTimeNotSupported.Visible = true;
                txtConfigureRepeaterRandomModemUploadTime.Visible = false;
                lblConfigRepeaterRandomModemUploadMinutesLegend.Visible = false;
            }

            // Minimal Modem Upload Interval
            if (repeater.SupportMinModemUploadInterval)
            {
                lblConfigureRepeaterMinModemUploadIntervalNotSupported.Visible = false;
                txtConfigureRepeaterMinModemUploadInterval.Visible = true;
                lblConfigRepeaterMinModemUploadTimeIntervalLegend.Visible = true;
                // The minimum upload interval is shown as a number, with its legend visible beside
                // it.
                txtConfigureRepeaterMinModemUploadInterval.Text = repeater.MinModemUploadInterval.ToString();
                SetControlChanged(txtConfigureRepeaterMinModemUploadInterval, repeater.UpdatedMinModemUploadInterval);
            }
            else
            {
                lblConfigureRepeaterMinModemUploadIntervalNotSupported.Visible = true;
                txtConfigureRepeaterMinModemUploadInterval.Visible = false;
                lblConfigRepeaterMinModemUploadTimeIntervalLegend.Visible = false;
            }

            // GPRS
            if (repeater.SupportModemCommSettings)
            {
                lblConfigRepeaterServerHostNotSupported.Visible = false;
                lblConfigRepeaterServerUsernameNotSupported.Visible = false;
                lblConfigRepeaterServerPasswordNotSupported.Visible = false;

                txtConfigRepeaterModemCommSettingsHost.Visible = true;
                // Host, username and password are written straight from the model, while a null
                // Port becomes an empty string. All four boxes share UpdatedModemCommSettings.
                txtConfigRepeaterModemCommSettingsHost.Text = repeater.ModemCommSettings.Host;
                lblConfigRepeaterServerPort.Visible = true;
                txtConfigRepeaterModemCommSettingsPort.Visible = true;
                txtConfigRepeaterModemCommSettingsPort.Text = repeater.ModemCommSettings.Port ?? string.Empty;
                txtConfigRepeaterModemCommSettingsUsername.Visible = true;
                txtConfigRepeaterModemCommSettingsUsername.Text = repeater.ModemCommSettings.Username;
                txtConfigRepeaterModemCommSettingsPassword.Visible = true;
                txtConfigRepeaterModemCommSettingsPassword.Text = repeater.ModemCommSettings.Password;

                SetControlChanged(txtConfigRepeaterModemCommSettingsHost, repeater.UpdatedModemCommSettings);
                SetControlChanged(txtConfigRepeaterModemCommSettingsPort, repeater.UpdatedModemCommSettings);
                SetControlChanged(txtConfigRepeaterModemCommSettingsUsername, repeater.UpdatedModemCommSettings);
                SetControlChanged(txtConfigRepeaterModemCommSettingsPassword, repeater.UpdatedModemCommSettings);
            }
            else
            {
                lblConfigRepeaterServerHostNotSupported.Visible = true;
                lblConfigRepeaterServerUsernameNotSupported.Visible = true;
                lblConfigRepeaterServerPasswordNotSupported.Visible = true;

                txtConfigRepeaterModemCommSettingsHost.Visible = false;
                lblConfigRepeaterServerPort.Visible = false;
                txtConfigRepeaterModemCommSettingsPort.Visible = false;
                txtConfigRepeaterModemCommSettingsUsername.Visible = false;
                txtConfigRepeaterModemCommSettingsPassword.Visible = false;
            }

            // Support Modem Transport Type (GPRS/UDP)
            if (repeater.SupportModemTransportType)
            {
                // The full transport list is MQTT, secure HTTP and plain HTTP, keyed by the
                // EnapiModemTransportType byte value so that SelectedValue can take the byte cast
                // of the read type.
                if (comboConfigureRepeaterModemTransportType.DataSource == null)
                {
                    var comboItems = new Dictionary<byte, string>();
                    comboItems.Add((byte)EnapiModemTransportType.Mqtt, EnumHelper.GetDescriptionFromEnumValue(EnapiModemTransportType.Mqtt));
                    comboItems.Add((byte)EnapiModemTransportType.HttpSecure, EnumHelper.GetDescriptionFromEnumValue(EnapiModemTransportType.HttpSecure));
                    comboItems.Add((byte)EnapiModemTransportType.HttpPlain, EnumHelper.GetDescriptionFromEnumValue(EnapiModemTransportType.HttpPlain));
                    comboConfigureRepeaterModemTransportType.DataSource = new BindingSource(comboItems, null);
                    comboConfigureRepeaterModemTransportType.DisplayMember = "Value";
                    comboConfigureRepeaterModemTransportType.ValueMember = "Key";
                }
                comboConfigureRepeaterModemTransportType.Visible = true;
                comboConfigureRepeaterModemTransportType.SelectedValue = (byte)repeater.ModemTransportType;
                SetControlChanged(comboConfigureRepeaterModemTransportType, repeater.UpdatedModemTransportType);
            }
            else
            {
                // Repeaters with comm settings but no transport type setting get a one-entry MQTT
                // list with MQTT selected. Each list is built only while DataSource is null, so
                // whichever branch builds it first decides the items later reads see.
                if (repeater.SupportModemCommSettings)
                {
                    if (comboConfigureRepeaterModemTransportType.DataSource == null)
                    {
                        var comboItems = new Dictionary<byte, string>();
                        comboItems.Add((byte)EnapiModemTransportType.Mqtt, EnumHelper.GetDescriptionFromEnumValue(EnapiModemTransportType.Mqtt));
                        comboConfigureRepeaterModemTransportType.DataSource = new BindingSource(comboItems, null);
                        comboConfigureRepeaterModemTransportType.DisplayMember = "Value";
                        comboConfigureRepeaterModemTransportType.ValueMember = "Key";
                    }
                    comboConfigureRepeaterModemTransportType.Visible = true;
                    comboConfigureRepeaterModemTransportType.SelectedValue = (byte)EnapiModemTransportType.Mqtt;
                    SetControlChanged(comboConfigureRepeaterModemTransportType, repeater.UpdatedModemTransportType);
                }
            }

            // Support Used Network Interface Type (GPRS / LAN)
            if (repeater.SupportUsedNetworkInterfaceType)
            {
                lblConfigRepeaterNetworkInterfaceNotSupported.Visible = false;

                string extraNetworkModuleVersion = string.Empty;
                // The extra MCU's firmware version is appended only when there is more than one
                // MCU and at least one extra version; FwVersion 12 gives "<interface> V12".
                // Otherwise the label text ends with a single trailing space.
                if (repeater.NbrOfMcus > 1 && repeater.ExtraMcuVersions?.Length > 0)
                {
                    EnapiVersion extraMcuVersion = repeater.ExtraMcuVersions[0];
                    extraNetworkModuleVersion = "V" + extraMcuVersion.FwVersion;
                }

                lblConfigRepeaterNetworkInterface.Visible = true;
                lblConfigRepeaterNetworkInterface.Text = EnumHelper.GetDescriptionFromEnumValue(repeater.UsedNetworkInterfaceType) + " " + extraNetworkModuleVersion;
            }
            else
            {
                lblConfigRepeaterNetworkInterfaceNotSupported.Visible = true;
                lblConfigRepeaterNetworkInterface.Visible = false;
            }

            // Support Network Interface Policy (Prefer GPRS / LAN / None)
            if (repeater.SupportNetworkInterfacePolicy)
            {
                lblConfigRepeaterNetworkInterfacePolicyNotSupported.Visible = false;

                if (comboConfigRepeaterNetworkInterfacePolicy.DataSource == null)
                {
                    comboConfigRepeaterNetworkInterfacePolicy.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiNetworkInterfacePolicy));
                    comboConfigRepeaterNetworkInterfacePolicy.DisplayMember = "Description";
                    comboConfigRepeaterNetworkInterfacePolicy.ValueMember = "Value";
                }
                comboConfigRepeaterNetworkInterfacePolicy.Visible = true;
                // The policy is selected by enum value against the description list's Value
                // member.
                comboConfigRepeaterNetworkInterfacePolicy.SelectedValue = repeater.NetworkInterfacePolicy;
                SetControlChanged(comboConfigRepeaterNetworkInterfacePolicy, repeater.UpdatedNetworkInterfacePolicy);
            }
            else
            {
                lblConfigRepeaterNetworkInterfacePolicyNotSupported.Visible = true;
                comboConfigRepeaterNetworkInterfacePolicy.Visible = false;
            }

            // Support Modem Communication Parameters
            if (repeater.SupportModemCommParam)
            {
                lblConfigRepeaterMqttTopicPrefixNotSupported.Visible = false;

                txtConfigRepeaterModemCommParam.Visible = true;
                // The communication parameter string is written as read and tied to
                // UpdatedModemCommParam.
                txtConfigRepeaterModemCommParam.Text = repeater.ModemCommParam;
                SetControlChanged(txtConfigRepeaterModemCommParam, repeater.UpdatedModemCommParam);
            }
            else
            {
                lblConfigRepeaterMqttTopicPrefixNotSupported.Visible = true;
                txtConfigRepeaterModemCommParam.Visible = false;
            }

            // Support Internet Security
            if (repeater.SupportInternetSecurity)
            {
                lblConfigRepeaterInternetSecurityNotSupported.Visible = false;

                if (comboConfigureRepeaterTls.DataSource == null)
                {
                    var tlsDataSource = new Dictionary<byte, string>();
                    tlsDataSource.Add((byte)EnapiTls.UnsecureConnection, EnumHelper.GetDescriptionFromEnumValue(EnapiTls.UnsecureConnection));
                    tlsDataSource.Add((byte)EnapiTls.TlsOptional, EnumHelper.GetDescriptionFromEnumValue(EnapiTls.TlsOptional));
                    tlsDataSource.Add((byte)EnapiTls.UseTls12, EnumHelper.GetDescriptionFromEnumValue(EnapiTls.UseTls12));
                    tlsDataSource.Add((byte)EnapiTls.UseTls11, EnumHelper.GetDescriptionFromEnumValue(EnapiTls.UseTls11));
                    // The TLS 1.3 and TLS23 options are added only for repeaters that support
                    // them, and only when the list is first built.
                    if (repeater.SupportInternetSecurityTls13)
                    {
                        tlsDataSource.Add((byte)EnapiTls.UseTls13, EnumHelper.GetDescriptionFromEnumValue(EnapiTls.UseTls13));
                        tlsDataSource.Add((byte)EnapiTls.UseTls23, EnumHelper.GetDescriptionFromEnumValue(EnapiTls.UseTls23));
                    }

                    comboConfigureRepeaterTls.DataSource = new BindingSource(tlsDataSource, null);
                    comboConfigureRepeaterTls.DisplayMember = "Value";
                    comboConfigureRepeaterTls.ValueMember = "Key";
                }
                comboConfigureRepeaterTls.Visible = true;

                // The TLS setting is selected through the byte cast of its enum value, matching
                // the dictionary keys.
                comboConfigureRepeaterTls.SelectedValue = (byte)repeater.InternetSecurity.Tls;

                // Auth mode is optional in the model. GetType on a nullable that holds a value
                // returns the underlying enum type, so the GetValues lookup runs on the auth mode
                // enum. A null auth mode hides the combo.
                if (repeater.InternetSecurity.Authmode != null)
                {
                    if (comboConfigureRepeaterAuthmode.DataSource == null)
                    {
                        comboConfigureRepeaterAuthmode.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiAuthmode));
                        comboConfigureRepeaterAuthmode.DisplayMember = "Description";
                        comboConfigureRepeaterAuthmode.ValueMember = "Value";
                    }
                    comboConfigureRepeaterAuthmode.Visible = true;
                    comboConfigureRepeaterAuthmode.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.InternetSecurity.Authmode.GetType()), repeater.InternetSecurity.Authmode);
                }
                else
                {
                    comboConfigureRepeaterAuthmode.Visible = false;
                }

                // SNI is also optional: a value shows the checkbox and sets its tick, and null
                // hides it.
                if (repeater.InternetSecurity.SNI != null)
                {
                    checkConfigureRepeaterSni.Visible = true;
                    checkConfigureRepeaterSni.Checked = (bool)repeater.InternetSecurity.SNI;
                }
                else
                {
                    checkConfigureRepeaterSni.Visible = false;
                }

                // The changed marks are applied to all three controls, including any hidden
                // because auth mode or SNI was null.
                SetControlChanged(comboConfigureRepeaterTls, repeater.UpdatedInternetSecurity);
                SetControlChanged(comboConfigureRepeaterAuthmode, repeater.UpdatedInternetSecurity);
                SetControlChanged(checkConfigureRepeaterSni, repeater.UpdatedInternetSecurity);
            }
            else
            {
                lblConfigRepeaterInternetSecurityNotSupported.Visible = true;
                comboConfigureRepeaterTls.Visible = false;
            }

            // Support Internet Settings (APN, NTP and SNTP)
            if (repeater.SupportInternetSettings)
            {
                lblConfigRepeaterApnNotSupported.Visible = false;
                lblConfigRepeaterNtpNotSupported.Visible = false;

                txtConfigRepeaterApn.Visible = true;
                // APN and NTP are free-text fields that share UpdatedInternetSettings.
                txtConfigRepeaterApn.Text = repeater.InternetSettings.APN;
                SetControlChanged(txtConfigRepeaterApn, repeater.UpdatedInternetSettings);

                txtConfigRepeaterNtp.Visible = true;
                txtConfigRepeaterNtp.Text = repeater.InternetSettings.NTP;
                SetControlChanged(txtConfigRepeaterNtp, repeater.UpdatedInternetSettings);

            }
            else
            {
                lblConfigRepeaterApnNotSupported.Visible = true;
                lblConfigRepeaterNtpNotSupported.Visible = true;

                txtConfigRepeaterApn.Visible = false;
                txtConfigRepeaterNtp.Visible = false;
            }

            // Support Cloud Modem Settings (GPRS enabled)
            if (repeater.SupportModemSettings)
            {
                lblConfigRepeaterGprsEnabledNotSupported.Visible = false;

                chkConfigRepeaterGprsEnabled.Visible = true;
                // GPRS enabled is read from ModemSettings and tied to UpdatedModemSettings.
                chkConfigRepeaterGprsEnabled.Checked = repeater.ModemSettings.GprsEnabled;
                SetControlChanged(chkConfigRepeaterGprsEnabled, repeater.UpdatedModemSettings);
            }
            else
            {
                lblConfigRepeaterGprsEnabledNotSupported.Visible = true;
                chkConfigRepeaterGprsEnabled.Visible = false;
            }

            // Support Cloud Modem Version
            if (repeater.SupportModemVersion)
            {
                lblConfigRepeaterModemVersionNotSupported.Visible = false;
                lblConfigRepeaterModemVersion.Visible = true;
                // The modem version is display only and gets no changed mark.
                lblConfigRepeaterModemVersion.Text = repeater.ModemVersion;
            }
            else
            {
                lblConfigRepeaterModemVersionNotSupported.Visible = true;
                lblConfigRepeaterModemVersion.Visible = false;
            }

            //Support Modem Comm Alwasys Online
            if (repeater.SupportCommAlwaysOnline)
            {
                lblConfigRepeaterModemCommAlwaysOnlineNotSupported.Visible = false;
                chkConfigRepeaterModemCommAlwaysOnline.Visible = true;
                chkConfigRepeaterModemCommAlwaysOnline.Checked = repeater.ModemCommAlwaysOnline;
                SetControlChanged(chkConfigRepeaterModemCommAlwaysOnline, repeater.UpdatedModemCommAlwaysOnline);
            }
            else
            {
                lblConfigRepeaterModemCommAlwaysOnlineNotSupported.Visible = true;
                chkConfigRepeaterModemCommAlwaysOnline.Visible = false;
            }

            // Ethernet
            if (repeater.SupportEthernetSettings)
            {
                // The Ethernet flag only toggles the refresh button. DHCP, MAC, IP, mask, gateway
                // and DNS each have their own Support flag below.
                btnConfigRepeaterRefreshEthernetSettings.Visible = true;
            }
            else
            {
                btnConfigRepeaterRefreshEthernetSettings.Visible = false;
            }

            if (repeater.SupportDhcpEnabled)
            {
                lblConfigRepeaterDhcpEnabledNotSupported.Visible = false;
                chkConfigRepeaterDhcpEnabled.Visible = true;
                chkConfigRepeaterDhcpEnabled.Checked = repeater.DhcpEnabled;
                SetControlChanged(chkConfigRepeaterDhcpEnabled, repeater.UpdatedDhcpEnabled);
            }
            else
            {
                lblConfigRepeaterDhcpEnabledNotSupported.Visible = true;
                chkConfigRepeaterDhcpEnabled.Visible = false;
            }

            if (repeater.SupportMacAddress)
            {
                lblConfigRepeaterMacAddressNotSupported.Visible = false;
                txtConfigRepeaterMacAddress.Visible = true;
                // The MAC address is display only and gets no changed mark.
                txtConfigRepeaterMacAddress.Text = repeater.MacAddress;
            }
            else
            {
                lblConfigRepeaterMacAddressNotSupported.Visible = true;
                txtConfigRepeaterMacAddress.Visible = false;
            }

            if (repeater.SupportIpAddress)
            {
                lblConfigRepeaterIpAddressNotSupported.Visible = false;
                txtConfigRepeaterIpAddress.Visible = true;
                txtConfigRepeaterIpAddress.Text = repeater.IpAddress;
                // IP address, network mask, gateway and DNS are editable strings, each tied to its
                // own Updated flag.
                SetControlChanged(txtConfigRepeaterIpAddress, repeater.UpdatedIpAddress);
            }
            else
            {
                lblConfigRepeaterIpAddressNotSupported.Visible = true;
                txtConfigRepeaterIpAddress.Visible = false;
            }

            if (repeater.SupportNetworkMask)
            {
                lblConfigRepeaterNetworkMaskNotSupported.Visible = false;
                txtConfigRepeaterNetworkMask.Visible = true;
                txtConfigRepeaterNetworkMask.Text = repeater.NetworkMask;
                SetControlChanged(txtConfigRepeaterNetworkMask, repeater.UpdatedNetworkMask);
            }
            else
            {
                lblConfigRepeaterNetworkMaskNotSupported.Visible = true;
                txtConfigRepeaterNetworkMask.Visible = false;
            }

            if (repeater.SupportStandardGatewayAddress)
            {
                lblConfigRepeaterStandardGatewayAddressNotSupported.Visible = false;
                txtConfigRepeaterStandardGatewayAddress.Visible = true;
                txtConfigRepeaterStandardGatewayAddress.Text = repeater.StandardGatewayAddress;
                SetControlChanged(txtConfigRepeaterStandardGatewayAddress, repeater.UpdatedStandardGatewayAddress);
            }
            else
            {
                lblConfigRepeaterStandardGatewayAddressNotSupported.Visible = true;
                txtConfigRepeaterStandardGatewayAddress.Visible = false;
            }

            if (repeater.SupportDnsAddress)
            {
                lblConfigRepeaterDnsAddressNotSupported.Visible = false;
                txtConfigRepeaterDnsAddress.Visible = true;
                txtConfigRepeaterDnsAddress.Text = repeater.DnsAddress;
                SetControlChanged(txtConfigRepeaterDnsAddress, repeater.UpdatedDnsAddress);
            }
            else
            {
                lblConfigRepeaterDnsAddressNotSupported.Visible = true;
                txtConfigRepeaterDnsAddress.Visible = false;
            }

            // Network Status Http
            if (repeater.SupportNetworkStatus)
            {
                lblConfigRepeaterNetworkStatusNotSupported.Visible = false;
                txtConfigRepeaterNetworkStatus.Visible = true;
                // The network status is display only and gets no changed mark.
                txtConfigRepeaterNetworkStatus.Text = repeater.NetworkStatus;
            }
            else
            {
                lblConfigRepeaterNetworkStatusNotSupported.Visible = true;
                txtConfigRepeaterNetworkStatus.Visible = false;
            }

            // Show/Hide new firmware upgrade controls

            // if new firmware upgrade is supported show the controls for the mcu
            if (repeater.SupportUpgradeBridge)
            {
                // mcu 1 text
                btnConfigRepeaterMqttUpgradeBridge.Enabled = true;
                // Upgrade controls are enabled or disabled rather than shown or hidden, so
                // repeaters without upgrade support still see them, greyed out.
                lblConfigRepeaterMqttUpgradeMcu1.Enabled = true;
                lblConfigRepeaterMqttUpgradeMcu1HardwareModel.Enabled = true;
                lblConfigRepeaterMqttUpgradeMcu1HardwareVersion.Enabled = true;
                lblConfigRepeaterMqttUpgradeMcu1FirmwareVersion.Enabled = true;

                // mcu 1 values
                lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue.Enabled = true;
                lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue.Enabled = true;
                lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue.Enabled = true;

                lblConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion.Enabled = true;
                lblConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl.Enabled = true;
                txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion.Enabled = true;
                txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl.Enabled = true;

                // also populate with proper values
                lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue.Text = $"{repeater.Version.HwModel}";
                // MCU 1 values come from the main Version and are printed through interpolation.
                lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue.Text = $"{repeater.Version.HwVersion}";
                lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue.Text = $"{repeater.Version.Svn}";

                // A second MCU counts as present only when NbrOfMcus is above 1 and
                // ExtraMcuVersions has at least one entry. Its data is ExtraMcuVersions[0], the
                // same entry the network interface label uses.
                if (repeater.NbrOfMcus > 1 && repeater.ExtraMcuVersions?.Length > 0)
                {
                    EnapiVersion mcu2Version = repeater.ExtraMcuVersions[0];

                    // mcu 2
                    lblConfigRepeaterMqttUpgradeMcu2.Enabled = true;
                    lblConfigRepeaterMqttUpgradeMcu2HardwareModel.Enabled = true;
                    lblConfigRepeaterMqttUpgradeMcu2HardwareVersion.Enabled = true;
                    lblConfigRepeaterMqttUpgradeMcu2FirmwareVersion.Enabled = true;

                    // mcu 2 values
                    lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue.Enabled = true;
                    lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue.Enabled = true;
                    lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue.Enabled = true;

                    lblConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion.Enabled = true;
                    lblConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Enabled = true;
                    txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion.Enabled = true;
                    txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Enabled = true;

                    // populate with proper values
                    lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue.Text = $"{mcu2Version.HwModel}";
                    lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue.Text = $"{mcu2Version.HwVersion}";
                    lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue.Text = $"{mcu2Version.Svn}";
                }
                else
                {
                    // mcu 2
                    lblConfigRepeaterMqttUpgradeMcu2.Enabled = false;
                    lblConfigRepeaterMqttUpgradeMcu2HardwareModel.Enabled = false;
                    lblConfigRepeaterMqttUpgradeMcu2HardwareVersion.Enabled = false;
                    lblConfigRepeaterMqttUpgradeMcu2FirmwareVersion.Enabled = false;

                    // mcu 2 values
                    lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue.Enabled = false;
                    lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue.Enabled = false;
                    lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue.Enabled = false;

                    lblConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion.Enabled = false;
                    lblConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Enabled = false;
                    txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion.Enabled = false;
                    txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Enabled = false;

                    // populate with N/S values
                    lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue.Text = "N/A";
                    lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue.Text = "N/A";
                    lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue.Text = "N/A";
                }
            }
            else
            {
                // mcu 1 text
                lblConfigRepeaterMqttUpgradeMcu1.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu1HardwareModel.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu1HardwareVersion.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu1FirmwareVersion.Enabled = false;

                // mcu 1 values
                lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue.Enabled = false;

                lblConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl.Enabled = false;
                txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion.Enabled = false;
                txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl.Enabled = false;

                // mcu 2
                lblConfigRepeaterMqttUpgradeMcu2.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu2HardwareModel.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu2HardwareVersion.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu2FirmwareVersion.Enabled = false;

                // mcu 2 values
                lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue.Enabled = false;

                lblConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion.Enabled = false;
                lblConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Enabled = false;
                txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion.Enabled = false;
                txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Enabled = false;

                // populate with N/S values
                lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue.Text = "N/A";
                lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue.Text = "N/A";
                lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue.Text = "N/A";

                lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue.Text = "N/A";
                lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue.Text = "N/A";
                lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue.Text = "N/A";
            }

            // if new modem upgrade is supported show the controls for the mcu
            if (repeater.SupportUpgradeBridgeModem)
            {
                // mcu's
                btnConfigRepeaterMqttUpgradeBridgeModem.Enabled = true;
                lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue.Enabled = true;

                txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl.Enabled = true;

                // also populate with proper values
                lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue.Text = repeater.ModemVersion ?? string.Empty;
            }
            else
            {
                // mcu's values
                lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue.Enabled = false;

                txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl.Enabled = false;

                // Without modem upgrade support the current modem version label reads "N/A" and
                // the URL box is disabled.
                lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue.Text = "N/A";
            }

            if (repeater.SupportMaxDevices)
            {
                lblConfigureRepeaterMiotyMaxDevicesNotSupported.Visible = false;
                txtConfigureRepeaterMiotyMaxDevices.Visible = true;
                // The maximum device count is shown through interpolation, with its own changed
                // flag.
                txtConfigureRepeaterMiotyMaxDevices.Text = $"{repeater.MaxDevices}";
                SetControlChanged(txtConfigureRepeaterMiotyMaxDevices, repeater.UpdatedMaxDevices);
            }
            else
            {
                lblConfigureRepeaterMiotyMaxDevicesNotSupported.Visible = true;
                txtConfigureRepeaterMiotyMaxDevices.Visible = false;
            }

            if (repeater.SupportIgnoreDutyCycle)
            {
                lblConfigureRepeaterMiotyIgnoreDutyCycleNotSupported.Visible = false;
                checkConfigureRepeaterMiotyIgnoreDutyCycle.Visible = true;
                // The duty cycle checkbox reflects IgnoreDutyCycle directly.
                checkConfigureRepeaterMiotyIgnoreDutyCycle.Checked = repeater.IgnoreDutyCycle;
                SetControlChanged(checkConfigureRepeaterMiotyIgnoreDutyCycle, repeater.UpdatedIgnoreDutyCycle);
            }
            else
            {
                lblConfigureRepeaterMiotyIgnoreDutyCycleNotSupported.Visible = true;
                checkConfigureRepeaterMiotyIgnoreDutyCycle.Visible = false;
            }

            if (repeater.SupportAutomaticMeterListClear)
            {
                lblConfigureRepeaterMiotyAutomaticMeterListClearNotSupported.Visible = false;
                checkConfigureRepeaterMiotyAutomaticMeterListClear.Visible = true;
                checkConfigureRepeaterMiotyAutomaticMeterListClear.Checked = repeater.AutomaticMeterListClear;
                SetControlChanged(checkConfigureRepeaterMiotyAutomaticMeterListClear, repeater.UpdatedAutomaticMeterListClear);
            }
            else
            {
                lblConfigureRepeaterMiotyAutomaticMeterListClearNotSupported.Visible = true;
                checkConfigureRepeaterMiotyAutomaticMeterListClear.Visible = false;
            }

            if (repeater.SupportMiotyFormat)
            {
                lblConfigureRepeaterMiotyFormatNotSupported.Visible = false;
                comboConfigureRepeaterMiotyFormat.Visible = true;
                if (comboConfigureRepeaterMiotyFormat.DataSource == null)
                {
                    comboConfigureRepeaterMiotyFormat.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiMiotyFormat));
                    comboConfigureRepeaterMiotyFormat.DisplayMember = "Description";
                    comboConfigureRepeaterMiotyFormat.ValueMember = "Value";
                }
                // The format is selected by enum value against the description list's Value
                // member. The list is bound once.
                comboConfigureRepeaterMiotyFormat.SelectedValue = repeater.MiotyFormat;
                SetControlChanged(comboConfigureRepeaterMiotyFormat, repeater.UpdatedMiotyFormat);
            }
            else
            {
                lblConfigureRepeaterMiotyFormatNotSupported.Visible = true;
                comboConfigureRepeaterMiotyFormat.Visible = false;
            }

            if (repeater.SupportLbtMiotyBridge)
            {
                lblConfigureRepeaterLbtMiotyBridgeNotSupported.Visible = false;
                comboConfigureRepeaterLbtMiotyBridge.Visible = true;
                if (comboConfigureRepeaterLbtMiotyBridge.DataSource == null)
                {
                    comboConfigureRepeaterLbtMiotyBridge.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiLbtMiotyBridge));
                    comboConfigureRepeaterLbtMiotyBridge.DisplayMember = "Description";
                    comboConfigureRepeaterLbtMiotyBridge.ValueMember = "Value";
                }
                // The listen-before-talk setting is selected by enum value, like the format combo
                // above.
                comboConfigureRepeaterLbtMiotyBridge.SelectedValue = repeater.LbtMiotyBridge;
                SetControlChanged(comboConfigureRepeaterLbtMiotyBridge, repeater.UpdatedLbtMiotyBridge);
            }
            else
            {
                lblConfigureRepeaterLbtMiotyBridgeNotSupported.Visible = true;
                comboConfigureRepeaterLbtMiotyBridge.Visible = false;
            }

            if (repeater.SupportAsyncSyncSupression)
            {
                lblConfigureRepeaterMiotyAsyncSyncNotSupported.Visible = false;
                checkConfigRepeaterMiotyAsyncSyncSupression.Visible = true;
                checkConfigRepeaterMiotyAsyncSyncSupression.Checked = repeater.AsyncSyncSupression;
                SetControlChanged(checkConfigRepeaterMiotyAsyncSyncSupression, repeater.UpdatedAsyncSyncSupression);
            }
            else
            {
                lblConfigureRepeaterMiotyAsyncSyncNotSupported.Visible = true;
                checkConfigRepeaterMiotyAsyncSyncSupression.Visible = false;
            }

            if (repeater.SupportMiotyTestPacket)
            {
                lblConfigureRepeaterMiotyTestPacketNotSupported.Visible = false;
                btnConfigureRepeaterMiotyTestPacket.Visible = true;
            }
            else
            {
                lblConfigureRepeaterMiotyTestPacketNotSupported.Visible = true;
                btnConfigureRepeaterMiotyTestPacket.Visible = false;
            }

            // Support Extension Card Type
            if (repeater.SupportExtensionCardType)
            {
                lblConfigRepeaterBridgeExtensionCardTypeNotSupported.Visible = false;
                lblConfigRepeaterBridgeExtensionCardType.Visible = true;
                // The extension card type is shown as its enum description text; it has no changed
                // mark.
                lblConfigRepeaterBridgeExtensionCardType.Text = EnumHelper.GetDescriptionFromEnumValue(repeater.ExtensionCardType);
            }
            else
            {
                lblConfigRepeaterBridgeExtensionCardTypeNotSupported.Visible = true;
                lblConfigRepeaterBridgeExtensionCardType.Visible = false;
            }

            // Support Extension Card Read Interval
            if (repeater.SupportExtensionCardReadInterval)
            {
                lblConfigRepeaterBridgeExtensionCardReadIntervalNotSupported.Visible = false;
                txtConfigRepeaterBridgeExtensionCardReadInterval.Visible = true;
                txtConfigRepeaterBridgeExtensionCardReadInterval.Text = $"{repeater.ExtensionCardReadInterval}";
                SetControlChanged(txtConfigRepeaterBridgeExtensionCardReadInterval, repeater.UpdatedExtensionCardReadInterval);
            }
            else
            {
                lblConfigRepeaterBridgeExtensionCardReadIntervalNotSupported.Visible = true;
                txtConfigRepeaterBridgeExtensionCardReadInterval.Visible = false;
            }

            // Support Pulse Voltage
            if (repeater.SupportPulseVoltage)
            {
                lblConfigRepeaterBridgeExtensionCardPulseVoltageNotSupported.Visible = false;
                lblConfigRepeaterBridgeExtensionCardPulseVoltage.Visible = true;
                checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled.Visible = true;
                checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled.Checked = repeater.PulseVoltage.Enabled;
                // Voltage is shown in millivolts with an mV suffix, for example 3300 becomes
                // "3300mV". Only the enabled checkbox carries the changed mark.
                lblConfigRepeaterBridgeExtensionCardPulseVoltage.Text = $"{repeater.PulseVoltage.VoltageInMillis}mV";
                SetControlChanged(checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled, repeater.UpdatedPulseVoltage);
            }
            else
            {
                lblConfigRepeaterBridgeExtensionCardPulseVoltageNotSupported.Visible = true;
                lblConfigRepeaterBridgeExtensionCardPulseVoltage.Visible = false;
                checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled.Visible = false;
            }

            // Support Pulse
            if (repeater.SupportPulse)
            {
                lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported0.Visible = false;
                lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported1.Visible = false;
                txtConfigRepeaterBridgeExtensionCardPulseCount0.Visible = true;
                txtConfigRepeaterBridgeExtensionCardPulseCount1.Visible = true;
                // Pulse, UpdatedPulse and the text boxes work in pairs for channels 0 and 1, so
                // the model arrays must hold at least two entries.
                txtConfigRepeaterBridgeExtensionCardPulseCount0.Text = $"{repeater.Pulse[0]}";
                SetControlChanged(txtConfigRepeaterBridgeExtensionCardPulseCount0, repeater.UpdatedPulse[0]);
                txtConfigRepeaterBridgeExtensionCardPulseCount1.Text = $"{repeater.Pulse[1]}";
                SetControlChanged(txtConfigRepeaterBridgeExtensionCardPulseCount1, repeater.UpdatedPulse[1]);
            }
            else
            {
                lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported0.Visible = true;
                lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported1.Visible = true;
                txtConfigRepeaterBridgeExtensionCardPulseCount0.Visible = false;
                txtConfigRepeaterBridgeExtensionCardPulseCount1.Visible = false;
            }

            // Support Pulse Factor
            if (repeater.SupportPulseFactor)
            {
                lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported0.Visible = false;
                lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported1.Visible = false;
                txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0.Visible = true;
                lblConfigRepeaterBridgeExtensionCardPulseFactorDivider0.Visible = true;
                txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0.Visible = true;
                txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1.Visible = true;
                lblConfigRepeaterBridgeExtensionCardPulseFactorDivider1.Visible = true;
                txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1.Visible = true;
                // Each channel's factor is shown as numerator and denominator in separate boxes,
                // and both boxes of a channel share that channel's UpdatedPulseFactor flag.
                txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0.Text = $"{repeater.PulseFactor[0].Numerator}";
                txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0.Text = $"{repeater.PulseFactor[0].Denominator}";
                SetControlChanged(txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0, repeater.UpdatedPulseFactor[0]);
                SetControlChanged(txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0, repeater.UpdatedPulseFactor[0]);
                txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1.Text = $"{repeater.PulseFactor[1].Numerator}";
                txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1.Text = $"{repeater.PulseFactor[1].Denominator}";
                SetControlChanged(txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1, repeater.UpdatedPulseFactor[1]);
                SetControlChanged(txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1, repeater.UpdatedPulseFactor[1]);
            }
            else
            {
                lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported0.Visible = true;
                lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported1.Visible = true;
                txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0.Visible = false;
                lblConfigRepeaterBridgeExtensionCardPulseFactorDivider0.Visible = false;
                txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0.Visible = false;
                txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1.Visible = false;
                lblConfigRepeaterBridgeExtensionCardPulseFactorDivider1.Visible = false;
                txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1.Visible = false;
            }

            // Support Pulse Length
            if (repeater.SupportPulseLength)
            {
                lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported0.Visible = false;
                lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported1.Visible = false;
                txtConfigRepeaterBridgeExtensionCardPulseLength0.Visible = true;
                txtConfigRepeaterBridgeExtensionCardPulseLength1.Visible = true;
                // Pulse length follows the same two-channel pattern: index 0 and 1 of PulseLength
                // and UpdatedPulseLength.
                txtConfigRepeaterBridgeExtensionCardPulseLength0.Text = $"{repeater.PulseLength[0]}";
                SetControlChanged(txtConfigRepeaterBridgeExtensionCardPulseLength0, repeater.UpdatedPulseLength[0]);
                txtConfigRepeaterBridgeExtensionCardPulseLength1.Text = $"{repeater.PulseLength[1]}";
                SetControlChanged(txtConfigRepeaterBridgeExtensionCardPulseLength1, repeater.UpdatedPulseLength[1]);
            }
            else
            {
                lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported0.Visible = true;
                lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported1.Visible = true;
                txtConfigRepeaterBridgeExtensionCardPulseLength0.Visible = false;
                txtConfigRepeaterBridgeExtensionCardPulseLength1.Visible = false;
            }

            // Support Pulse Pullup
            if (repeater.SupportPulsePullup)
            {
                lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported0.Visible = false;
                lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported1.Visible = false;
                comboConfigRepeaterBridgeExtensionCardPulsePullup0.Visible = true;
                comboConfigRepeaterBridgeExtensionCardPulsePullup1.Visible = true;
                // Each pullup combo binds its own description list once, so the two channels keep
                // independent selections.
                if (comboConfigRepeaterBridgeExtensionCardPulsePullup0.DataSource == null)
                {
                    comboConfigRepeaterBridgeExtensionCardPulsePullup0.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiPulsePullup));
                    comboConfigRepeaterBridgeExtensionCardPulsePullup0.DisplayMember = "Description";
                    comboConfigRepeaterBridgeExtensionCardPulsePullup0.ValueMember = "Value";
                }
                if (comboConfigRepeaterBridgeExtensionCardPulsePullup1.DataSource == null)
                {
                    comboConfigRepeaterBridgeExtensionCardPulsePullup1.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiPulsePullup));
                    comboConfigRepeaterBridgeExtensionCardPulsePullup1.DisplayMember = "Description";
                    comboConfigRepeaterBridgeExtensionCardPulsePullup1.ValueMember = "Value";
                }
                // Each channel's pullup is selected by enum value and marked with its own entry of
                // UpdatedPulsePullup.
                comboConfigRepeaterBridgeExtensionCardPulsePullup0.SelectedValue = repeater.PulsePullup[0];
                SetControlChanged(comboConfigRepeaterBridgeExtensionCardPulsePullup0, repeater.UpdatedPulsePullup[0]);
                comboConfigRepeaterBridgeExtensionCardPulsePullup1.SelectedValue = repeater.PulsePullup[1];
                SetControlChanged(comboConfigRepeaterBridgeExtensionCardPulsePullup1, repeater.UpdatedPulsePullup[1]);
            }
            else
            {
                lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported0.Visible = true;
                lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported1.Visible = true;
                comboConfigRepeaterBridgeExtensionCardPulsePullup0.Visible = false;
                comboConfigRepeaterBridgeExtensionCardPulsePullup1.Visible = false;
            }

            // Update battery life based on values for listen pause timers
            updateConfigRepeaterBattery(repeater.ListenTimerInSeconds, repeater.PauseTimerInSeconds);
        }
    }
}
