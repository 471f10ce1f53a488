/*
 * Turns the repeater settings on the configurator form back into a RepeaterModel.
 * CreateRepeaterModelFromUx starts from a clone of CurrentRepeater and walks one feature section
 * after another. A section runs only when the model's matching Support flag is set. It reads its
 * controls, converts and checks the input, and stores the value together with an Updated flag
 * taken from HasControlChanged. Most failures are wrapped in an Exception that carries a
 * Configurator resource message and keeps the original error as its inner exception. The first bad
 * section ends the build, and nothing is returned.
 */
using log4net;
using Velsavo.Applications.Configurator.Models;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace Velsavo.Applications.Configurator
{
    using Velsavo.Applications.Configurator.Resources;

    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Builds and returns a model holding the form's values. It assigns only to the local
        /// repeater object and never to CurrentRepeater itself. Sections run in a fixed order, and
        /// the first one that throws ends the call, so later sections are neither read nor
        /// validated. Every Support flag tested below is read from this object, so when there is no
        /// CurrentRepeater the set of sections that run depends on RepeaterModel's defaults.
        /// </summary>
        private RepeaterModel CreateRepeaterModelFromUx()
        {
            // The clone carries over every field the form does not edit, including the Support
            // flags and the Updated arrays that are indexed later. If CurrentRepeater is null, or
            // its Clone result is not a RepeaterModel, the as cast yields null and a fresh
            // RepeaterModel is used instead.
            RepeaterModel repeater = CurrentRepeater?.Clone() as RepeaterModel ?? new RepeaterModel();

            // ID and key are taken for every repeater type and trimmed of surrounding whitespace.
            // The null-conditional keeps a null Text as null instead of throwing. Neither value
            // gets an Updated flag here.
            repeater.RepeaterId = txtConfigRepeaterID.Text?.Trim();
            repeater.EncryptionKey = txtConfigRepeaterAesKey.Text?.Trim();

            if (!repeater.SupportMbusModeWrite)
            {
                // Without MbusMode write support, the mode is taken from the current repeater
                // (or kept at the default when there is none) rather than from the form.
                repeater.MbusMode = CurrentRepeater?.MbusMode ?? repeater.MbusMode;
            }
            else
            {
                // A fresh EnapiMbusMode replaces whatever the clone held, so input mode, output
                // mode and frame format must all parse. If any one of them fails, the build is
                // aborted.
                repeater.MbusMode = new EnapiMbusMode();
                try
                {
                    // Enum.Parse reads the combo's displayed Text, not SelectedValue. The text
                    // must therefore match a member name of EnapiMbusModeInputType, or be a
                    // number. Empty text makes Enum.Parse throw ArgumentException, which is
                    // wrapped as InvalidMbusMode.
                    repeater.MbusMode.InputMode = (EnapiMbusModeInputType)Enum.Parse(typeof(EnapiMbusModeInputType), comboConfigRepeaterMbusInput.Text);
                    repeater.UpdatedMbusModeInput = HasControlChanged(comboConfigRepeaterMbusInput);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidMbusMode, ex);
                }
                try
                {
                    // The output mode is parsed the same way, also from Text. Its failure is
                    // wrapped with the same InvalidMbusMode message, so only the inner exception
                    // tells an input error from an output error.
                    repeater.MbusMode.OutputMode = (EnapiMbusModeOutputType)Enum.Parse(typeof(EnapiMbusModeOutputType), comboConfigRepeaterMbusOutput.Text);
                    repeater.UpdatedMbusModeOutput = HasControlChanged(comboConfigRepeaterMbusOutput);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidMbusMode, ex);
                }
                try
                {
                    // The frame format comes from SelectedValue instead. With nothing selected,
                    // the fallback is an empty string, which Enum.Parse rejects. Unlike the two
                    // parses above, any failure in this block, parse errors included, reaches the
                    // caller through the catch below without an InvalidMbusMode wrapper.
                    repeater.MbusMode.OutputModeFormat = (EnapiMbusFrameOutputFormat)Enum.Parse(typeof(EnapiMbusFrameOutputFormat), comboConfigRepeaterMbusFrameFormatOutput.SelectedValue?.ToString() ?? "");
                    // The Mbus2 format is refused with both FieldBus and Separate output. Each
                    // message receives Environment.NewLine as its format argument. For example,
                    // FieldBus with Mbus2 throws InvalidMbusFormatBModeTCombo before the Updated
                    // flag is set.
                    if (repeater.MbusMode.OutputMode == EnapiMbusModeOutputType.FieldBus && repeater.MbusMode.OutputModeFormat == EnapiMbusFrameOutputFormat.Mbus2)
                    {
                        throw new System.Exception(string.Format(Configurator.InvalidMbusFormatBModeTCombo, Environment.NewLine));
                    }
                    else if (repeater.MbusMode.OutputMode == EnapiMbusModeOutputType.Separate && repeater.MbusMode.OutputModeFormat == EnapiMbusFrameOutputFormat.Mbus2)
                    {
                        throw new Exception(string.Format(Configurator.InvalidMbusModeSOutput, Environment.NewLine));
                    }
                    // This line is reached only after the format has passed both combination
                    // checks. A rejected combination therefore never records an Updated flag.
                    repeater.UpdatedMbusFrameFormatOutput = HasControlChanged(comboConfigRepeaterMbusFrameFormatOutput);
                }
                catch (Exception ex)
                {
                    // Rethrows the caught exception as it is. The two combination messages above
                    // therefore reach the caller directly instead of inside a wrapper.
                    throw ex;
                }
            }

            if (repeater.SupportListenTimerSettings)
            {
                try
                {
                    // Both values are parsed as ushort and then narrowed with Convert.ToByte, so
                    // each must lie in 0–255. Text "300" parses, but Convert.ToByte then throws
                    // OverflowException. Text such as "-1" or "abc" already fails in ushort.Parse.
                    // All of these end as InvalidListenTimerSettings.
                    ushort minInterval = ushort.Parse(txtConfigRepeaterListenTimerSettingsMinInterval.Text);
                    ushort maxValue = ushort.Parse(txtConfigRepeaterListenTimerSettingsMaxValue.Text);
                    EnapiListenTimerSettings listenTimerSettings = new EnapiListenTimerSettings
                    {
                        MinInterval = Convert.ToByte(minInterval),
                        MaxValue = Convert.ToByte(maxValue)
                    };
                    repeater.ListenTimerSettings = listenTimerSettings;
                    // A change in either text box marks the whole pair as updated, because both
                    // values are stored together in one EnapiListenTimerSettings object.
                    repeater.UpdatedListenTimerSettings = HasControlChanged(txtConfigRepeaterListenTimerSettingsMinInterval) || HasControlChanged(txtConfigRepeaterListenTimerSettingsMaxValue);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidListenTimerSettings, ex);
                }
            }

            if (repeater.SupportGlobalSuppressionTimer)
            {
                try
                {
                    // Bridge models, meaning those for which IsAnyBridge or IsMiotyBridge is true,
                    // take a typed number plus a unit. All other models take the position of the
                    // selected combo entry as the value, with the unit fixed to minutes.
                    if (repeater.IsAnyBridge() || repeater.IsMiotyBridge())
                    {
                        ushort globalSuppressionTimerTime = ushort.Parse(txtConfigRepeaterGlobalSuppressionTimer.Text);
                        
                        // Values 0–127 are accepted. For example, "200" throws here, and the outer
                        // catch wraps it again, so the caller sees InvalidSuppressionTimer with an
                        // inner exception that also carries InvalidSuppressionTimer. A value such
                        // as "70000" fails earlier, in ushort.Parse.
                        if (globalSuppressionTimerTime > 127)
                        {
                            throw new Exception(Configurator.InvalidSuppressionTimer);
                        }

                        EnapiGlobalSuppressionTimer globalSuppressionTimer = new EnapiGlobalSuppressionTimer(Convert.ToByte(globalSuppressionTimerTime));

                        // The unit comes from the combo's SelectedValue converted to a string.
                        // With no selection this gives an empty string, which Enum.Parse rejects,
                        // so the whole timer is reported as invalid.
                        EnapiGlobalSuppressionTimerUnit globalSuppressionTimerUnit = (EnapiGlobalSuppressionTimerUnit)Enum.Parse(typeof(EnapiGlobalSuppressionTimerUnit), comboConfigRepeaterGlobalSuppressionTimerUnit.SelectedValue?.ToString() ?? "");
                        globalSuppressionTimer.Unit = globalSuppressionTimerUnit;

                        repeater.GlobalSuppressionTimer = globalSuppressionTimer;
                        // A change to either the number or the unit flags the timer, because both
                        // are stored in one EnapiGlobalSuppressionTimer.
                        repeater.UpdatedGlobalSuppressionTimer = HasControlChanged(txtConfigRepeaterGlobalSuppressionTimer) || HasControlChanged(comboConfigRepeaterGlobalSuppressionTimerUnit);
                    }
                    else
                    {
                        // SelectedIndex itself becomes the timer value, so the third entry gives
                        // 2. With no selection, SelectedIndex is -1, Convert.ToByte throws
                        // OverflowException, and the catch reports InvalidSuppressionTimer. The
                        // combo's entries must be listed in value order starting at zero.
                        EnapiGlobalSuppressionTimer globalSuppressionTimer = new EnapiGlobalSuppressionTimer(Convert.ToByte(comboConfigRepeaterGlobalSuppressionTimer.SelectedIndex));
                        globalSuppressionTimer.Unit = EnapiGlobalSuppressionTimerUnit.Minutes;
                        repeater.GlobalSuppressionTimer = globalSuppressionTimer;
                        repeater.UpdatedGlobalSuppressionTimer = HasControlChanged(comboConfigRepeaterGlobalSuppressionTimer);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidSuppressionTimer, ex);
                }
            }

            // This section needs both internal suppression timer support and sound indication
            // support. A model with only the first of the two keeps the cloned value and the
            // cloned Updated flag.
            if (repeater.SupportInternalSuppressionTimer && repeater.SupportSoundIndications)
            {
                try
                {
                    repeater.InternalSuppressionTimer = checkConfigRepeaterInternalSuppressionTimer.Checked ? EnapiInternalSuppressionTimer.Enabled : EnapiInternalSuppressionTimer.Disabled;
                    repeater.UpdatedInternalSuppressionTimer = HasControlChanged(checkConfigRepeaterInternalSuppressionTimer);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidInternalSuppressionTimer, ex);
                }
            }

            if (repeater.SupportSuppressionTimerIndexes)
            {
                // A new array, sized to the number of text boxes, replaces the cloned one, so the
                // box count decides how many indexes are stored. UpdatedSuppressionTimerIndexes is
                // not recreated here. It comes from the clone and must hold at least as many
                // entries, otherwise the write below throws IndexOutOfRangeException, reported as
                // InvalidSuppressionTimer.
                repeater.SuppressionTimerIndexes = new EnapiSuppressionTimerIndex[TxtConfigRepeaterSuppressionTimerIndexValues.Length];
                for (uint i = 0; i < TxtConfigRepeaterSuppressionTimerIndexValues.Length; i++)
                {
                    TextBox txtConfigRepeaterSuppressionTimerIndexValue = TxtConfigRepeaterSuppressionTimerIndexValues[i];
                    try
                    {
                        // Each box must hold a non-negative whole number that fits in a uint. The
                        // loop index becomes the entry's Index, so box 0 maps to index 0. An empty
                        // or malformed box stops the loop at that position and ends the build.
                        uint indexValue = uint.Parse(txtConfigRepeaterSuppressionTimerIndexValue.Text);
                        repeater.SuppressionTimerIndexes[i] = new EnapiSuppressionTimerIndex
                        {
                            Index = i,
                            SuppressionTimerMinutes = indexValue,
                        };
                        repeater.UpdatedSuppressionTimerIndexes[i] = HasControlChanged(txtConfigRepeaterSuppressionTimerIndexValue);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(Configurator.InvalidSuppressionTimer, ex);
                    }
                }
            }

            if (repeater.SupportListenPauseTimer)
            {
                try
                {
                    // The entered number is taken as minutes and converted to seconds, so 5
                    // becomes 300. When CurrentRepeater reports SupportListenPauseTimersInSeconds,
                    // the number is used as seconds directly. That flag is read from
                    // CurrentRepeater rather than from the clone, so with no current repeater the
                    // minutes rule applies.
                    uint listenTimerTime = uint.Parse(txtConfigRepeaterListenTimer.Text);
                    uint listenTimerInSeconds = listenTimerTime * 60;
                    if (CurrentRepeater?.SupportListenPauseTimersInSeconds ?? false)
                    {
                        listenTimerInSeconds = listenTimerTime;
                    }

                    // Zero is rejected after the unit conversion. The ValueCannotBeZero exception
                    // is then wrapped by the catch below as InvalidListenTimer.
                    if (listenTimerInSeconds == 0)
                    {
                        throw new Exception(Configurator.ValueCannotBeZero);
                    }

                    // Here the start time period key is compared in seconds, without the division
                    // by 60 used in the start time section further down. With key 3600, a
                    // 90-minute listen timer (5400 s) throws ValueTooLarge, while 60 minutes (3600
                    // s) passes. A key of 0 turns the check off. If no period item is selected,
                    // the unboxing cast fails, which also ends as InvalidListenTimer.
                    if (repeater.SupportStartTime)
                    {
                        KeyValuePair<uint, string> kvp = (KeyValuePair<uint, string>)comboConfigureRepeaterStartTimePeriod.SelectedItem;
                        uint startTimePeriod = kvp.Key;
                        if (listenTimerInSeconds > startTimePeriod && startTimePeriod != 0)
                        {
                            throw new Exception(Configurator.ValueTooLarge);
                        }
                    }

                    repeater.ListenTimerInSeconds = listenTimerInSeconds;
                    repeater.UpdatedListenTimer = HasControlChanged(txtConfigRepeaterListenTimer);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidListenTimer, ex);
                }

                try
                {
                    // The pause timer uses the same minutes-or-seconds rule as the listen timer,
                    // so 10 becomes 600 seconds. It has no zero check and no period check, so 0 is
                    // stored as 0.
                    uint pauseTimerTime = uint.Parse(txtConfigRepeaterPauseTimer.Text);
                    uint pauseTimerInSeconds = pauseTimerTime * 60;
                    if (CurrentRepeater?.SupportListenPauseTimersInSeconds ?? false)
                    {
                        pauseTimerInSeconds = pauseTimerTime;
                    }
                    repeater.PauseTimerInSeconds = pauseTimerInSeconds;
                    repeater.UpdatedPauseTimer = HasControlChanged(txtConfigRepeaterPauseTimer);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidPauseTimer, ex);
                }
            }

            if (repeater.SupportCertificates)
            {
                // All six timestamps are parsed as uint outside any try block. A bad value here
                // escapes as the raw FormatException or OverflowException rather than with a
                // Configurator message. No Updated flag is set for certificates.
                repeater.CertificateTimestamps = new EnapiCertificateTimestamps
                {
                    RootCertificateAppliedTimestamp = uint.Parse(txtConfigRepeaterBridgeCertificatesRootCertificateApplied.Text),
                    RootCertificateFileHeaderTimestamp = uint.Parse(txtConfigRepeaterBridgeCertificatesRootCertificateTimestamp.Text),
                    ClientCertificateAppliedTimestamp = uint.Parse(txtConfigRepeaterBridgeCertificatesClientCertificateApplied.Text),
                    ClientCertificateFileHeaderTimestamp = uint.Parse(txtConfigRepeaterBridgeCertificatesClientCertificateTimestamp.Text),
                    ClientKeyCertificateAppliedTimestamp = uint.Parse(txtConfigRepeaterBridgeCertificatesClientKeyCertificateApplied.Text),
                    ClientKeyCertificateFileHeaderTimestamp = uint.Parse(txtConfigRepeaterBridgeCertificatesClientKeyCertificateTimestamp.Text)
                };
            }

            if (repeater.SupportStartupReedTimer)
            {
                try
                {
                    // ushort.Parse limits the reed timer to 0–65535, and the parsed value is
                    // stored unchanged.
                    ushort startupReedTimer = ushort.Parse(txtConfigRepeaterStartupReedTimer.Text);
                    repeater.StartupReedTimer = startupReedTimer;
                    repeater.UpdatedStartupReedTimer = HasControlChanged(txtConfigRepeaterStartupReedTimer);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidReedTimer, ex);
                }
            }

            if (repeater.SupportMinRSSI)
            {
                try
                {
                    // MinRSSI is parsed as an unsigned ushort. A negative entry such as "-90"
                    // therefore fails and is reported as InvalidMinRssi.
                    repeater.MinRSSI = ushort.Parse(txtConfigRepeaterMinRSSI.Text);
                    repeater.UpdatedMinRSSI = HasControlChanged(txtConfigRepeaterMinRSSI);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidMinRssi, ex);
                }
            }

            if (repeater.SupportNextHopRepeaterId)
            {
                try
                {
                    // Only an exactly empty box gets the fixed value "FFFFFFFF". Whitespace or any
                    // other text is stored as typed, with no parsing or format check in this
                    // section.
                    if (txtConfigRepeaterNextHopRepeaterId.Text == "")
                    {
                        repeater.NextHopRepeaterId = "FFFFFFFF";
                    }
                    else
                    {
                        repeater.NextHopRepeaterId = txtConfigRepeaterNextHopRepeaterId.Text;
                    }
                    repeater.UpdatedNextHopRepeaterId = HasControlChanged(txtConfigRepeaterNextHopRepeaterId);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidNextHopRepeater, ex);
                }
            }

            if (repeater.SupportMaxHops)
            {
                try
                {
                    // byte.Parse keeps max hops within 0–255. For example, "256" fails and is
                    // reported as InvalidMaxHops.
                    repeater.MaxHops = byte.Parse(txtConfigRepeaterMaxHops.Text);
                    repeater.UpdatedMaxHops = HasControlChanged(txtConfigRepeaterMaxHops);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidMaxHops, ex);
                }
            }

            if (repeater.SupportSoundIndications)
            {
                try
                {
                    // The checkbox state maps to the On or Off member. The same
                    // SupportSoundIndications flag also gates the internal suppression timer
                    // section above.
                    repeater.SoundIndications = checkConfigRepeaterSoundIndications.Checked ? EnapiSoundIndications.On : EnapiSoundIndications.Off;
                    repeater.UpdatedSoundIndications = HasControlChanged(checkConfigRepeaterSoundIndications);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidSoundIndications, ex);
                }
            }

            if (repeater.SupportAppendRssi)
            {
                // No try block is needed here, because taking a bool from a checkbox involves no
                // parse step.
                repeater.AppendRssi = checkConfigRepeaterAppendRssi.Checked;
                repeater.UpdatedAppendRssi = HasControlChanged(checkConfigRepeaterAppendRssi);
            }

            if (repeater.SupportAcceptedRepeaterIds)
            {
                // The array is sized from the text box array, as with the suppression timer
                // indexes. UpdatedAcceptedRepeaterIds comes from the clone and must be at least as
                // long. An empty box is stored as the fixed value "FFFFFFFF", and any other text
                // is stored as typed.
                repeater.AcceptedRepeaterIds = new string[TxtConfigRepeaterAcceptedRepeaterIds.Length];
                for (int i = 0; i < TxtConfigRepeaterAcceptedRepeaterIds.Length; i++)
                {
                    TextBox txtConfigRepeaterAcceptedRepeaterId = TxtConfigRepeaterAcceptedRepeaterIds[i];
                    try
                    {
                        if (string.IsNullOrEmpty(txtConfigRepeaterAcceptedRepeaterId.Text))
                        {
                            repeater.AcceptedRepeaterIds[i] = "FFFFFFFF";
                        }
                        else
                        {
                            repeater.AcceptedRepeaterIds[i] = txtConfigRepeaterAcceptedRepeaterId.Text;
                        }
                        repeater.UpdatedAcceptedRepeaterIds[i] = HasControlChanged(txtConfigRepeaterAcceptedRepeaterId);
                    }
                    catch (Exception ex)
                    {
                        // The failing position i is formatted into the message, so the user sees
                        // which row failed, counted from zero.
                        throw new Exception(string.Format(Configurator.InvalidAcceptedRepeater, i), ex);
                    }
                }
            }

            if (repeater.SupportMonthlyReading)
            {
                try
                {
                    EnapiMonthlyReading monthlyReading = new EnapiMonthlyReading();
                    // When the date picker's checkbox is ticked, the day, start time and listen
                    // time come from the form. Otherwise fixed values are stored: 0xFFFF for the
                    // start time and 0 for the day and the listen time.
                    if (datePickerConfigRepeaterMonthlyReadingStartTime.Checked)
                    {
                        // The day is the byte key of the selected combo item. With nothing
                        // selected, the unboxing cast fails and the error is reported as
                        // InvalidMonthlyReading.
                        KeyValuePair<byte, string> kvp = (KeyValuePair<byte, string>)comboConfigureRepeaterMonthlyReadingStartDay.SelectedItem;
                        monthlyReading.StartDayOfMonth = kvp.Key;

                        // The start time is stored as minutes since midnight. For example, 06:30
                        // gives 6 * 60 + 30 = 390, and 23:59 gives the largest value, 1439, well
                        // inside a ushort. The listen time is a ushort parsed from text, with no
                        // further range check.
                        ushort startTime = Convert.ToUInt16(datePickerConfigRepeaterMonthlyReadingStartTime.Value.Hour * 60 + datePickerConfigRepeaterMonthlyReadingStartTime.Value.Minute);
                        monthlyReading.StartTime = startTime;
                        ushort listenTimer = ushort.Parse(txtConfigRepeaterMonthlyReadingListenTimer.Text);
                        monthlyReading.ListenTime = listenTimer;
                    }
                    else
                    {
                        monthlyReading.StartTime = 0xFFFF;
                        monthlyReading.StartDayOfMonth = 0;
                        monthlyReading.ListenTime = 0;
                    }

                    repeater.MonthlyReading = monthlyReading;
                    // The Updated flag covers all three controls. It is computed even when the
                    // picker is unticked.
                    repeater.UpdatedMonthlyReading = HasControlChanged(datePickerConfigRepeaterMonthlyReadingStartTime) || HasControlChanged(comboConfigureRepeaterMonthlyReadingStartDay) || HasControlChanged(txtConfigRepeaterMonthlyReadingListenTimer);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidMonthlyReading, ex);
                }
            }

            if (repeater.SupportRouteMessagesMode)
            {
                try
                {
                    // The mode is parsed from the string form of SelectedValue. With no selection,
                    // the empty fallback makes Enum.Parse throw, reported as
                    // InvalidRouteMessagesMode.
                    repeater.RouteMessagesMode = (EnapiRouteMessagesMode)Enum.Parse(typeof(EnapiRouteMessagesMode), comboConfigRepeaterRouteAllMessages.SelectedValue?.ToString() ?? "");
                    repeater.UpdatedRouteMessagesMode = HasControlChanged(comboConfigRepeaterRouteAllMessages);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidRouteMessagesMode, ex);
                }
            }

            if (repeater.SupportAntennaGain)
            {
                // A disabled combo stores 0xFF as the gain and leaves UpdatedAntennaGain at its
                // cloned value. An enabled combo supplies the byte key of the selected item. A
                // missing selection fails the unboxing cast and is reported as InvalidAntennaGain.
                if (comboConfigRepeaterAntennaGain.Enabled)
                {
                    try
                    {
                        KeyValuePair<byte, string> kvp = (KeyValuePair<byte, string>)comboConfigRepeaterAntennaGain.SelectedItem;
                        repeater.AntennaGain = kvp.Key;
                        repeater.UpdatedAntennaGain = HasControlChanged(comboConfigRepeaterAntennaGain);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(Configurator.InvalidAntennaGain, ex);
                    }
                }
                else
                {
                    repeater.AntennaGain = 0xFF;
                }
            }

            if (repeater.SupportWmbusAntenna)
            {
                try
                {
                    // SelectedValue is first checked with EnumHelper.IsValidMember. If it is not
                    // accepted, AntennaInternal is stored instead of throwing.
                    object value = comboConfigRepeaterWmbusAntenna.SelectedValue;
                    EnapiWmbusAntenna wmbusAntenna = EnapiWmbusAntenna.AntennaInternal;
                    if (EnumHelper.IsValidMember<EnapiWmbusAntenna>(value))
                    {
                        wmbusAntenna = (EnapiWmbusAntenna)(value);
                    }

                    // AntennaBalanced requires SupportExtendedWmbusAntenna. The plain message
                    // naming the member becomes the inner exception of InvalidWmbusAntenna.
                    if (!repeater.SupportExtendedWmbusAntenna && (wmbusAntenna == EnapiWmbusAntenna.AntennaBalanced))
                    {
                        throw new Exception($"Unsupported extended option: {wmbusAntenna}");
                    }
                    repeater.WmbusAntenna = wmbusAntenna;
                    repeater.UpdatedWmbusAntenna = HasControlChanged(comboConfigRepeaterWmbusAntenna);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidWmbusAntenna, ex);
                }
            }

            if (repeater.SupportModemAntenna)
            {
                try
                {
                    // The antenna is parsed from the string form of SelectedValue, so the combo's
                    // values must convert to member names or numbers of EnapiModemAntenna. No
                    // selection yields an empty string and an InvalidModemAntenna error.
                    repeater.ModemAntenna = (EnapiModemAntenna)Enum.Parse(typeof(EnapiModemAntenna), comboConfigRepeaterModemAntenna.SelectedValue?.ToString() ?? "");
                    repeater.UpdatedModemAntenna = HasControlChanged(comboConfigRepeaterModemAntenna);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidModemAntenna, ex);
                }
            }

            if (repeater.SupportAutomaticMeterInstallation)
            {
                try
                {
                    // The checkbox state is copied directly; only the Updated lookup can vary
                    // here.
                    repeater.AutomaticMeterInstallation = checkConfigRepeaterAutomaticMeterInstallation.Checked;
                    repeater.UpdatedAutomaticMeterInstallation = HasControlChanged(checkConfigRepeaterAutomaticMeterInstallation);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidAutomaticMeterInstallation, ex);
                }
            }

            if (repeater.SupportEncryptionMode)
            {
                try
                {
                    // The mode is parsed from SelectedValue's string, the same way as the other
                    // enum combos, and a failure is reported as InvalidEncryptionMode.
                    repeater.EncryptionMode = (EnapiEncryptionMode)Enum.Parse(typeof(EnapiEncryptionMode), comboConfigRepeaterEncryptionMode.SelectedValue?.ToString() ?? "");
                    repeater.UpdatedEncryptionMode = HasControlChanged(comboConfigRepeaterEncryptionMode);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidEncryptionMode, ex);
                }
            }

            if (repeater.SupportGetClock)
            {
                try
                {
                    // DateTime.Parse uses the current culture, so the text must be in a form that
                    // culture accepts. Clock and difference are stored without Updated flags. Each
                    // has its own try block, so the message tells which of the two failed.
                    repeater.CurrentClock = DateTime.Parse(txtConfigRepeaterCurrentTime.Text);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidClockTime, ex);
                }

                try
                {
                    // The text is whole seconds and may be negative, so "-90" gives a difference
                    // of minus 1 minute 30 seconds. A decimal such as "1.5" fails long.Parse.
                    repeater.ClockDiff = TimeSpan.FromSeconds(long.Parse(txtConfigRepeaterClockDiff.Text));
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidClockDiff, ex);
                }
            }

            if (repeater.SupportStartTime)
            {
                // A new EnapiStartTime replaces the cloned one. Fields not set below, such as
                // DaysOfWeek when weekdays are unsupported, stay at their defaults.
                repeater.StartTime = new EnapiStartTime();
                try
                {
                    // An unticked picker stores 0xFFFF and skips the period check, the weekdays
                    // and the weekly repeat entirely.
                    if (!datePickerConfigRepeaterStartTime.Checked)
                    {
                        repeater.StartTime.StartTime = 0xFFFF;
                    }
                    else
                    {
                        // The start time is minutes since midnight, so 14:15 gives 14 * 60 + 15 =
                        // 855. Nothing is selected-checked first, so an empty period combo fails
                        // the unboxing cast and is reported as InvalidStartTime.
                        ushort startTime = Convert.ToUInt16(datePickerConfigRepeaterStartTime.Value.Hour * 60 + datePickerConfigRepeaterStartTime.Value.Minute);
                        KeyValuePair<uint, string> kvpStartTimePeriod = (KeyValuePair<uint, string>)comboConfigureRepeaterStartTimePeriod.SelectedItem;
                        // The period's key is in seconds; it is compared and shown in minutes.
                        uint startTimePeriod = kvpStartTimePeriod.Key / 60;
                        // The start time in minutes since midnight may equal the period but not
                        // exceed it. For example, 01:00 (60) passes with period 1h. Modem upload
                        // time below uses >= instead.
                        if (startTime > startTimePeriod)
                        {
                            // The message receives four format arguments: a newline, the entered
                            // hour, the entered minute, and the period in minutes.
                            throw new Exception(string.Format(Configurator.InvalidStartTimePeriodCombo, Environment.NewLine, datePickerConfigRepeaterStartTime.Value.Hour, datePickerConfigRepeaterStartTime.Value.Minute, startTimePeriod));
                        }

                        repeater.StartTime.StartTime = startTime;
                        List<DayOfWeek> daysOfWeek = null;
                        // Weekday checkbox i maps to (DayOfWeek)i, so the first box is Sunday and
                        // the seventh is Saturday, and exactly seven boxes are read. With none
                        // ticked, DaysOfWeek is set to null rather than to an empty array.
                        if (repeater.SupportStartTimeWeekdays)
                        {
                            daysOfWeek = new List<DayOfWeek>();
                            for (int i = 0; i < 7; i++)
                            {
                                if (CheckConfigRepeaterStartTimeWeekdays[i].Checked)
                                {
                                    daysOfWeek.Add((DayOfWeek)i);
                                }
                            }

                            if (daysOfWeek.Count > 0)
                            {
                                repeater.StartTime.DaysOfWeek = daysOfWeek.ToArray();
                            }
                            else
                            {
                                repeater.StartTime.DaysOfWeek = null;
                            }
                        }
                        if (repeater.SupportStartTimeRepeatWeekly)
                        {
                            KeyValuePair<byte, string> kvp = (KeyValuePair<byte, string>)comboConfigRepeaterStartTimeRepeatWeekly.SelectedItem;
                            byte startTimeRepeatWeeklyValue = kvp.Key;
                            uint? startTimeRepeatWeeklyDays = null;
                            // Only the key 0xFF builds a day mask from the repeat-weekly day
                            // boxes; any other key leaves RepeatWeeklyDays null. Box i sets bit i,
                            // so ticking boxes 0 and 2 gives 1 | 4 = 5. Ticking no box gives 0,
                            // which differs from null.
                            if (startTimeRepeatWeeklyValue == 0xFF)
                            {
                                startTimeRepeatWeeklyDays = 0;
                                for (int i = 0; i < CheckConfigRepeaterStartTimeRepeatWeeklyDays.Length; i++)
                                {
                                    if (CheckConfigRepeaterStartTimeRepeatWeeklyDays[i].Checked)
                                    {
                                        startTimeRepeatWeeklyDays = startTimeRepeatWeeklyDays | (uint)(1 << i);
                                    }
                                }
                            }
                            repeater.StartTime.RepeatWeekly = startTimeRepeatWeeklyValue;
                            repeater.StartTime.RepeatWeeklyDays = startTimeRepeatWeeklyDays;
                        }
                    }
                    // The flag is reset before the four OR operations, so the cloned value never
                    // carries over. All four controls are consulted, two of them checkbox arrays,
                    // even when the picker is unticked.
                    repeater.UpdatedStartTime = false;
                    repeater.UpdatedStartTime |= HasControlChanged(datePickerConfigRepeaterStartTime);
                    repeater.UpdatedStartTime |= HasControlChanged(CheckConfigRepeaterStartTimeWeekdays);
                    repeater.UpdatedStartTime |= HasControlChanged(comboConfigRepeaterStartTimeRepeatWeekly);
                    repeater.UpdatedStartTime |= HasControlChanged(CheckConfigRepeaterStartTimeRepeatWeeklyDays);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidStartTime, ex);
                }
            }

            if (repeater.SupportManufacturersToRoute)
            {
                // One entry is created per manufacturer code text box, and each entry is rebuilt
                // from scratch. The per-row locals start as null, so an empty code or an unused
                // extended field reaches EnapiManufacturerToRoute as null.
                repeater.ManufacturersToRoute = new EnapiManufacturerToRoute[TxtConfigRepeaterManufacturersToRouteManufacturerCodes.Length];
                for (int i = 0; i < TxtConfigRepeaterManufacturersToRouteManufacturerCodes.Length; i++)
                {
                    string manufacturerCode = null;
                    MbusDeviceType? deviceType = null;
                    byte? deviceVersion = null;
                    EnapiManufacturerToRouteFilterSuppression? filterSuppressionTimer = null;
                    bool updated = false;
                    try
                    {
                        TextBox row = TxtConfigRepeaterManufacturersToRouteManufacturerCodes[i];
                        if (!string.IsNullOrEmpty(row.Text))
                        {
                            manufacturerCode = row.Text;
                        }
                        // updated collects the change state of every control in the row, so a
                        // change to any one of them marks the whole row.
                        updated = HasControlChanged(row);

                        if (repeater.SupportExtendedManufacturersToRoute)
                        {
                            ComboBox deviceTypeRow = ComboConfigRepeaterManufacturersToRouteDeviceTypes[i];
                            TextBox deviceVersionRow = TxtConfigRepeaterManufacturersToRouteVersions[i];
                            ComboBox filterSuppressionRow = ComboConfigRepeaterManufacturersToRouteFilterSupressions[i];
                            // Extended rows need a device type selection and a filter suppression
                            // selection, because an empty SelectedValue makes Enum.Parse throw.
                            // The version is optional and stays null when its box is empty.
                            // Convert.ToByte accepts 0–255 for the version, so "300" fails and the
                            // row index is reported.
                            deviceType = (MbusDeviceType)Enum.Parse(typeof(MbusDeviceType), deviceTypeRow.SelectedValue?.ToString() ?? "");
                            updated |= HasControlChanged(deviceTypeRow);
                            if (!string.IsNullOrEmpty(deviceVersionRow.Text))
                            {
                                deviceVersion = Convert.ToByte(deviceVersionRow.Text);
                            }
                            updated |= HasControlChanged(deviceVersionRow);
                            filterSuppressionTimer = (EnapiManufacturerToRouteFilterSuppression)Enum.Parse(typeof(EnapiManufacturerToRouteFilterSuppression), filterSuppressionRow.SelectedValue?.ToString() ?? "");
                            updated |= HasControlChanged(filterSuppressionRow);
                        }

                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format(Configurator.InvalidManufacturerToRoute, i), ex);
                    }
                    // The entry is built outside the try, after the row has parsed.
                    // Convert.ToByte(i) turns the row position into a byte, which limits the row
                    // count to 256. UpdatedManufacturersToRoute comes from the clone and must be
                    // at least as long as the text box array.
                    repeater.ManufacturersToRoute[i] = new EnapiManufacturerToRoute(Convert.ToByte(i), manufacturerCode, deviceType, deviceVersion, filterSuppressionTimer);

                    repeater.UpdatedManufacturersToRoute[i] = updated;
                }
            }

            if (repeater.SupportOnlyRouteLongPackets)
            {
                try
                {
                    // The checkbox state is stored directly, with its Updated flag taken from the
                    // same control.
                    repeater.OnlyRouteLongPackets = checkConfigRepeaterOnlyRouteLongPackets.Checked;
                    repeater.UpdatedOnlyRouteLongPackets = HasControlChanged(checkConfigRepeaterOnlyRouteLongPackets);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidOnlyRouteLongPackets, ex);
                }
            }

            if (repeater.SupportModemUploadTime)
            {
                // A new EnapiModemUploadTime replaces the cloned one. An unticked picker stores
                // 0xFFFF and leaves the interval, weekdays and repeat fields at their defaults.
                repeater.ModemUploadTime = new EnapiModemUploadTime();
                try
                {
                    if (!datePickerConfigRepeaterModemUploadTime.Checked)
                    {
                        repeater.ModemUploadTime.StartTime = 0xFFFF;
                    }
                    else
                    {
                        // The start minutes are compared with the interval key directly, with no
                        // division, and the start must be strictly below the key. With key 60,
                        // 00:59 (59) passes, while 01:00 (60) throws
                        // InvalidModemUploadStartTimePeriodCombo, which is wrapped as
                        // InvalidModemUploadTime.
                        ushort startTime = Convert.ToUInt16(datePickerConfigRepeaterModemUploadTime.Value.Hour * 60 + datePickerConfigRepeaterModemUploadTime.Value.Minute);
                        KeyValuePair<ushort, string> kvpInterval = (KeyValuePair<ushort, string>)comboConfigureRepeaterModemUploadTimeInterval.SelectedItem;
                        if (startTime >= kvpInterval.Key)
                        {
                            throw new Exception(string.Format(Configurator.InvalidModemUploadStartTimePeriodCombo, Environment.NewLine, datePickerConfigRepeaterModemUploadTime.Value.Hour, datePickerConfigRepeaterModemUploadTime.Value.Minute, kvpInterval.Key));
                        }

                        repeater.ModemUploadTime.Interval = kvpInterval.Key;
                        repeater.ModemUploadTime.StartTime = startTime;
                        // Weekdays are read whenever the picker is ticked, with no separate
                        // support check. They use the same box-to-DayOfWeek mapping and the same
                        // null-when-none rule as the start time.
                        List<DayOfWeek> daysOfWeek = new List<DayOfWeek>();
                        for (int i = 0; i < 7; i++)
                        {
                            if (CheckConfigRepeaterModemUploadTimeWeekdays[i].Checked)
                            {
                                daysOfWeek.Add((DayOfWeek)i);
                            }
                        }

                        if (daysOfWeek.Count > 0)
                        {
                            repeater.ModemUploadTime.DaysOfWeek = daysOfWeek.ToArray();
                        }
                        else
                        {
                            repeater.ModemUploadTime.DaysOfWeek = null;
                        }

                        if (repeater.SupportModemUploadTimeRepeatWeekly)
                        {
                            KeyValuePair<byte, string> kvp = (KeyValuePair<byte, string>)comboConfigRepeaterModemUploadTimeRepeatWeekly.SelectedItem;
                            byte modemUploadTimeRepeatWeeklyValue = kvp.Key;
                            uint? modemUploadTimeRepeatWeeklyDays = null;
                            // The same 0xFF day-mask rule applies as for the start time repeat.
                            // For example, ticking boxes 1 and 3 gives 2 | 8 = 10.
                            if (modemUploadTimeRepeatWeeklyValue == 0xFF)
                            {
                                modemUploadTimeRepeatWeeklyDays = 0;
                                for (int i = 0; i < CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays.Length; i++)
                                {
                                    if (CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays[i].Checked)
                                    {
                                        modemUploadTimeRepeatWeeklyDays = modemUploadTimeRepeatWeeklyDays | (uint)(1 << i);
                                    }
                                }
                            }
                            repeater.ModemUploadTime.RepeatWeekly = modemUploadTimeRepeatWeeklyValue;
                            repeater.ModemUploadTime.RepeatWeeklyDays = modemUploadTimeRepeatWeeklyDays;
                        }
                    }
                    // Unlike the start time flag, this one also counts the interval combo. The ||
                    // stops at the first control reported as changed.
                    repeater.UpdatedModemUploadTime = HasControlChanged(datePickerConfigRepeaterModemUploadTime) || HasControlChanged(CheckConfigRepeaterModemUploadTimeWeekdays) || HasControlChanged(comboConfigureRepeaterModemUploadTimeInterval) || HasControlChanged(comboConfigRepeaterModemUploadTimeRepeatWeekly) || HasControlChanged(CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidModemUploadTime, ex);
                }
            }

            if (repeater.SupportRandomModemUploadTime)
            {
                try
                {
                    // ushort.Parse limits the value to 0–65535, and the parsed value is stored
                    // unchanged.
                    ushort startTime = ushort.Parse(txtConfigureRepeaterRandomModemUploadTime.Text);
                    repeater.RandomModemUploadTime = startTime;
                    repeater.UpdatedRandomModemUploadTime = HasControlChanged(txtConfigureRepeaterRandomModemUploadTime);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidRandomModemUploadTime, ex);
                }
            }

            if (repeater.SupportMinModemUploadInterval)
            {
                try
                {
                    // The value is parsed as a ushort and then narrowed to a byte, so the accepted
                    // range is 0–255. "300" passes ushort.Parse, but Convert.ToByte then throws,
                    // and the error is reported as InvalidMinModemUploadInterval.
                    byte minModemUploadInterval = Convert.ToByte(ushort.Parse(txtConfigureRepeaterMinModemUploadInterval.Text));
                    repeater.MinModemUploadInterval = minModemUploadInterval;
                    repeater.UpdatedMinModemUploadInterval = HasControlChanged(txtConfigureRepeaterMinModemUploadInterval);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidMinModemUploadInterval, ex);
                }
            }

            if (repeater.SupportModemCommSettings)
            {
                // Host, port, user name and password are copied as raw text, the port included,
                // with no format check. A change in any of the four marks the whole settings
                // object as updated.
                repeater.ModemCommSettings = new EnapiModemCommSettings();
                try
                {
                    repeater.ModemCommSettings.Host = txtConfigRepeaterModemCommSettingsHost.Text;
                    repeater.ModemCommSettings.Port = txtConfigRepeaterModemCommSettingsPort.Text;
                    repeater.ModemCommSettings.Username = txtConfigRepeaterModemCommSettingsUsername.Text;
                    repeater.ModemCommSettings.Password = txtConfigRepeaterModemCommSettingsPassword.Text;
                    repeater.UpdatedModemCommSettings = HasControlChanged(txtConfigRepeaterModemCommSettingsHost) || HasControlChanged(txtConfigRepeaterModemCommSettingsPort) || HasControlChanged(txtConfigRepeaterModemCommSettingsUsername) || HasControlChanged(txtConfigRepeaterModemCommSettingsPassword);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidModemCommSettings, ex);
                }
            }

            if (repeater.SupportNetworkInterfacePolicy)
            {
                try
                {
                    // The as cast yields null when SelectedValue is not an
                    // EnapiNetworkInterfacePolicy. Dhcp is stored unless EnumHelper.IsValidMember
                    // accepts the value.
                    EnapiNetworkInterfacePolicy? networkInterfacePolicyValue = comboConfigRepeaterNetworkInterfacePolicy.SelectedValue as EnapiNetworkInterfacePolicy?;
                    EnapiNetworkInterfacePolicy networkInterfacePolicy = EnapiNetworkInterfacePolicy.Dhcp;
                    if (EnumHelper.IsValidMember<EnapiNetworkInterfacePolicy>(networkInterfacePolicyValue))
                    {
                        networkInterfacePolicy = networkInterfacePolicyValue.Value;
                    }

                    repeater.NetworkInterfacePolicy = networkInterfacePolicy;
                    repeater.UpdatedNetworkInterfacePolicy = HasControlChanged(comboConfigRepeaterNetworkInterfacePolicy);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidNetworkInterfacePolicy, ex);
                }
            }

            if (repeater.SupportModemTransportType)
            {
                try
                {
                    // The combo's value is read as a byte and then cast to the enum. GPRS is
                    // stored when EnumHelper.IsValidMember does not accept the result.
                    EnapiModemTransportType? modemStackSelectionValue = (EnapiModemTransportType?)(comboConfigureRepeaterModemTransportType.SelectedValue as byte?);
                    EnapiModemTransportType modemStackSelection = EnapiModemTransportType.GPRS;
                    if (EnumHelper.IsValidMember<EnapiModemTransportType>(modemStackSelectionValue))
                    {
                        modemStackSelection = modemStackSelectionValue.Value;
                    }

                    repeater.ModemTransportType = modemStackSelection;
                    repeater.UpdatedModemTransportType = HasControlChanged(comboConfigureRepeaterModemTransportType);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidModemTransportType, ex);
                }
            }

            if (repeater.SupportModemCommParam)
            {
                try
                {
                    // The parameter text is stored as typed, with no parsing.
                    repeater.ModemCommParam = txtConfigRepeaterModemCommParam.Text;
                    repeater.UpdatedModemCommParam = HasControlChanged(txtConfigRepeaterModemCommParam);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidModemCommParam, ex);
                }
            }

            if (repeater.SupportInternetSecurity)
            {
                repeater.InternetSecurity = new EnapiInternetSecurity();
                try
                {
                    // TLS defaults to Disabled unless EnumHelper.IsValidMember accepts the
                    // selected value.
                    object value = comboConfigureRepeaterTls.SelectedValue;
                    EnapiTls tls = EnapiTls.Disabled;
                    if (EnumHelper.IsValidMember<EnapiTls>(value))
                    {
                        tls = (EnapiTls)(value);
                    }
                    repeater.InternetSecurity.Tls = tls;
                    // Authmode and SNI are read only while their controls are visible. A hidden
                    // control leaves its field at the value of the new EnapiInternetSecurity
                    // created above. The Updated flag still consults all three controls.
                    if (comboConfigureRepeaterAuthmode.Visible)
                    {
                        repeater.InternetSecurity.Authmode = (EnapiAuthmode?)Enum.Parse(typeof(EnapiAuthmode), comboConfigureRepeaterAuthmode.SelectedValue?.ToString() ?? "");
                    }
                    if (checkConfigureRepeaterSni.Visible)
                    {
                        repeater.InternetSecurity.SNI = checkConfigureRepeaterSni.Checked;
                    }

                    repeater.UpdatedInternetSecurity = HasControlChanged(comboConfigureRepeaterTls) || HasControlChanged(comboConfigureRepeaterAuthmode) || HasControlChanged(checkConfigureRepeaterSni);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidInternetSecurity, ex);
                }
            }

            if (repeater.SupportCommAlwaysOnline)
            {
                try
                {
                    // The checkbox state is copied as is, with the Updated flag taken from the
                    // same checkbox.
                    repeater.ModemCommAlwaysOnline = chkConfigRepeaterModemCommAlwaysOnline.Checked;
                    repeater.UpdatedModemCommAlwaysOnline = HasControlChanged(chkConfigRepeaterModemCommAlwaysOnline);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidModemCommAlwaysOnline, ex);
                }
            }

            if (repeater.SupportInternetSettings)
            {
                repeater.InternetSettings = new EnapiInternetSettings();
                try
                {
                    // APN and NTP are raw text with no format check. A change in either one marks
                    // the settings object as updated.
                    repeater.InternetSettings.APN = txtConfigRepeaterApn.Text;
                    repeater.InternetSettings.NTP = txtConfigRepeaterNtp.Text;
                    repeater.UpdatedInternetSettings = HasControlChanged(txtConfigRepeaterApn) || HasControlChanged(txtConfigRepeaterNtp);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidInternetSettings, ex);
                }
            }

            if (repeater.SupportModemSettings)
            {
                repeater.ModemSettings = new EnapiModemSettings();
                try
                {
                    repeater.ModemSettings.GprsEnabled = chkConfigRepeaterGprsEnabled.Checked;
                    // GprsActive is set to null explicitly, so only GprsEnabled is taken from the
                    // form.
                    repeater.ModemSettings.GprsActive = null;
                    repeater.UpdatedModemSettings = HasControlChanged(chkConfigRepeaterGprsEnabled);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidModemSettings, ex);
                }
            }

            if (repeater.SupportDhcpEnabled)
            {
                try
                {
                    // The DHCP checkbox state is stored directly.
                    repeater.DhcpEnabled = chkConfigRepeaterDhcpEnabled.Checked;
                    repeater.UpdatedDhcpEnabled = HasControlChanged(chkConfigRepeaterDhcpEnabled);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidDhcpEnabled, ex);
                }
            }

            if (repeater.SupportIpAddress)
            {
                try
                {
                    // The address is stored as typed, with no format check in this method.
                    repeater.IpAddress = txtConfigRepeaterIpAddress.Text;
                    repeater.UpdatedIpAddress = HasControlChanged(txtConfigRepeaterIpAddress);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidIpAddress, ex);
                }
            }

            if (repeater.SupportMacAddress)
            {
                try
                {
                    // MAC address and network status are copied without setting an Updated flag,
                    // unlike the address fields that follow.
                    repeater.MacAddress = txtConfigRepeaterMacAddress.Text;
                }
                catch (Exception)
                {
                }
            }

            if (repeater.SupportNetworkStatus)
            {
                try
                {
                    repeater.NetworkStatus = txtConfigRepeaterNetworkStatus.Text;
                }
                catch (Exception)
                {
                }
            }

            if (repeater.SupportNetworkMask)
            {
                try
                {
                    // The mask, gateway and DNS address below are stored as raw text, each with
                    // its own Updated flag.
                    repeater.NetworkMask = txtConfigRepeaterNetworkMask.Text;
                    repeater.UpdatedNetworkMask = HasControlChanged(txtConfigRepeaterNetworkMask);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidNetworkMask, ex);
                }
            }

            if (repeater.SupportStandardGatewayAddress)
            {
                try
                {
                    repeater.StandardGatewayAddress = txtConfigRepeaterStandardGatewayAddress.Text;
                    repeater.UpdatedStandardGatewayAddress = HasControlChanged(txtConfigRepeaterStandardGatewayAddress);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidStandardGatewayAddress, ex);
                }
            }

            if (repeater.SupportDnsAddress)
            {
                try
                {
                    repeater.DnsAddress = txtConfigRepeaterDnsAddress.Text;
                    repeater.UpdatedDnsAddress = HasControlChanged(txtConfigRepeaterDnsAddress);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidDnsAddress, ex);
                }
            }

            if (repeater.SupportMaxDevices)
            {
                try
                {
                    // ushort.Parse limits the device count to 0–65535.
                    repeater.MaxDevices = ushort.Parse(txtConfigureRepeaterMiotyMaxDevices.Text);
                    repeater.UpdatedMaxDevices = HasControlChanged(txtConfigureRepeaterMiotyMaxDevices);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidMaxDevices, ex);
                }
            }

            if (repeater.SupportIgnoreDutyCycle)
            {
                try
                {
                    // The checkbox states in this and the next section are stored directly.
                    repeater.IgnoreDutyCycle = checkConfigureRepeaterMiotyIgnoreDutyCycle.Checked;
                    repeater.UpdatedIgnoreDutyCycle = HasControlChanged(checkConfigureRepeaterMiotyIgnoreDutyCycle);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidIgnoreDutyCycle, ex);
                }
            }

            if (repeater.SupportAutomaticMeterListClear)
            {
                try
                {
                    repeater.AutomaticMeterListClear = checkConfigureRepeaterMiotyAutomaticMeterListClear.Checked;
                    repeater.UpdatedAutomaticMeterListClear = HasControlChanged(checkConfigureRepeaterMiotyAutomaticMeterListClear);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidAutomaticMeterListClear, ex);
                }
            }

            if (repeater.SupportMiotyFormat)
            {
                try
                {
                    // The format is parsed from SelectedValue's string, and no selection ends as
                    // InvalidMiotyFormat.
                    repeater.MiotyFormat = (EnapiMiotyFormat)Enum.Parse(typeof(EnapiMiotyFormat), comboConfigureRepeaterMiotyFormat.SelectedValue?.ToString() ?? "");
                    repeater.UpdatedMiotyFormat = HasControlChanged(comboConfigureRepeaterMiotyFormat);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidMiotyFormat, ex);
                }
            }

            if (repeater.SupportLbtMiotyBridge)
            {
                try
                {
                    // The LBT setting uses the same SelectedValue-to-string parse, and a failure
                    // is reported as InvalidLbtMiotyBridge.
                    repeater.LbtMiotyBridge = (EnapiLbtMiotyBridge)Enum.Parse(typeof(EnapiLbtMiotyBridge), comboConfigureRepeaterLbtMiotyBridge.SelectedValue?.ToString() ?? "");
                    repeater.UpdatedLbtMiotyBridge = HasControlChanged(comboConfigureRepeaterLbtMiotyBridge);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidLbtMiotyBridge, ex);
                }
            }

            if (repeater.SupportAsyncSyncSupression)
            {
                try
                {
                    repeater.AsyncSyncSupression = checkConfigRepeaterMiotyAsyncSyncSupression.Checked;
                    repeater.UpdatedAsyncSyncSupression = HasControlChanged(checkConfigRepeaterMiotyAsyncSyncSupression);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidAsyncSyncSupression, ex);
                }
            }

            if (repeater.SupportExtensionCardReadInterval)
            {
                try
                {
                    // The interval is parsed as a uint, so negative or fractional text fails.
                    repeater.ExtensionCardReadInterval = uint.Parse(txtConfigRepeaterBridgeExtensionCardReadInterval.Text);
                    repeater.UpdatedExtensionCardReadInterval = HasControlChanged(txtConfigRepeaterBridgeExtensionCardReadInterval);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidExtensionCardReadInterval, ex);
                }
            }

            if (repeater.SupportPulseVoltage)
            {
                try
                {
                    // VoltageInMillis is always stored as 0; only the enabled checkbox is read.
                    repeater.PulseVoltage = new EnapiPulseVoltage
                    {
                        Enabled = checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled.Checked,
                        VoltageInMillis = 0
                    };
                    repeater.UpdatedPulseVoltage = HasControlChanged(checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidPulseVoltage, ex);
                }
            }

            if (repeater.SupportPulse)
            {
                try
                {
                    // The array is sized from NbrOfPulsePorts, but only ports 0 and 1 are filled,
                    // from fixed text boxes. NbrOfPulsePorts must therefore be at least 2, or the
                    // writes throw IndexOutOfRangeException, reported as InvalidPulseValue. Ports
                    // beyond 1 stay 0. The counts are parsed as uint and stored widened into
                    // ulong.
                    repeater.Pulse = new ulong[repeater.NbrOfPulsePorts];

                    repeater.Pulse[0] = uint.Parse(txtConfigRepeaterBridgeExtensionCardPulseCount0.Text);
                    repeater.UpdatedPulse[0] = HasControlChanged(txtConfigRepeaterBridgeExtensionCardPulseCount0);

                    repeater.Pulse[1] = uint.Parse(txtConfigRepeaterBridgeExtensionCardPulseCount1.Text);
                    repeater.UpdatedPulse[1] = HasControlChanged(txtConfigRepeaterBridgeExtensionCardPulseCount1);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidPulseValue, ex);
                }
            }

            if (repeater.SupportPulseFactor)
            {
                try
                {
                    repeater.PulseFactor = new EnapiPulseFactor[repeater.NbrOfPulsePorts];

                    // Numerator and denominator are separate ushort values, each in 0–65535, and
                    // both are parsed before the entry is stored. The same two-port limit as the
                    // pulse counts applies.
                    repeater.PulseFactor[0] = new EnapiPulseFactor
                    {
                        Numerator = ushort.Parse(txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0.Text),
                        Denominator = ushort.Parse(txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0.Text)
                    };

                    // The single | evaluates both HasControlChanged calls. A change in either box
                    // marks that port's factor as updated.
                    repeater.UpdatedPulseFactor[0] = HasControlChanged(txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0) | HasControlChanged(txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0);

                    repeater.PulseFactor[1] = new EnapiPulseFactor
                    {
                        Numerator = ushort.Parse(txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1.Text),
                        Denominator = ushort.Parse(txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1.Text)
                    };

                    repeater.UpdatedPulseFactor[1] = HasControlChanged(txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1) |
                                                     HasControlChanged(txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidPulseFactor, ex);
                }
            }

            if (repeater.SupportPulseLength)
            {
                try
                {
                    // The pulse length per port is a byte in 0–255, and the same two-port limit
                    // applies.
                    repeater.PulseLength = new byte[repeater.NbrOfPulsePorts];
                    repeater.PulseLength[0] = byte.Parse(txtConfigRepeaterBridgeExtensionCardPulseLength0.Text);
                    repeater.UpdatedPulseLength[0] = HasControlChanged(txtConfigRepeaterBridgeExtensionCardPulseLength0);
                    repeater.PulseLength[1] = byte.Parse(txtConfigRepeaterBridgeExtensionCardPulseLength1.Text);
                    repeater.UpdatedPulseLength[1] = HasControlChanged(txtConfigRepeaterBridgeExtensionCardPulseLength1);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidPulseLength, ex);
                }
            }

            if (repeater.SupportPulsePullup)
            {
                try
                {
                    repeater.PulsePullup = new EnapiPulsePullup[repeater.NbrOfPulsePorts];
                    // Each port's pull-up is parsed from the string form of its combo's
                    // SelectedValue. No selection on either combo ends as InvalidPulsePullup.
                    repeater.PulsePullup[0] = (EnapiPulsePullup)Enum.Parse(typeof(EnapiPulsePullup), comboConfigRepeaterBridgeExtensionCardPulsePullup0.SelectedValue?.ToString() ?? "");
                    repeater.UpdatedPulsePullup[0] = HasControlChanged(comboConfigRepeaterBridgeExtensionCardPulsePullup0);
                    repeater.PulsePullup[1] = (EnapiPulsePullup)Enum.Parse(typeof(EnapiPulsePullup), comboConfigRepeaterBridgeExtensionCardPulsePullup1.SelectedValue?.ToString() ?? "");
                    repeater.UpdatedPulsePullup[1] = HasControlChanged(comboConfigRepeaterBridgeExtensionCardPulsePullup1);
                }
                catch (Exception ex)
                {
                    throw new Exception(Configurator.InvalidPulsePullup, ex);
                }
            }
            // This point is reached only if every supported section passed, and the caller
            // receives the filled object.
            return repeater;
        }
    }
}
