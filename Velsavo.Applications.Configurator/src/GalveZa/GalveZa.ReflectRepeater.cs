/*
 * Copies a RepeaterModel into the repeater configuration controls of the form and decides which
 * controls are shown for the device's firmware. Each setting is written to its control, and then
 * SetControlChanged is called with the model's matching Updated flag. Groups of settings are gated
 * on the Version and Svn numbers of the firmware, and "not supported" labels take the place of
 * controls for older firmware. The fixed option lists of several combo boxes are built only while
 * their DataSource is still null, so later calls reuse the bindings. The method ends by
 * recalculating the battery display from the listen and pause timers.
 */
using log4net;
using log4net.Config;
using GalveZa.Helpers;
using GalveZa.Models;
using Velsavo.DataTransferUnit;
using Velsavo.Enapi;
using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Mbus;
using Mbus.Models;
using SerialNetFramework;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Enapi;
using Velsavo.Helpers;
using GalveZa.Actions.UART.UxHelpers;
using Velsavo.Grpc.V1.Models.Enums;
using GalveZa.Grpc;
using GalveZa.Actions.UART;

namespace GalveZa
{
    public partial class GalveZa : Form
    {
        /// <summary>
        /// Reflect new repeater data object on the Ux
        /// </summary>
        private void ReflectRepeaterObjectOnUx(RepeaterModel repeater)
        {
            Logger.Debug("Reflecting repeater data on Ux");
            // The model is stored as the form's current repeater first, and the version below is
            // read back through that property, so both refer to the same object.
            this.CurrentRepeater = repeater;
            var ver = CurrentRepeater.Version;
            // Example: Version 11 with Svn 114 gives the label text "Version: 11 (114)".
            this.lblConfigRepeaterVersion.Text = "Version: " + ver.Version + $" ({ver.Svn})";

            // The data source is the raw enum value array, so each item's position matches the
            // index that Array.IndexOf computes on the next line.
            comboConfigRepeaterMbusInput.DataSource = Enum.GetValues(typeof(EnapiMbusModeType));
            // Array.IndexOf looks up the model's value in Enum.GetValues of the same enum type. A
            // value that is not defined gives -1, and that clears the selection instead of
            // throwing.
            comboConfigRepeaterMbusInput.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.MbusMode.InputMode.GetType()), repeater.MbusMode.InputMode);
            SetControlChanged(comboConfigRepeaterMbusInput, repeater.UpdatedMbusModeInput);

            comboConfigRepeaterMbusOutput.DataSource = Enum.GetValues(typeof(EnapiMbusModeType));
            comboConfigRepeaterMbusOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.MbusMode.OutputMode.GetType()), repeater.MbusMode.OutputMode);
            SetControlChanged(comboConfigRepeaterMbusOutput, repeater.UpdatedMbusModeOutput);
            // DisplayMember and ValueMember are set before DataSource, so the binding picks them
            // up when the list is attached.
            comboConfigRepeaterMbusFrameFormatOutput.DisplayMember = "Description";
            comboConfigRepeaterMbusFrameFormatOutput.ValueMember = "Value";
            comboConfigRepeaterMbusFrameFormatOutput.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiMbusFrameFormat));
            // The index comes from Enum.GetValues, but the items come from EnumHelper's
            // description list, so this relies on the helper returning the entries in the same
            // order as Enum.GetValues.
            comboConfigRepeaterMbusFrameFormatOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.MbusMode.OutputModeFormat.GetType()), repeater.MbusMode.OutputModeFormat);
            SetControlChanged(comboConfigRepeaterMbusFrameFormatOutput, repeater.UpdatedMbusFrameFormatOutput);

            // The stored timer value is used directly as the item index, so a value of 2 selects
            // the third preset entry. A value outside the item range makes the ComboBox throw
            // ArgumentOutOfRangeException.
            comboConfigRepeaterSupressionTimer.SelectedIndex = Convert.ToInt32(repeater.SupressionTimer);
            SetControlChanged(comboConfigRepeaterSupressionTimer, repeater.UpdatedSupressionTimer);

            // Numeric timers and limits are shown as their plain ToString form, and each is then
            // flagged with its own Updated property.
            txtConfigRepeaterListenTimer.Text = repeater.ListenTimer.ToString();
            SetControlChanged(txtConfigRepeaterListenTimer, repeater.UpdatedListenTimer);

            txtConfigRepeaterPauseTimer.Text = repeater.PauseTimer.ToString();
            SetControlChanged(txtConfigRepeaterPauseTimer, repeater.UpdatedPauseTimer);

            txtConfigRepeaterStartupReedTimer.Text = repeater.StartupReedTimer.ToString();
            SetControlChanged(txtConfigRepeaterStartupReedTimer, repeater.UpdatedStartupReedTimer);

            txtConfigRepeaterMinRSSI.Text = repeater.MinRSSI.ToString();
            SetControlChanged(txtConfigRepeaterMinRSSI, repeater.UpdatedMinRSSI);

            txtConfigRepeaterMaxHops.Text = repeater.MaxHops.ToString();
            SetControlChanged(txtConfigRepeaterMaxHops, repeater.UpdatedMaxHops);

            // The ID is upper-cased before the comparison, so both "ffffffff" and "FFFFFFFF" are
            // shown as an empty box. A null ID makes the ?. chain yield null, which fails the test
            // and is assigned as is in the else branch.
            if (repeater.NextHopRepeaterId?.ToUpper().ToString() == "FFFFFFFF")
            {
                txtConfigRepeaterNextHopRepeaterId.Text = "";
            }
            else
            {
                txtConfigRepeaterNextHopRepeaterId.Text = repeater.NextHopRepeaterId;
            }
            SetControlChanged(txtConfigRepeaterNextHopRepeaterId, repeater.UpdatedNextHopRepeaterId);

            // The four accepted repeater IDs follow the same rule as the next-hop ID: the all-F
            // value is shown blank, and any other value is shown verbatim.
            if (repeater.AcceptedRepeaterId0?.ToUpper().ToString() == "FFFFFFFF")
            {
                txtConfigRepeaterAcceptedRepeaterId0.Text = "";
            }
            else
            {
                txtConfigRepeaterAcceptedRepeaterId0.Text = repeater.AcceptedRepeaterId0;
            }
            SetControlChanged(txtConfigRepeaterAcceptedRepeaterId0, repeater.UpdatedAcceptedRepeaterId0);

            if (repeater.AcceptedRepeaterId1?.ToUpper().ToString() == "FFFFFFFF")
            {
                txtConfigRepeaterAcceptedRepeaterId1.Text = "";
            }
            else
            {
                txtConfigRepeaterAcceptedRepeaterId1.Text = repeater.AcceptedRepeaterId1;
            }
            SetControlChanged(txtConfigRepeaterAcceptedRepeaterId1, repeater.UpdatedAcceptedRepeaterId1);

            if (repeater.AcceptedRepeaterId2?.ToUpper().ToString() == "FFFFFFFF")
            {
                txtConfigRepeaterAcceptedRepeaterId2.Text = "";
            }
            else
            {
                txtConfigRepeaterAcceptedRepeaterId2.Text = repeater.AcceptedRepeaterId2;
            }
            SetControlChanged(txtConfigRepeaterAcceptedRepeaterId2, repeater.UpdatedAcceptedRepeaterId2);

            if (repeater.AcceptedRepeaterId3?.ToUpper().ToString() == "FFFFFFFF")
            {
                txtConfigRepeaterAcceptedRepeaterId3.Text = "";
            }
            else
            {
                txtConfigRepeaterAcceptedRepeaterId3.Text = repeater.AcceptedRepeaterId3;
            }
            SetControlChanged(txtConfigRepeaterAcceptedRepeaterId3, repeater.UpdatedAcceptedRepeaterId3);

            // The checkbox takes the boolean directly; no firmware gate applies to AppendRssi.
            checkConfigRepeaterAppendRssi.Checked = repeater.AppendRssi;
            SetControlChanged(checkConfigRepeaterAppendRssi, repeater.UpdatedAppendRssi);

            //Supported for versions 11.114 and newer
            if ((ver.Version == 11 && ver.Svn >= 114) || ver.Version >= 12)
            {
                // Gate for monthly reading: 11.113 falls into the else branch, while 11.114, 12.0
                // and later show the controls. A version below 11 is hidden again by the
                // ver.Version >= 11 branch further down.
                lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Visible = false;
                lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Visible = false;
                lblConfigRepeaterMonthlyReadingListenTimerExplanation.Visible = true;
                lblConfigRepeaterMonthlyReadingStartDayPrefix.Visible = true;
                lblConfigRepeaterMonthlyReadingStartDaySuffix.Visible = true;

                //Update Monthly Reading Start Day
                if (comboConfigureRepeaterMonthlyReadingStartDay.DataSource == null)
                {
                    // The keys are the days of the month, 1 to 31, and the values are the ordinal
                    // labels shown to the user. Because the list is built only once per form,
                    // later calls only change the selection.
                    var monthlyReadingStartDayOptions = new Dictionary<Byte, String>();
                    monthlyReadingStartDayOptions.Add(1, "1st");
                    monthlyReadingStartDayOptions.Add(2, "2nd");
                    monthlyReadingStartDayOptions.Add(3, "3rd");
                    monthlyReadingStartDayOptions.Add(4, "4th");
                    monthlyReadingStartDayOptions.Add(5, "5th");
                    monthlyReadingStartDayOptions.Add(6, "6th");
                    monthlyReadingStartDayOptions.Add(7, "7th");
                    monthlyReadingStartDayOptions.Add(8, "8th");
                    monthlyReadingStartDayOptions.Add(9, "9th");
                    monthlyReadingStartDayOptions.Add(10, "10th");
                    monthlyReadingStartDayOptions.Add(11, "11th");
                    monthlyReadingStartDayOptions.Add(12, "12th");
                    monthlyReadingStartDayOptions.Add(13, "13th");
                    monthlyReadingStartDayOptions.Add(14, "14th");
                    monthlyReadingStartDayOptions.Add(15, "15th");
                    monthlyReadingStartDayOptions.Add(16, "16th");
                    monthlyReadingStartDayOptions.Add(17, "17th");
                    monthlyReadingStartDayOptions.Add(18, "18th");
                    monthlyReadingStartDayOptions.Add(19, "19th");
                    monthlyReadingStartDayOptions.Add(20, "20th");
                    monthlyReadingStartDayOptions.Add(21, "21st");
                    monthlyReadingStartDayOptions.Add(22, "22nd");
                    monthlyReadingStartDayOptions.Add(23, "23rd");
                    monthlyReadingStartDayOptions.Add(24, "24th");
                    monthlyReadingStartDayOptions.Add(25, "25th");
                    monthlyReadingStartDayOptions.Add(26, "26th");
                    monthlyReadingStartDayOptions.Add(27, "27th");
                    monthlyReadingStartDayOptions.Add(28, "28th");
                    monthlyReadingStartDayOptions.Add(29, "29th");
                    monthlyReadingStartDayOptions.Add(30, "30th");
                    monthlyReadingStartDayOptions.Add(31, "31st");

                    // The dictionary is wrapped in a BindingSource, so each combo item is a
                    // KeyValuePair<byte, string>. The casts further down depend on that item type.
                    comboConfigureRepeaterMonthlyReadingStartDay.DataSource = new BindingSource(monthlyReadingStartDayOptions, null);
                    comboConfigureRepeaterMonthlyReadingStartDay.DisplayMember = "Value";
                    comboConfigureRepeaterMonthlyReadingStartDay.ValueMember = "Key";
                }

                checkConfigRepeaterMonthlyReading.Visible = true;
                comboConfigureRepeaterMonthlyReadingStartDay.Visible = true;
                txtConfigRepeaterMonthlyReadingListenTimer.Visible = true;
                datePickerConfigRepeaterMonthlyReadingStartTime.Visible = true;
                // With a null MonthlyReading, the check box, start day, listen timer and picker
                // keep whatever state an earlier call left on them; only their visibility and
                // changed flags are updated.
                if (repeater.MonthlyReading != null)
                {
                    // The picker's current value is the default. In the "off" case, the assignment
                    // below writes the value back unchanged instead of resetting it.
                    var startTime = datePickerConfigRepeaterMonthlyReadingStartTime.Value;
                    if (repeater.MonthlyReading.StartTime == 65535)
                    {
                        //Start time of 65535 equals off
                        checkConfigRepeaterMonthlyReading.Checked = false;
                        datePickerConfigRepeaterMonthlyReadingStartTime.Enabled = false;
                        comboConfigureRepeaterMonthlyReadingStartDay.Enabled = false;
                        txtConfigRepeaterMonthlyReadingListenTimer.Enabled = false;
                    }
                    else
                    {
                        //Others are on
                        checkConfigRepeaterMonthlyReading.Checked = true;
                        datePickerConfigRepeaterMonthlyReadingStartTime.Enabled = true;
                        comboConfigureRepeaterMonthlyReadingStartDay.Enabled = true;
                        txtConfigRepeaterMonthlyReadingListenTimer.Enabled = true;

                        // StartTime counts minutes from midnight. The fixed date only gives
                        // AddMinutes a base: 90 gives 2000-01-01 01:30, and a value of 1440 or
                        // more rolls over into the next day.
                        var midnight = new DateTime(2000, 1, 1, 0, 0, 0);
                        startTime = midnight.AddMinutes(repeater.MonthlyReading.StartTime);

                        // The cast needs a selected item, because a null SelectedItem cannot be
                        // unboxed to the KeyValuePair struct.
                        var item = (KeyValuePair<byte, string>)comboConfigureRepeaterMonthlyReadingStartDay.SelectedItem;
                        if (item.Key != repeater.MonthlyReading.StartDayOfMonth)
                        {
                            // This is a linear search over the 31 items for the stored day. A day
                            // outside 1 to 31 finds no match, and the previous selection stays.
                            foreach(var day in comboConfigureRepeaterMonthlyReadingStartDay.Items)
                            {
                                if(((KeyValuePair<byte, string>)day).Key == repeater.MonthlyReading.StartDayOfMonth)
                                {
                                    comboConfigureRepeaterMonthlyReadingStartDay.SelectedItem = day;
                                    break;
                                }
                            }
                        }

                        // The listen time is shown in its plain numeric form.
                        txtConfigRepeaterMonthlyReadingListenTimer.Text = repeater.MonthlyReading.ListenTime.ToString() ?? "";
                    }

                    datePickerConfigRepeaterMonthlyReadingStartTime.Value = startTime;
                }

                // All three monthly-reading controls share the single UpdatedMonthlyReading flag,
                // so changing any part of the setting marks all of them.
                SetControlChanged(datePickerConfigRepeaterMonthlyReadingStartTime, repeater.UpdatedMonthlyReading);
                SetControlChanged(comboConfigureRepeaterMonthlyReadingStartDay, repeater.UpdatedMonthlyReading);
                SetControlChanged(txtConfigRepeaterMonthlyReadingListenTimer, repeater.UpdatedMonthlyReading);
            }
            else
            {
                // For firmware older than 11.114, all monthly-reading inputs are hidden and the
                // two "not supported" labels take their place.
                lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Visible = true;
                lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Visible = true;
                lblConfigRepeaterMonthlyReadingListenTimerExplanation.Visible = false;
                lblConfigRepeaterMonthlyReadingStartDayPrefix.Visible = false;
                lblConfigRepeaterMonthlyReadingStartDaySuffix.Visible = false;
                checkConfigRepeaterMonthlyReading.Visible = false;
                comboConfigureRepeaterMonthlyReadingStartDay.Visible = false;
                txtConfigRepeaterMonthlyReadingListenTimer.Visible = false;
                datePickerConfigRepeaterMonthlyReadingStartTime.Visible = false;
            }

            // Firmware 11 and newer gets the weekday start-time boxes, route-messages mode,
            // automatic or manual meter installation and antenna gain. Version 10 and older hides
            // all of these.
            if (ver.Version >= 11)
            {
                lblConfigRepeaterStartTimeWeekday.Visible = true;
                // The loop index is cast to DayOfWeek, so element 0 of
                // CheckConfigRepeaterStartTimeWeekdays stands for Sunday and element 6 for
                // Saturday. The array needs at least seven entries.
                for (int i = 0; i < 7; i++)
                {
                    var control = CheckConfigRepeaterStartTimeWeekdays[i];
                    control.Visible = true;

                    // When the model has no weekday list (null), every day is checked. Otherwise
                    // only the listed days are checked: a list containing Monday and Friday checks
                    // elements 1 and 5.
                    var shouldCheck = true;
                    if (repeater.StartTime.DaysOfWeek != null)
                    {
                        shouldCheck = repeater.StartTime.DaysOfWeek.Contains((DayOfWeek)i);
                    }
                    control.Checked = shouldCheck;

                    // Each weekday box is flagged with the same UpdatedStartTime flag that the
                    // start-time picker and period combo use below.
                    SetControlChanged(control, repeater.UpdatedStartTime);
                }

                //Show Route All Messages
                this.lblConfigRepeaterRouteAllMessagesNotSupported.Visible = false;
                this.comboConfigRepeaterRouteAllMessages.Visible = true;
                comboConfigRepeaterRouteAllMessages.DisplayMember = "Description";
                comboConfigRepeaterRouteAllMessages.ValueMember = "Value";
                // The description list is rebuilt on every call. The index on the next line again
                // relies on the same ordering as Enum.GetValues.
                comboConfigRepeaterRouteAllMessages.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiRouteMessagesMode));
                comboConfigRepeaterRouteAllMessages.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.RouteMessagesMode.GetType()), repeater.RouteMessagesMode);
                SetControlChanged(comboConfigRepeaterRouteAllMessages, repeater.UpdatedRouteMessagesMode);

                //Show automatic meter installation
                this.lblConfigRepeaterAutomaticMeterInstallationNotSupported.Visible = false;
                this.checkConfigRepeaterAutomaticMeterInstallation.Visible = true;
                this.checkConfigRepeaterAutomaticMeterInstallation.Checked = repeater.AutomaticMeterInstallation;
                SetControlChanged(checkConfigRepeaterAutomaticMeterInstallation, repeater.UpdatedAutomaticMeterInstallation);
                // Manual meter entry is enabled exactly when automatic installation is off in the
                // model. It follows the model's value, not the current state of the check box.
                var manualMeterInstallationEnabled = false;
                if (!repeater.AutomaticMeterInstallation)
                {
                    manualMeterInstallationEnabled = true;
                }
                // Both groups of manual-meter text boxes, the manufacturer codes and the
                // identification numbers, share the single enabled state.
                foreach (var box in TxtConfigRepeaterManualMetersAddManufacturerCodes)
                {
                    box.Enabled = manualMeterInstallationEnabled;
                }

                foreach (var box in TxtConfigRepeaterManualMetersAddIdentificationNumbers)
                {
                    box.Enabled = manualMeterInstallationEnabled;
                }

                this.btnConfigRepeaterManualMetersAdd.Enabled = manualMeterInstallationEnabled;
                if (manualMeterInstallationEnabled)
                {
                    // A null or empty selection, or a checked automatic-installation box, leaves
                    // the delete button disabled.
                    var selectedMeters = GetAllSelectedManualMeterIdentifiers();
                    if (selectedMeters == null ||
                        selectedMeters.Length == 0 ||
                        checkConfigRepeaterAutomaticMeterInstallation.Checked)
                    {
                        this.btnConfigRepeaterManualMetersDeleteSelected.Enabled = false;
                    }
                    else
                    {
                        this.btnConfigRepeaterManualMetersDeleteSelected.Enabled = true;
                    }
                }
                this.btnConfigRepeaterManualMetersDeleteSelected.Enabled = false; //No meters selected

                this.lblConfigRepeaterAntennaGainNotSupported.Visible = false;
                // The antenna gain options map keys 0 to 15 to labels from "+0 dBi" to "+15 dBi".
                // They are built once, like the other lazily bound lists.
                if (comboConfigRepeaterAntennaGain.DataSource == null)
                {
                    var antennaGainOptions = new Dictionary<Byte, String>();
                    antennaGainOptions.Add(0, "+0 dBi");
                    antennaGainOptions.Add(1, "+1 dBi");
                    antennaGainOptions.Add(2, "+2 dBi");
                    antennaGainOptions.Add(3, "+3 dBi");
                    antennaGainOptions.Add(4, "+4 dBi");
                    antennaGainOptions.Add(5, "+5 dBi");
                    antennaGainOptions.Add(6, "+6 dBi");
                    antennaGainOptions.Add(7, "+7 dBi");
                    antennaGainOptions.Add(8, "+8 dBi");
                    antennaGainOptions.Add(9, "+9 dBi");
                    antennaGainOptions.Add(10, "+10 dBi");
                    antennaGainOptions.Add(11, "+11 dBi");
                    antennaGainOptions.Add(12, "+12 dBi");
                    antennaGainOptions.Add(13, "+13 dBi");
                    antennaGainOptions.Add(14, "+14 dBi");
                    antennaGainOptions.Add(15, "+15 dBi");

                    comboConfigRepeaterAntennaGain.DataSource = new BindingSource(antennaGainOptions, null);
                    comboConfigRepeaterAntennaGain.DisplayMember = "Value";
                    comboConfigRepeaterAntennaGain.ValueMember = "Key";
                }
                comboConfigRepeaterAntennaGain.Visible = true;
                // A stored gain of 255 shows the "not supported by device" label and disables the
                // combo. Any other value is matched against the keys.
                if (repeater.AntennaGain == 255)
                {
                    lblConfigRepeaterAntennaGainNotSupportedByDevice.Visible = true;
                    comboConfigRepeaterAntennaGain.Enabled = false;
                }
                else
                {
                    lblConfigRepeaterAntennaGainNotSupportedByDevice.Visible = false;
                    comboConfigRepeaterAntennaGain.Enabled = true;
                    // The items are KeyValuePair<byte, string> because of the BindingSource over
                    // the dictionary. A value from 16 to 254 matches no key, and the previous
                    // selection remains.
                    foreach (KeyValuePair<byte, string> entry in comboConfigRepeaterAntennaGain.Items)
                    {
                        if (entry.Key == repeater.AntennaGain)
                        {
                            comboConfigRepeaterAntennaGain.SelectedItem = entry;
                            break;
                        }
                    }
                }
                // The changed flag is applied even when the combo is disabled for a stored value
                // of 255.
                SetControlChanged(comboConfigRepeaterAntennaGain, repeater.UpdatedAntennaGain);
            }
            else
            {
                // Every control group from the version-11 branch is hidden here, and its "not
                // supported" label is shown. The monthly-reading controls are hidden again,
                // because this path does not reach that earlier gate's visible state.
                this.lblConfigRepeaterStartTimeWeekday.Visible = false;

                foreach (var control in CheckConfigRepeaterStartTimeWeekdays)
                {
                    control.Visible = false;
                }

                //Hide Route All Messages
                this.lblConfigRepeaterRouteAllMessagesNotSupported.Visible = true;
                this.comboConfigRepeaterRouteAllMessages.Visible = false;

                //Hide automatic meter installation
                this.lblConfigRepeaterAutomaticMeterInstallationNotSupported.Visible = true;
                this.checkConfigRepeaterAutomaticMeterInstallation.Visible = false;
                foreach (var box in TxtConfigRepeaterManualMetersAddManufacturerCodes)
                {
                    box.Enabled = false;
                }

                foreach (var box in TxtConfigRepeaterManualMetersAddIdentificationNumbers)
                {
                    box.Enabled = false;
                }

                this.lblConfigRepeaterAntennaGainNotSupported.Visible = true;
                this.lblConfigRepeaterAntennaGainNotSupportedByDevice.Visible = false;
                this.comboConfigRepeaterAntennaGain.Visible = false;

                // These lines repeat the hiding of the monthly-reading controls from the earlier
                // gate, so a version below 11 always ends with them hidden.
                this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Visible = true;
                this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Visible = true;
                this.lblConfigRepeaterMonthlyReadingListenTimerExplanation.Visible = false;
                lblConfigRepeaterMonthlyReadingStartDayPrefix.Visible = false;
                lblConfigRepeaterMonthlyReadingStartDaySuffix.Visible = false;
                checkConfigRepeaterMonthlyReading.Visible = false;
                comboConfigureRepeaterMonthlyReadingStartDay.Visible = false;
                txtConfigRepeaterMonthlyReadingListenTimer.Visible = false;
                datePickerConfigRepeaterMonthlyReadingStartTime.Visible = false;
            }

            //Supported for versions 10.xx > 60 and 11 and newer
            if ((ver.Version == 10 && ver.Svn > 60) || ver.Version >= 11)
            {
                // Gate for encryption: 10.60 is hidden, while 10.61 and any version 11 or newer
                // show the AES key box, its info labels and the encryption mode combo.
                this.txtConfigRepeaterAesKey.Visible = true;
                this.lblAes_info.Visible = true;
                this.lblAes_info2.Visible = true;
                this.lblAesInfo_3.Visible = true;
                this.comboConfigRepeaterEncryptionMode.Visible = true;
                comboConfigRepeaterEncryptionMode.DisplayMember = "Description";
                comboConfigRepeaterEncryptionMode.ValueMember = "Value";
                comboConfigRepeaterEncryptionMode.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiEncryptionMode));
                // The selection index is found the same way as for the other description-backed
                // enums, by position in Enum.GetValues.
                comboConfigRepeaterEncryptionMode.SelectedIndex = Array.IndexOf(Enum.GetValues(repeater.EncryptionMode.GetType()), repeater.EncryptionMode);
                SetControlChanged(comboConfigRepeaterEncryptionMode, repeater.UpdatedEncryptionMode);
            }
            else
            {
                // For older firmware, the AES controls are only hidden; their content and changed
                // flags are left untouched.
                this.txtConfigRepeaterAesKey.Visible = false;
                this.lblAes_info.Visible = false;
                this.lblAes_info2.Visible = false;
                this.lblAesInfo_3.Visible = false;
                this.comboConfigRepeaterEncryptionMode.Visible = false;
            }

            //Supported for versions 9 and newer
            if (ver.Version >= 9)
            {
                // Firmware 9 and newer shows the device clock, its difference from the host and
                // the periodic start-time settings.
                txtConfigRepeaterCurrentTime.Visible = true;
                txtConfigRepeaterCurrentTime.Text = repeater.CurrentClock.ToString();
                // The difference is truncated toward zero in whole seconds, so -12.7 s is shown as
                // "-12" and 9.9 s as "9".
                txtConfigRepeaterClockDiff.Text = ((long)Math.Truncate(repeater.ClockDiff.TotalSeconds)).ToString();

                // A difference with a magnitude under 10 seconds counts as in tolerance. For
                // example, -12.7 s gives 12.7, which is not under 10, so both clock boxes are
                // flagged as changed.
                var withinTolerance = Math.Abs(repeater.ClockDiff.TotalSeconds) < 10;
                SetControlChanged(txtConfigRepeaterCurrentTime, !withinTolerance);
                SetControlChanged(txtConfigRepeaterClockDiff, !withinTolerance);

                checkConfigRepeaterStartTime.Visible = true;
                datePickerConfigRepeaterStartTime.Visible = true;
                if (comboConfigureRepeaterPeriod.DataSource == null)
                {
                    // The keys are the reading period in hours, and the values are their labels.
                    // The dictionary is filled from the longest period to the shortest.
                    var periodOptions = new Dictionary<ushort, String>();
                    periodOptions.Add(24, "24h");
                    periodOptions.Add(12, "12h");
                    periodOptions.Add(8, "8h");
                    periodOptions.Add(4, "4h");
                    periodOptions.Add(2, "2h");
                    periodOptions.Add(1, "1h");

                    comboConfigureRepeaterPeriod.DataSource = new BindingSource(periodOptions, null);
                    comboConfigureRepeaterPeriod.DisplayMember = "Value";
                    comboConfigureRepeaterPeriod.ValueMember = "Key";
                }
                comboConfigureRepeaterPeriod.Visible = true;

                // The start time, listen timer and pause timer are handed to
                // updateStartTimeValues, which fills the start-time check box, picker and period
                // combo from them.
                this.updateStartTimeValues(repeater.StartTime.StartTime, repeater.ListenTimer, repeater.PauseTimer);
                SetControlChanged(checkConfigRepeaterStartTime, repeater.UpdatedStartTime);
                SetControlChanged(datePickerConfigRepeaterStartTime, repeater.UpdatedStartTime);
                SetControlChanged(comboConfigureRepeaterPeriod, repeater.UpdatedStartTime);
            }
            else
            {
                // Firmware below 9 hides the current-time box and the start-time controls.
                txtConfigRepeaterCurrentTime.Visible = false;
                checkConfigRepeaterStartTime.Visible = false;
                datePickerConfigRepeaterStartTime.Visible = false;
                comboConfigureRepeaterPeriod.Visible = false;
            }

            //Supported for versions 7.xx > 1415  and 8 and newer.
            if ((ver.Version == 7 && ver.Svn > 1415) || ver.Version >= 8)
            {
                // Gate for accepted manufacturer IDs: firmware 7 needs an Svn above 1415, and 8 or
                // newer always qualifies.
                this.txtConfigRepeaterAcceptedManufacturerID0.Visible = true;
                try
                {
                    // "FFF" is compared case-insensitively, while "000" must match exactly; both
                    // are shown blank. When the ID is null, the second comparison throws, and the
                    // empty catch skips the rest of the block, so the text box keeps its old text
                    // and is not flagged.
                    if (repeater.AcceptedManufacturerId0?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId0.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID0.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID0.Text = repeater.AcceptedManufacturerId0;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID0, repeater.UpdatedAcceptedManufacturerId0);
                }
                catch { }

                // IDs 1 to 11 repeat the rule for ID 0, each in its own try block, so one failing
                // ID does not stop the others.
                this.txtConfigRepeaterAcceptedManufacturerID1.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId1?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId1.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID1.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID1.Text = repeater.AcceptedManufacturerId1;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID1, repeater.UpdatedAcceptedManufacturerId1);
                }
                catch { }

                this.txtConfigRepeaterAcceptedManufacturerID2.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId2?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId2.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID2.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID2.Text = repeater.AcceptedManufacturerId2;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID2, repeater.UpdatedAcceptedManufacturerId2);
                }
                catch { }

                this.txtConfigRepeaterAcceptedManufacturerID3.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId3?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId3.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID3.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID3.Text = repeater.AcceptedManufacturerId3;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID3, repeater.UpdatedAcceptedManufacturerId3);
                }
                catch { }

                this.txtConfigRepeaterAcceptedManufacturerID4.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId4?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId4.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID4.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID4.Text = repeater.AcceptedManufacturerId4;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID4, repeater.UpdatedAcceptedManufacturerId4);
                }
                catch { }

                this.txtConfigRepeaterAcceptedManufacturerID5.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId5?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId5.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID5.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID5.Text = repeater.AcceptedManufacturerId5;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID5, repeater.UpdatedAcceptedManufacturerId5);
                }
                catch { }

                this.txtConfigRepeaterAcceptedManufacturerID6.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId6?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId6.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID6.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID6.Text = repeater.AcceptedManufacturerId6;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID6, repeater.UpdatedAcceptedManufacturerId6);
                }
                catch { }

                this.txtConfigRepeaterAcceptedManufacturerID7.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId7?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId7.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID7.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID7.Text = repeater.AcceptedManufacturerId7;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID7, repeater.UpdatedAcceptedManufacturerId7);
                }
                catch { }

                this.txtConfigRepeaterAcceptedManufacturerID8.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId8?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId8.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID8.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID8.Text = repeater.AcceptedManufacturerId8;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID8, repeater.UpdatedAcceptedManufacturerId8);
                }
                catch { }

                this.txtConfigRepeaterAcceptedManufacturerID9.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId9?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId9.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID9.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID9.Text = repeater.AcceptedManufacturerId9;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID9, repeater.UpdatedAcceptedManufacturerId9);
                }
                catch { }

                this.txtConfigRepeaterAcceptedManufacturerID10.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId10?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId10.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID10.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID10.Text = repeater.AcceptedManufacturerId10;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID10, repeater.UpdatedAcceptedManufacturerId10);
                }
                catch { }

                this.txtConfigRepeaterAcceptedManufacturerID11.Visible = true;
                try
                {
                    if (repeater.AcceptedManufacturerId11?.ToUpper().ToString() == "FFF" || repeater.AcceptedManufacturerId11.ToString() == "000")
                    {
                        txtConfigRepeaterAcceptedManufacturerID11.Text = "";
                    }
                    else
                    {
                        txtConfigRepeaterAcceptedManufacturerID11.Text = repeater.AcceptedManufacturerId11;
                    }
                    SetControlChanged(txtConfigRepeaterAcceptedManufacturerID11, repeater.UpdatedAcceptedManufacturerId11);
                }
                catch { }
            }
            else
            {
                // For firmware that is too old, all twelve manufacturer ID boxes are hidden.
                this.txtConfigRepeaterAcceptedManufacturerID0.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID1.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID2.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID3.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID4.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID5.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID6.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID7.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID8.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID9.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID10.Visible = false;
                this.txtConfigRepeaterAcceptedManufacturerID11.Visible = false;
            }

            //Supported for versions 7.xx > 1400 and 8 and newer.
            if ((ver.Version == 7 && ver.Svn > 1400) || ver.Version >= 8)
            {
                // This gate is looser than the one for manufacturer IDs: 7.1401 to 7.1415 show the
                // long-packets check box but hide the manufacturer IDs.
                this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported.Visible = false;
                checkConfigRepeaterOnlyRouteLongPackets.Visible = true;
                checkConfigRepeaterOnlyRouteLongPackets.Checked = repeater.OnlyRouteLongPackets;
                SetControlChanged(checkConfigRepeaterOnlyRouteLongPackets, repeater.UpdatedOnlyRouteLongPackets);
            }
            else
            {
                this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported.Visible = true;
                checkConfigRepeaterOnlyRouteLongPackets.Visible = false;
            }

            // The battery display is recalculated last, from the model's listen and pause timers,
            // after every control has been populated.
            updateConfigRepeaterBattery(repeater.ListenTimer, repeater.PauseTimer);
        }
    }
}
