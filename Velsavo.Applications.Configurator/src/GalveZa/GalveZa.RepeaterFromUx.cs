/*
 * Reads the repeater configuration tab into a RepeaterModel and handles that tab's events,
 * including clock sync and fetching the sensor-routing meter list page by page.
 * CreateRepeaterModelFromUx validates the controls one after another, stops at the first bad value
 * with an Exception carrying a user-facing message, and pairs each value with an Updated flag from
 * HasControlChanged. The Version and Svn of CurrentRepeater decide which groups of settings are
 * read. The checkbox and text handlers keep the start-time, next-hop and monthly-reading controls
 * consistent with each other. Clock sync and get-all meters each run on a BackgroundWorker whose
 * DoWork blocks on an async Communicator task; ProgressChanged and RunWorkerCompleted bring pages,
 * results and errors back to the UI thread and restore the connected UI mode.
 */
using Velsavo.Enapi.Models;
using GalveZa.Models;
using Mbus;
using Mbus.Model;
using SerialNetFramework.Connections.Ports;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Constants = Mbus.Model.Constants;

namespace GalveZa
{
    public partial class GalveZa : Form
    {
        /// <summary>
        /// Each setting is parsed in its own try block, so the first invalid control ends the whole
        /// build with an Exception whose message names that setting, and no partly filled model is
        /// returned. Groups of newer settings run only when the firmware Version/Svn is high
        /// enough, so on older firmware those properties are not assigned here. CurrentRepeater
        /// must be non-null: it is read outside any try, so a null surfaces as a
        /// NullReferenceException without a setting-specific message.
        /// </summary>
        private global::GalveZa.Models.RepeaterModel CreateRepeaterModelFromUx()
        {
            global::GalveZa.Models.RepeaterModel model = new global::GalveZa.Models.RepeaterModel();

            // Only the repeater ID and key are trimmed. Every other text box goes to a parser or
            // is copied exactly as typed.
            model.RepeaterId = txtConfigRepeaterID.Text?.Trim();
            // This version object drives every firmware gate below, so the model matches the
            // firmware of the connected repeater, not the form's layout.
            var version = CurrentRepeater.Version;
            model.Version = version;
            model.EncryptionKey = txtConfigRepeaterAesKey.Text?.Trim();

            // MBUS	
            model.MbusMode = new Velsavo.Enapi.Models.EnapiMbusMode();
            try
            {
                // Enum.Parse matches the combo's visible text against enum member names,
                // case-sensitively. Empty or unknown text throws ArgumentException, and the catch
                // turns it into the input-mode message.
                model.MbusMode.InputMode = (EnapiMbusModeType)Enum.Parse(typeof(EnapiMbusModeType), comboConfigRepeaterMbusInput.Text);
                // The Updated flag is computed only after the value has parsed, so the caller can
                // tell which settings the user edited.
                model.UpdatedMbusModeInput = HasControlChanged(comboConfigRepeaterMbusInput);
            }
            catch (Exception)
            {
                throw new Exception("Please enter valid MBUS mode (Input)");
            }
            try
            {
                model.MbusMode.OutputMode = (EnapiMbusModeType)Enum.Parse(typeof(EnapiMbusModeType), comboConfigRepeaterMbusOutput.Text);
                model.UpdatedMbusModeOutput = HasControlChanged(comboConfigRepeaterMbusOutput);
            }
            catch (Exception)
            {
                throw new Exception("Please enter valid MBUS mode and frame format");
            }
            try
            {
                // This combo is read through SelectedValue, not Text. With no selection the null
                // becomes "", which Enum.Parse rejects, so the missing choice ends up in the catch
                // below.
                model.MbusMode.OutputModeFormat = (EnapiMbusFrameFormat)Enum.Parse(typeof(EnapiMbusFrameFormat), comboConfigRepeaterMbusFrameFormatOutput.SelectedValue?.ToString() ?? "");

                // These checks run only after both output mode and frame format have parsed,
                // because they depend on the pair: T output with format B is refused, and so is
                // any S output.
                if (model.MbusMode.OutputMode == EnapiMbusModeType.T && model.MbusMode.OutputModeFormat == EnapiMbusFrameFormat.B)
                {
                    throw new Exception("Please enter valid MBUS mode frameformat \r\n B cannot be used with T mode.)");
                }
                if (model.MbusMode.OutputMode == EnapiMbusModeType.S)
                {
                    throw new Exception("S mode output is not a valid configuration, contact your distributor for mor information)");
                }
                model.UpdatedMbusFrameFormatOutput = HasControlChanged(comboConfigRepeaterMbusFrameFormatOutput);
            }
            catch (Exception)
            {
                throw new Exception("Please enter valid MBUS mode frameformat \r\n B cannot be used with T mode");
            }
            //Supression timer
            try
            {
                // The stored timer is the selected index, not the item text, so the third item
                // gives 2. With nothing selected, SelectedIndex is -1 and Convert.ToByte throws
                // OverflowException, which is caught below.
                model.SupressionTimer = Convert.ToByte(comboConfigRepeaterSupressionTimer.SelectedIndex);
                model.UpdatedSupressionTimer = HasControlChanged(comboConfigRepeaterSupressionTimer);
            }
            catch (Exception)
            {
                throw new Exception("Please enter only numbers (Supression time)");
            }


            //Battery timers
            try
            {
                // ushort.Parse accepts surrounding whitespace and values 0..65535. Negative or
                // larger values throw OverflowException, and non-digits throw FormatException.
                // Zero is then refused explicitly.
                ushort listenTimerValue = ushort.Parse(txtConfigRepeaterListenTimer.Text);
                if (listenTimerValue == 0)
                {
                    throw new Exception("Value cannot be 0");
                }
                // From firmware 9 the listen timer may not exceed the selected period in minutes.
                // With period key 24 the limit is 24*60 = 1440, so 1440 passes and 1441 is
                // refused. The period combo must hold KeyValuePair<ushort,string> items, and a
                // null SelectedItem fails the cast and lands in the catch.
                if (version.Version >= 9)
                {
                    // Only check for maximum listenTimerValue if supported
                    KeyValuePair<ushort, string> pair = (KeyValuePair<ushort, string>)comboConfigureRepeaterPeriod.SelectedItem;
                    ushort comboRepeaterPeriodMinutes = (ushort)(pair.Key * 60);
                    if (listenTimerValue > comboRepeaterPeriodMinutes)
                    {
                        throw new Exception("Too large value");
                    }
                }
                model.ListenTimer = listenTimerValue;
                model.UpdatedListenTimer = HasControlChanged(txtConfigRepeaterListenTimer);
            }
            catch (Exception e)
            {
                // This catch keeps the inner message, so "Value cannot be 0", "Too large value"
                // and parser errors all reach the user behind one common prefix.
                throw new Exception("Error parsing listen timer value: " + e.Message);
            }
            try
            {
                // The pause timer only has to fit a ushort. Zero is accepted here, unlike the
                // listen timer.
                model.PauseTimer = ushort.Parse(txtConfigRepeaterPauseTimer.Text);
                model.UpdatedPauseTimer = HasControlChanged(txtConfigRepeaterPauseTimer);
            }
            catch (Exception)
            {
                throw new Exception("Please enter only numbers (No listen time)");
            }
            try
            {
                model.StartupReedTimer = ushort.Parse(txtConfigRepeaterStartupReedTimer.Text);
                model.UpdatedStartupReedTimer = HasControlChanged(txtConfigRepeaterStartupReedTimer);
            }
            catch (Exception)
            {
                throw new Exception("Please enter only numbers (Reed Time)");
            }

            // install signal level
            try
            {
                // MinRSSI is stored unsigned, so text such as "-90" fails to parse and produces
                // the Install RSSI message.
                model.MinRSSI = ushort.Parse(txtConfigRepeaterMinRSSI.Text);
                model.UpdatedMinRSSI = HasControlChanged(txtConfigRepeaterMinRSSI);
            }
            catch (Exception)
            {
                throw new Exception("Please enter only numbers (Install RSSI)");
            }
            // Next hop repeater ID
            try
            {
                // Only an exactly empty box gets the fixed default; any other text, including
                // whitespace, is copied as typed without format checks. The Updated flag looks at
                // the control, not at the stored value.
                if (txtConfigRepeaterNextHopRepeaterId.Text == "")
                {
                    model.NextHopRepeaterId = "FFFFFFFF";
                }
                else
                {
                    model.NextHopRepeaterId = txtConfigRepeaterNextHopRepeaterId.Text;
                }
                model.UpdatedNextHopRepeaterId = HasControlChanged(txtConfigRepeaterNextHopRepeaterId);
            }
            catch (Exception)
            {
                throw new Exception("Invalid net repeater ID");
            }
            // Maximum repeater hops
            try
            {
                // byte.Parse limits MaxHops to 0..255, so "300" throws and produces the MaxHops
                // message.
                model.MaxHops = byte.Parse(txtConfigRepeaterMaxHops.Text);
                model.UpdatedMaxHops = HasControlChanged(txtConfigRepeaterMaxHops);
            }
            catch (Exception)
            {
                throw new Exception("Please enter only numbers (MaxHops)");
            }

            // RSSI
            model.AppendRssi = checkConfigRepeaterAppendRssi.Checked;
            // A checkbox value cannot fail to convert, so this pair sits outside any try.
            model.UpdatedAppendRssi = HasControlChanged(checkConfigRepeaterAppendRssi);

            //Routing ID0
            try
            {
                // The four accepted-repeater slots follow the same rule as next hop: an empty box
                // becomes FFFFFFFF, and anything else is copied unchanged.
                if (txtConfigRepeaterAcceptedRepeaterId0.Text == "")
                {
                    model.AcceptedRepeaterId0 = "FFFFFFFF";
                }
                else
                {
                    model.AcceptedRepeaterId0 = txtConfigRepeaterAcceptedRepeaterId0.Text;
                }
                model.UpdatedAcceptedRepeaterId0 = HasControlChanged(txtConfigRepeaterAcceptedRepeaterId0);
            }
            catch (Exception)
            {
                throw new Exception("Please enter only numbers (Routing ID0)");
            }

            //Routing ID1
            try
            {
                if (txtConfigRepeaterAcceptedRepeaterId1.Text == "")
                {
                    model.AcceptedRepeaterId1 = "FFFFFFFF";
                }
                else
                {
                    model.AcceptedRepeaterId1 = txtConfigRepeaterAcceptedRepeaterId1.Text;
                }
                model.UpdatedAcceptedRepeaterId1 = HasControlChanged(txtConfigRepeaterAcceptedRepeaterId1);
            }
            catch (Exception)
            {
                throw new Exception("Please enter only numbers (Routing ID1)");
            }

            //Routing ID2
            try
            {
                if (txtConfigRepeaterAcceptedRepeaterId2.Text == "")
                {
                    model.AcceptedRepeaterId2 = "FFFFFFFF";
                }
                else
                {
                    model.AcceptedRepeaterId2 = txtConfigRepeaterAcceptedRepeaterId2.Text;
                }
                model.UpdatedAcceptedRepeaterId2 = HasControlChanged(txtConfigRepeaterAcceptedRepeaterId2);
            }
            catch (Exception)
            {
                throw new Exception("Please enter only numbers (Routing ID2)");
            }

            //Routing ID3
            try
            {
                if (txtConfigRepeaterAcceptedRepeaterId3.Text == "")
                {
                    model.AcceptedRepeaterId3 = "FFFFFFFF";
                }
                else
                {
                    model.AcceptedRepeaterId3 = txtConfigRepeaterAcceptedRepeaterId3.Text;
                }
                model.UpdatedAcceptedRepeaterId3 = HasControlChanged(txtConfigRepeaterAcceptedRepeaterId3);
            }
            catch (Exception)
            {
                throw new Exception("Please enter only numbers (Routing ID3)");
            }

            // Monthly reading settings (config only)
            if ((version.Version == 11 && version.Svn >= 114) || version.Version >= 12)
            {
                // This group runs for version 11 with Svn 114 or higher, or for any version 12 or
                // later. So 11.113 skips it, while 11.114 and 12.0 read it.
                try
                {
                    // A fresh EnapiMonthlyReading is created on both branches. Firmware that
                    // supports the feature therefore always receives either real values or the
                    // unset values.
                    model.MonthlyReading = new Velsavo.Enapi.Models.EnapiMonthlyReading();
                    if (checkConfigRepeaterMonthlyReading.Checked)
                    {
                        var comboMonthlyReadingStartDayKv = (KeyValuePair<byte, string>)comboConfigureRepeaterMonthlyReadingStartDay.SelectedItem;
                        model.MonthlyReading.StartDayOfMonth = comboMonthlyReadingStartDayKv.Key;
                        // The start time is minutes after midnight taken from the picker: 06:45
                        // gives 6*60+45 = 405. The largest value is 23:59 = 1439, which fits a
                        // ushort.
                        ushort startTime = Convert.ToUInt16((datePickerConfigRepeaterMonthlyReadingStartTime.Value.Hour * 60) + datePickerConfigRepeaterMonthlyReadingStartTime.Value.Minute);
                        model.MonthlyReading.StartTime = startTime;
                        // This listen time only has to fit a ushort. It gets none of the zero or
                        // period checks applied to the main listen timer.
                        model.MonthlyReading.ListenTime = ushort.Parse(txtConfigRepeaterMonthlyReadingListenTimer.Text);
                    }
                    else
                    {
                        // unset:
                        model.MonthlyReading.StartTime = 0xFFFF;
                        model.MonthlyReading.StartDayOfMonth = 0x00;
                        model.MonthlyReading.ListenTime = 0x0000;
                    }

                    // A change in any of the four controls marks the whole monthly-reading group
                    // as updated, so the group is handled as one unit.
                    model.UpdatedMonthlyReading = HasControlChanged(checkConfigRepeaterMonthlyReading) ||
                        HasControlChanged(datePickerConfigRepeaterMonthlyReadingStartTime) ||
                        HasControlChanged(comboConfigureRepeaterMonthlyReadingStartDay) ||
                        HasControlChanged(txtConfigRepeaterMonthlyReadingListenTimer);
                }
                catch (Exception)
                {
                    throw new Exception("");
                }
            }

            // Parameters that are only present in firmware v11+
            if (version.Version >= 11)
            {
                // Route messages
                try
                {
                    // Route-messages mode is read only for firmware 11 and later, so 10.x leaves
                    // it unassigned. With no selection the value becomes "" and is rejected.
                    model.RouteMessagesMode = (EnapiRouteMessagesMode)Enum.Parse(typeof(EnapiRouteMessagesMode), comboConfigRepeaterRouteAllMessages.SelectedValue?.ToString() ?? "");
                    model.UpdatedRouteMessagesMode = HasControlChanged(comboConfigRepeaterRouteAllMessages);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter valid Route messages mode");
                }

                // Antenna gain
                try
                {
                    // The antenna gain combo must hold KeyValuePair<byte,string> items. The byte
                    // key is stored, not the display text.
                    var antennaGainKvp = (KeyValuePair<byte, string>)comboConfigRepeaterAntennaGain.SelectedItem;
                    model.AntennaGain = antennaGainKvp.Key;
                    model.UpdatedAntennaGain = HasControlChanged(comboConfigRepeaterAntennaGain);
                }
                catch (Exception)
                {
                    throw new Exception("");
                }

                // Automatic meter installation
                try
                {
                    model.AutomaticMeterInstallation = checkConfigRepeaterAutomaticMeterInstallation.Checked;
                    model.UpdatedAutomaticMeterInstallation = HasControlChanged(checkConfigRepeaterAutomaticMeterInstallation);
                }
                catch (Exception)
                {
                    throw new Exception("");
                }
            }

            // Parameters that are only present in firmware >= v10.60
            if ((version.Version == 10 && version.Svn > 60) || version.Version >= 11)
            {
                // Encryption mode
                try
                {
                    // The gate requires Svn strictly above 60 on version 10: 10.61 reads
                    // encryption mode, 10.60 does not, and any 11+ does.
                    model.EncryptionMode = (EnapiEncryptionMode)Enum.Parse(typeof(EnapiEncryptionMode), comboConfigRepeaterEncryptionMode.SelectedValue?.ToString() ?? "");
                    model.UpdatedEncryptionMode = HasControlChanged(comboConfigRepeaterEncryptionMode);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter valid Encryption mode");
                }
            }

            // Parameters that are only present in firmware v9+
            if (version.Version >= 9)
            {
                // current clock
                try
                {
                    // DateTime.Parse uses the current culture. It reads the text written through
                    // DateTime.ToString after a clock sync, so the round trip stays within one
                    // culture. Empty text throws.
                    model.CurrentClock = DateTime.Parse(txtConfigRepeaterCurrentTime.Text);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (ćlock time)");
                }
                // clock diff
                try
                {
                    // The box holds whole seconds, so "-12" gives -12 s. Fractional text is
                    // refused by long.Parse.
                    model.ClockDiff = TimeSpan.FromSeconds(long.Parse(txtConfigRepeaterClockDiff.Text));
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (clock diff)");
                }

                // StartTime
                model.StartTime = new EnapiStartTime();
                try
                {
                    // An unticked start time is stored as 0xFFFF, and DaysOfWeek is left
                    // unassigned on this branch.
                    if (!checkConfigRepeaterStartTime.Checked)
                    {
                        model.StartTime.StartTime = 0xFFFF;
                    }
                    else
                    {
                        // The start time is minutes past midnight and may not exceed the period in
                        // minutes. With period 12 the limit is 720: 11:00 (660) passes, while
                        // 12:30 (750) throws with hours, minutes and period in the message.
                        ushort startTime = Convert.ToUInt16((datePickerConfigRepeaterStartTime.Value.Hour * 60) + datePickerConfigRepeaterStartTime.Value.Minute);
                        var p = (KeyValuePair<ushort, string>)comboConfigureRepeaterPeriod.SelectedItem;
                        var period = p.Key;
                        var remotePeriod = (ushort)(period * 60);
                        if (startTime > remotePeriod)
                        {
                            throw new Exception(string.Format("Start-time value ({0}h and {1}m) cannot be higher than the selected period ({2}h)", datePickerConfigRepeaterStartTime.Value.Hour, datePickerConfigRepeaterStartTime.Value.Minute, period));
                        }

                        model.StartTime.StartTime = startTime;
                        // weekdays
                        var startTimeWeekdays = new List<DayOfWeek>();
                        // Index i is cast directly to DayOfWeek, where 0 is Sunday and 6 is
                        // Saturday, so CheckConfigRepeaterStartTimeWeekdays must be ordered Sunday
                        // first. Ticking the second and sixth boxes gives {Monday, Friday}.
                        for (var i = 0; i < 7; ++i)
                        {
                            if (CheckConfigRepeaterStartTimeWeekdays[i].Checked)
                                startTimeWeekdays.Add((DayOfWeek)i);
                        }
                        // When no weekday is ticked, DaysOfWeek becomes null rather than an empty
                        // array.
                        if (startTimeWeekdays.Count > 0)
                        {
                            model.StartTime.DaysOfWeek = startTimeWeekdays.ToArray();
                        }
                        else
                        {
                            model.StartTime.DaysOfWeek = null;
                        }
                    }

                    // The weekday checkboxes are named one by one here, not read through the
                    // array. The group counts as updated when any of these nine controls has
                    // changed.
                    model.UpdatedStartTime = HasControlChanged(checkConfigRepeaterStartTime) ||
                        HasControlChanged(datePickerConfigRepeaterStartTime) ||
                        HasControlChanged(checkConfigRepeaterStartTimeWeekdaySunday) ||
                        HasControlChanged(checkConfigRepeaterStartTimeWeekdayMonday) ||
                        HasControlChanged(checkConfigRepeaterStartTimeWeekdayTuesday) ||
                        HasControlChanged(checkConfigRepeaterStartTimeWeekdayWednesday) ||
                        HasControlChanged(checkConfigRepeaterStartTimeWeekdayThursday) ||
                        HasControlChanged(checkConfigRepeaterStartTimeWeekdayFriday) ||
                        HasControlChanged(checkConfigRepeaterStartTimeWeekdaySaturday);
                }
                catch (Exception e)
                {
                    // The inner message is appended, so the period-limit text built above reaches
                    // the user.
                    throw new Exception("Error parsing start time value: " + e.Message);
                }
            }

            // Manufacturer filtering (for V7.1415 and later versions)
            if ((version.Version == 7 && version.Svn > 1415) || version.Version >= 8)
            {
                // Manufacturer ID0
                try
                {
                    // Manufacturer filtering runs for 7.1416 and later in version 7, or any 8+.
                    // Version 7.1415 itself skips it. Each of the twelve slots stores "FFF" for an
                    // empty box and otherwise the text as typed.
                    if (txtConfigRepeaterAcceptedManufacturerID0.Text == "")
                    {
                        model.AcceptedManufacturerId0 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId0 = txtConfigRepeaterAcceptedManufacturerID0.Text;
                    }
                    model.UpdatedAcceptedManufacturerId0 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID0);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID0)");
                }

                // Manufacturer ID1
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID1.Text == "")
                    {
                        model.AcceptedManufacturerId1 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId1 = txtConfigRepeaterAcceptedManufacturerID1.Text;
                    }
                    model.UpdatedAcceptedManufacturerId1 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID1);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID1)");
                }

                // Manufacturer ID2
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID2.Text == "")
                    {
                        model.AcceptedManufacturerId2 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId2 = txtConfigRepeaterAcceptedManufacturerID2.Text;
                    }
                    model.UpdatedAcceptedManufacturerId2 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID2);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID2)");
                }

                // Manufacturer ID3
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID3.Text == "")
                    {
                        model.AcceptedManufacturerId3 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId3 = txtConfigRepeaterAcceptedManufacturerID3.Text;
                    }
                    model.UpdatedAcceptedManufacturerId3 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID3);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID3)");
                }

                // Manufacturer ID4
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID4.Text == "")
                    {
                        model.AcceptedManufacturerId4 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId4 = txtConfigRepeaterAcceptedManufacturerID4.Text;
                    }
                    model.UpdatedAcceptedManufacturerId4 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID4);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID4)");
                }

                // Manufacturer ID5
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID5.Text == "")
                    {
                        model.AcceptedManufacturerId5 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId5 = txtConfigRepeaterAcceptedManufacturerID5.Text;
                    }
                    model.UpdatedAcceptedManufacturerId5 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID5);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID5)");
                }

                // Manufacturer ID6
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID6.Text == "")
                    {
                        model.AcceptedManufacturerId6 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId6 = txtConfigRepeaterAcceptedManufacturerID6.Text;
                    }
                    model.UpdatedAcceptedManufacturerId6 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID6);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID6)");
                }

                // Manufacturer ID7
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID7.Text == "")
                    {
                        model.AcceptedManufacturerId7 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId7 = txtConfigRepeaterAcceptedManufacturerID7.Text;
                    }
                    model.UpdatedAcceptedManufacturerId7 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID7);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID3)");
                }

                // Manufacturer ID8
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID8.Text == "")
                    {
                        model.AcceptedManufacturerId8 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId8 = txtConfigRepeaterAcceptedManufacturerID8.Text;
                    }
                    model.UpdatedAcceptedManufacturerId8 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID8);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID8)");
                }

                // Manufacturer ID9
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID9.Text == "")
                    {
                        model.AcceptedManufacturerId9 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId9 = txtConfigRepeaterAcceptedManufacturerID9.Text;
                    }
                    model.UpdatedAcceptedManufacturerId9 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID9);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID9)");
                }

                // Manufacturer ID10
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID10.Text == "")
                    {
                        model.AcceptedManufacturerId10 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId10 = txtConfigRepeaterAcceptedManufacturerID10.Text;
                    }
                    model.UpdatedAcceptedManufacturerId10 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID10);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID10)");
                }

                // Manufacturer ID11
                try
                {
                    if (txtConfigRepeaterAcceptedManufacturerID11.Text == "")
                    {
                        model.AcceptedManufacturerId11 = "FFF";
                    }
                    else
                    {
                        model.AcceptedManufacturerId11 = txtConfigRepeaterAcceptedManufacturerID11.Text;
                    }
                    model.UpdatedAcceptedManufacturerId11 = HasControlChanged(txtConfigRepeaterAcceptedManufacturerID11);
                }
                catch (Exception)
                {
                    throw new Exception("Please enter only numbers (Manufacturer ID11)");
                }
            }

            // Only Route long messages (from V7.1400/ later)
            if ((version.Version == 7 && version.Svn > 1400) || version.Version >= 8)
            {
                // This gate admits 7.1401 and later in version 7, or any 8+. Only the change flag
                // is assigned in this block.
                model.UpdatedOnlyRouteLongPackets = HasControlChanged(checkConfigRepeaterOnlyRouteLongPackets);
            }

            return model;
        }

        /// <summary>
        /// Start time can be enabled only while the next-hop box is empty and both timers parse.
        /// Setting Checked to false inside this handler raises CheckedChanged again. That second
        /// call takes the else branch and resets the values through updateStartTimeValues(0xFFFF,
        /// 0, 0).
        /// </summary>
        private void checkConfigRepeaterStartTime_CheckedChanged(object sender, EventArgs e)
        {
            Logger.Debug("Changed Start-time enabled");
            if (checkConfigRepeaterStartTime.Checked)
            {
                if (txtConfigRepeaterNextHopRepeaterId.Text == "")
                {
                    // The minute value is computed before the timers are checked: 08:15 gives 495.
                    ushort startTimeValue = Convert.ToUInt16((datePickerConfigRepeaterStartTime.Value.Hour * 60) + datePickerConfigRepeaterStartTime.Value.Minute);
                    // Empty or non-numeric timer text unticks the box again and shows an error.
                    ushort listenTimerValue;
                    ushort pauseTimerValue;
                    if (ushort.TryParse(txtConfigRepeaterListenTimer.Text, out listenTimerValue) &&
                        ushort.TryParse(txtConfigRepeaterPauseTimer.Text, out pauseTimerValue))
                    {
                        // The start minute and both timers are passed on together, so the
                        // dependent values are recomputed from one consistent set of inputs.
                        updateStartTimeValues(startTimeValue, listenTimerValue, pauseTimerValue);
                    }
                    else
                    {
                        Logger.Error("Invalid listen or pause timer prevented start-time values");
                        checkConfigRepeaterStartTime.Checked = false;
                        showErrorDialog("Config error", "Please enter only numbers in listen and pause time before enabling start-time.");
                    }
                }
                else
                {
                    Logger.Error("Next-hop prevented start-time values");
                    // Unticking here re-enters this handler through the else branch, which clears
                    // the start-time values.
                    checkConfigRepeaterStartTime.Checked = false;
                    showErrorDialog("Config error", "Next-hop prevented start-time from being enabled.");
                }
            }
            else
            {
                // 0xFFFF with zero timers matches the unset start time that
                // CreateRepeaterModelFromUx stores when the box is unticked.
                updateStartTimeValues(0xFFFF, 0, 0);
            }
        }

        private void checkConfigRepeaterMonthlyReading_CheckedChanged(object sender, EventArgs e)
        {
            Logger.Debug("Changed monthly reading (chgecked:" + checkConfigRepeaterMonthlyReading.Checked + ")");
            // The three monthly-reading controls are enabled exactly while the box is ticked.
            // While it is unticked, CreateRepeaterModelFromUx ignores them and stores the unset
            // values.
            if (checkConfigRepeaterMonthlyReading.Checked)
            {
                datePickerConfigRepeaterMonthlyReadingStartTime.Enabled = true;
                comboConfigureRepeaterMonthlyReadingStartDay.Enabled = true;
                txtConfigRepeaterMonthlyReadingListenTimer.Enabled = true;
            }
            else
            {
                datePickerConfigRepeaterMonthlyReadingStartTime.Enabled = false;
                comboConfigureRepeaterMonthlyReadingStartDay.Enabled = false;
                txtConfigRepeaterMonthlyReadingListenTimer.Enabled = false;
            }
        }

        // Auto updating start-time pause-time by listen-time change 
        private void txtConfigRepeaterListenTimer_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug("Changed listen-timer value");
            // This runs on every keystroke, including intermediate text that does not parse.
            updatePauseTimer();
        }

        // Battery life calculation from listen time & pause time
        private void txtConfigRepeaterPauseTimer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both boxes must parse before the battery estimate is updated. Any parse failure
                // is swallowed, so the estimate keeps its last value until both boxes hold valid
                // numbers again.
                ushort listenTime = ushort.Parse(txtConfigRepeaterListenTimer.Text);
                Logger.Debug("Parsed listen-timer value: " + listenTime);
                ushort pauseTime = ushort.Parse(txtConfigRepeaterPauseTimer.Text);
                Logger.Debug("Parsed pause-timer value: " + pauseTime);
                updateConfigRepeaterBattery(listenTime, pauseTime);
            }
            catch (Exception) { }
        }

        private void txtConfigRepeaterNextHopRepeaterId_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug("Changed next-hop repeater value");
            // Any non-empty next-hop text unticks start time, and that handler then clears the
            // start-time values. Together with the check in
            // checkConfigRepeaterStartTime_CheckedChanged, this keeps start time from staying
            // enabled while a next hop is set.
            if (txtConfigRepeaterNextHopRepeaterId.Text != "")
            {
                Logger.Debug("Non-empty next-hop value detected -- auto purge start-time settings");
                checkConfigRepeaterStartTime.Checked = false;
            }
        }

        // Current clock
        private void btnConfigRepeaterSyncClock_Click(object sender, EventArgs e)
        {
            // Without a communicator no worker is started and the UI mode is left unchanged.
            if (Communicator == null)
            {
                showErrorDialog("Missing communicator");
                return;
            }
            // Busy mode is set before the worker starts. RunWorkerCompleted restores
            // RepeaterConnected on both success and failure.
            SetUxMode(VelsavoUxMode.Busy);
            // Only the ID and key are handed to the worker, so DoWork needs nothing from the
            // controls while it runs off the UI thread.
            var model = new global::GalveZa.Models.RepeaterModel() { RepeaterId = txtConfigRepeaterID.Text, EncryptionKey = txtConfigRepeaterAesKey.Text };
            bgwConfigRepeaterSyncClock.RunWorkerAsync(model);
        }

        private void BgwConfigRepeaterSyncClock_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a worker thread, and Wait blocks that thread until the async calls
            // finish. An exception inside the task therefore surfaces as an AggregateException,
            // which BackgroundWorker passes to RunWorkerCompleted as e.Error.
            Task.Run(async () =>
            {
                var model = e.Argument as global::GalveZa.Models.RepeaterModel;
                string repeaterId = model.RepeaterId?.Trim();
                string encryptionKey = model.EncryptionKey?.Trim();
                Logger.Info("Starting async clock sync process for Repeater ID: " + repeaterId);

                try
                {
                    // The repeater is set to the current UTC time.
                    DateTime currentClock = DateTime.UtcNow;
                    currentClock = await Communicator.SetCurrentClock(repeaterId, encryptionKey, currentClock);
                    // The clock is read back after setting it, so the time reported is the
                    // repeater's own value, not the one that was sent.
                    currentClock = await Communicator.GetCurrentClock(repeaterId, encryptionKey);
                    // The difference is repeater time minus local UTC: a repeater at 10:00:07
                    // against a local 10:00:02 gives +5 s, and a negative value means the repeater
                    // is behind. The read's round-trip delay is part of the figure.
                    TimeSpan clockDiff = currentClock.Subtract(DateTime.UtcNow);

                    // The result carries only the two clock fields, which RunWorkerCompleted reads
                    // back as a RepeaterModel.
                    e.Result = new global::GalveZa.Models.RepeaterModel()
                    {
                        CurrentClock = currentClock,
                        ClockDiff = clockDiff
                    };
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed syncing clock", ex);
                    throw ex;
                }
            }
            ).Wait();
        }

        private void BgwConfigRepeaterSyncClock_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The UI mode is restored before the error check, so controls are re-enabled on both
            // outcomes.
            SetUxMode(VelsavoUxMode.RepeaterConnected);
            if (e.Error != null)
            {
                Logger.Error("Failed syncing clock for repeater", e.Error);
                showErrorDialog("Sync clock failed", e.Error);
                return;
            }
            showInformationDialog("Repeater clock sync successful");

            // This line is reached only on success, because the error path has already returned.
            var result = e.Result as global::GalveZa.Models.RepeaterModel;
            // update cached model:
            if (CurrentRepeater != null)
            {
                // The cached model is updated so later reads of CurrentRepeater agree with what
                // the boxes now show.
                CurrentRepeater.ClockDiff = result.ClockDiff;
                CurrentRepeater.CurrentClock = result.CurrentClock;
            }
            // update ux
            txtConfigRepeaterCurrentTime.Text = result.CurrentClock.ToString();
            // Truncate rounds toward zero: 4.9 s gives 4 and -4.9 s gives -4.
            // CreateRepeaterModelFromUx later reads this text back with long.Parse.
            txtConfigRepeaterClockDiff.Text = ((long)(Math.Truncate(result.ClockDiff.TotalSeconds))).ToString();

            //  (to visually inform user of synced clock)
            var isClockInSync = Math.Abs(result.ClockDiff.TotalSeconds) < 10;
            // A difference under 10 s in either direction (for example -9.5) leaves both boxes
            // unmarked. A difference of 10 s or more marks both as changed.
            SetControlChanged(txtConfigRepeaterCurrentTime, !isClockInSync);
            SetControlChanged(txtConfigRepeaterClockDiff, !isClockInSync);
        }

        // ENAPI Sensor routing meters (clicking Get-all)
        private void btnConfigRepeaterManualMetersGetAll_Click(object sender, EventArgs e)
        {
            SetUxMode(VelsavoUxMode.Busy);
            var model = new global::GalveZa.Models.RepeaterModel() { RepeaterId = txtConfigRepeaterID.Text, EncryptionKey = txtConfigRepeaterAesKey.Text };
            // The table is cleared on the UI thread before the worker starts, so rows from this
            // run are not mixed with an earlier listing.
            ManualMetersDataTable.Clear();
            bgwConfigRepeaterManualMetersGetAll.RunWorkerAsync(model);
        }

        private void BgwConfigRepeaterManualMetersGetAll_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var model = e.Argument as global::GalveZa.Models.RepeaterModel;
                string repeaterId = model.RepeaterId?.Trim();
                string encryptionKey = model.EncryptionKey?.Trim();
                Logger.Info("Starting async get-all meters process for Repeater ID: " + repeaterId);
                // The finally block refreshes the meter quantity on both success and failure, and
                // the error is still rethrown.
                try
                {
                    int totalNbrOfFetchedMeters = 0;
                    // The total count is used only for the progress percentage, not to decide when
                    // to stop.
                    ushort totalNbrOfMeters = await Communicator.GetEnapiSensorRoutingUsedMeters(repeaterId, encryptionKey);
                    // The first page is requested from index 0.
                    var lastValidMeterIndex = (ushort)0;
                    EnapiSensorRoutingMeter[] meters;
                    while (true)
                    {
                        // Each call returns a page starting at lastValidMeterIndex. The page's
                        // last entry tells whether more pages follow.
                        meters = await Communicator.GetEnapiSensorRoutingMeters(repeaterId, encryptionKey, lastValidMeterIndex);
                        if (meters == null || meters.Length == 0)
                        {
                            // An empty or null page aborts the listing through the catch, which
                            // logs the error and rethrows it.
                            throw new Exception("No meters in response -- strange!?");
                        }
                        totalNbrOfFetchedMeters += meters.Length;

                        // Calc progress (clamped to 0..100)
                        int progress = totalNbrOfMeters > 0 ? (100 * totalNbrOfFetchedMeters) / totalNbrOfMeters : 100;
                        // Progress example: with 50 used meters and 20 fetched so far, progress is
                        // 100*20/50 = 40. A fetched count above the total is clamped to 100, and a
                        // total of 0 reports 100 at once.
                        if (progress < 0)
                            progress = 0;
                        if (progress > 100)
                            progress = 100;
                        // The page goes to ProgressChanged, which adds rows on the UI thread. The
                        // DataTable is never touched from this worker.
                        bgwConfigRepeaterManualMetersGetAll.ReportProgress(progress, meters);

                        // Check termination conditions:
                        var lastMeter = meters[meters.Length - 1];

                        // 1) We did request all meters already?
                        if (lastMeter.Index == EnapiSensorRoutingMeter.INDEX_UNUSED)
                        {
                            // A last entry of INDEX_UNUSED ends paging. That page has already been
                            // reported, so its valid meters are already in the table.
                            break;
                        }

                        // 2) Last index EnapiSensorRoutingMeter.INDEX_MORE indicates that there are more meters to fetch
                        // Setting next requested lastSensorIndex = Last valid sensor index + 1:
                        if (lastMeter.Index == EnapiSensorRoutingMeter.INDEX_MORE)
                        {
                            // Find last valid meter:
                            EnapiSensorRoutingMeter lastValidMeter = null;
                            // Scanning backwards finds the valid meter nearest the end of the
                            // page. For entries [40, 41, marker], where 40 and 41 are valid, it
                            // picks 41.
                            for (var i = 0; i < meters.Length; ++i)
                            {
                                var tmpMeter = meters[meters.Length - 1 - i]; // iterate backwards
                                if (tmpMeter.IsValidMeter())
                                {
                                    lastValidMeter = tmpMeter;
                                    break;
                                }
                            }

                            if (lastValidMeter != null)
                            {
                                // Request next batch of meters
                                lastValidMeterIndex = lastValidMeter.Index;
                                // The next request starts just after that meter: 41 gives 42.
                                lastValidMeterIndex = (ushort)(lastValidMeterIndex + 1);
                            }
                        }
                        else
                        {
                            // unexpected error
                            throw new Exception("Last received meter index was unexpectedly set to: " + lastMeter.Index);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed extracting manual meters from repeater", ex);
                    // The rethrow reaches Wait and then RunWorkerCompleted as e.Error.
                    throw ex;
                }
                finally
                {
                    // Update GUI text fields etc
                    await RefreshRepeaterManualMeterQuentityAsync(null);
                }
            }
            ).Wait();
        }

        private void BgwConfigRepeaterManualMetersGetAll_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Process segment of extracted meters
            var meters = e.UserState as EnapiSensorRoutingMeter[];
            // A page can contain marker entries. Only entries that pass IsValidMeter become table
            // rows.
            if (meters != null && meters.Length > 0)
            {
                foreach (var meter in meters)
                {
                    // Update table until we reach an unused meter index
                    if (meter.IsValidMeter())
                    {
                        // The meter index is widened to int for the table entity, together with
                        // the manufacturer code and identification number.
                        var tableSample = new GenericMeterTableEntity((int)meter.Index, meter.ManufacturerCode, meter.IdentificationNumber);
                        var row = ManualMetersDataTable.NewRow();
                        // Every fragment in AllManualMeterFragments keys a field of the row, so
                        // ManualMetersDataTable needs a matching column for each fragment.
                        foreach (var fragment in GenericMeterTableEntity.AllManualMeterFragments)
                        {
                            var value = tableSample.GetFragment(fragment);
                            row.SetField<object>(fragment, value);
                        }
                        ManualMetersDataTable.Rows.Add(row);
                    }
                }
            }
        }

        private void BgwConfigRepeaterManualMetersGetAll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The connected mode is restored before the outcome is reported, just as after a clock
            // sync.
            SetUxMode(VelsavoUxMode.RepeaterConnected);
            if (e.Error != null)
            {
                Logger.Error("Failed getting manual meters", e.Error);
                // Any rows already added from earlier pages stay in the table when the error
                // dialog is shown.
                showErrorDialog("Get all manual meters failed", e.Error);
                return;
            }
            showInformationDialog("Get all manual meters successful");
        }
    }
}
