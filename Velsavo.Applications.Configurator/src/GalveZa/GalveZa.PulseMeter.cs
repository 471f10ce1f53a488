/*
 * Drives the pulse meter configuration tab of the main form and logs packets that arrive from the
 * protocol layer. The Apply, Sync Clock and Restart buttons each check the Communicator, put the
 * UI into Busy mode and start a BackgroundWorker with a PulseMeterModel. The worker's DoWork runs
 * async Communicator calls inside Task.Run and blocks until they finish, and its
 * RunWorkerCompleted handler returns the UI to PulseMeterConnected and reports the outcome. Edits
 * are tracked only through each control's BackColor: handlers wired by AssignTextChangeEvent paint
 * a control CONTROL_COLOR_CHANGED, and CreatePulseMeterModelFromUx reads that color back into the
 * model's Updated flags, which choose the commands sent. The data-received handler stores each
 * packet, optionally appends it to a file, and queues updates of the log grids, meter grid and
 * repeater list onto the UI thread with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;
using GalveZa.Extensions;
using GalveZa.Models;

namespace GalveZa
{
	/// <summary>
	///     Event handler for PulseMeter events
	/// </summary>
	public partial class GalveZa : Form
	{
		#region ConfigurePulseMeter Control event handlers 
		/// <summary>
		///     Button: Apply changes of current settings to PulseMeter. Accessible through tab "Config PulseMeter".
		///     Called from UI thread.
		/// </summary>
		/// <returns></returns>
		private void btnConfigPulseMeterApplyChanges_Click(
			object sender,
			EventArgs e)
		{
			#region Guard clauses

			// Return before SetUxMode(Busy). At this point no worker has started, so there is no
			// RunWorkerCompleted to bring the UI back out of Busy mode.
			if (Communicator == null)
			{
				showErrorDialog("Missing communicator");
				return;
			}

			// The model stays null if parsing throws. The catch shows the message and does not
			// rethrow, so control falls through to the null check below, which then skips starting
			// the worker.
			PulseMeterModel pulseMeterModel = null;
			try
			{
				pulseMeterModel = CreatePulseMeterModelFromUx();
			}
			catch (Exception ex)
			{
				Logger.Error("Error when creating pulse meter model from Ux",
				             ex);
				showErrorDialog("Invalid param(s)",
				                ex);
			}

			#endregion

			// Busy mode is set before the worker starts. It is cleared only in
			// BgwConfigPulseMeterApplyChanges_RunWorkerCompleted. RunWorkerAsync throws
			// InvalidOperationException if this worker is still running.
			if (pulseMeterModel != null)
			{
				SetUxMode(VelsavoUxMode.Busy);
				bgwConfigPulseMeterApplyChanges.RunWorkerAsync(pulseMeterModel);
			}
		}

		/// <summary>
		///     Async background worker that executes one or more commands to apply changes to the PulseMeter. Multiple parameters
		///     can be set at
		///     the same time in case they are tagged has having been changed. Running tasks synchronously to avoid leaving PulseMeter
		///     in
		///     undefined state.
		///     Called from separate thread context.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BgwConfigPulseMeterApplyChanges_DoWork(
			object sender,
			DoWorkEventArgs e)
		{
			// The async lambda runs on the thread pool, and t.Wait() holds the BackgroundWorker
			// thread until the last command has returned. Commands go out one at a time in the
			// fixed order below. The first one that throws stops the rest, and Wait rethrows it
			// wrapped in an AggregateException, which the BackgroundWorker passes to
			// RunWorkerCompleted as e.Error.
			var t = Task.Run(async () =>
			                 {
				                 Logger.Info("Time to apply changes to pulse meter!");
				                 // The as-cast gives null for a missing argument or one of another
				                 // type. The exception thrown here reaches the user through
				                 // e.Error, like any command failure.
				                 var pulseMeter = e.Argument as PulseMeterModel;
				                 if (pulseMeter == null)
				                 {
					                 Logger.Error("No valid PulseMeter model was sent to worker-thread! Abort");
					                 throw new Exception(
						                 "No/missing PulseMeter model to work with. Perhaps parsing of data went wrong?");
				                 }
				                 //Check which parameters were changed. Set each one separately.
				                 if (pulseMeter.UpdatedMbusModeInput || pulseMeter.UpdatedMbusModeOutput
				                     || pulseMeter.UpdatedMbusFrameFormatOutput)
				                 {
					                 // The three MBUS values go out in one command, so a change to
					                 // any one of them resends all three. This command, like
					                 // every command after it, is addressed by FabricationId.
					                 var mbusModeInput = pulseMeter.MbusMode.InputMode;
					                 var mbusModeOutput = pulseMeter.MbusMode.OutputMode;
					                 var mbusModeOutputFrameFormat = pulseMeter.MbusMode.OutputModeFormat;
					                 // Each Set call's return value replaces the requested value
					                 // in the model. The UI later shows what the device returned,
					                 // not what was typed.
					                 pulseMeter.MbusMode = await Communicator.SetMbusMode(pulseMeter.FabricationId,
					                                                                      pulseMeter.EncryptionKey,
					                                                                      mbusModeInput,
					                                                                      mbusModeOutput,
					                                                                      mbusModeOutputFrameFormat);
					                 // Flags are cleared only after the awaited call has returned.
					                 // If the call throws, this line is never reached.
					                 pulseMeter.UpdatedMbusModeInput = pulseMeter.UpdatedMbusModeOutput =
						                 pulseMeter.UpdatedMbusFrameFormatOutput = false;
				                 }

				                 if (pulseMeter.UpdatedTxInterval)
				                 {
					                 var arg = pulseMeter.TxInterval;
					                 pulseMeter.TxInterval = await Communicator.SetTxInterval(pulseMeter.FabricationId,
					                                                                          pulseMeter.EncryptionKey,
					                                                                          arg);
					                 pulseMeter.UpdatedTxInterval = false;
				                 }

				                 if (pulseMeter.UpdatedMeterId)
				                 {
					                 var arg = pulseMeter.MeterId;
					                 pulseMeter.MeterId = await Communicator.SetMeterId(pulseMeter.FabricationId,
					                                                                    pulseMeter.EncryptionKey,
					                                                                    arg);
					                 pulseMeter.UpdatedMeterId = false;
				                 }

				                 // After this call, NewEncryptionKey is written back into
				                 // EncryptionKey, so the commands below use the new key.
				                 if (pulseMeter.UpdatedNewEncryptionKey)
				                 {
					                 var arg = pulseMeter.NewEncryptionKey;
					                 // EncryptionKey still holds the old key here, so the
					                 // key-change command is authenticated with the current key
					                 // and carries the new one. The return value of SetAesKey is
					                 // not used. Moving this block changes which key each later
					                 // command is sent with.
					                 await Communicator.SetAesKey(pulseMeter.FabricationId,
					                                              pulseMeter.EncryptionKey,
					                                              arg);
					                 pulseMeter.EncryptionKey = arg;
					                 pulseMeter.UpdatedNewEncryptionKey = false;
				                 }

				                 if (pulseMeter.UpdatedVif)
				                 {
					                 var arg = pulseMeter.Vif;
					                 pulseMeter.Vif = await Communicator.SetVif(pulseMeter.FabricationId,
					                                                            pulseMeter.EncryptionKey,
					                                                            arg);
					                 pulseMeter.UpdatedVif = false;
				                 }

				                 if (pulseMeter.UpdatedNodeType)
				                 {
					                 var arg = pulseMeter.NodeType;
					                 pulseMeter.NodeType = await Communicator.SetNodeType(pulseMeter.FabricationId,
					                                                                      pulseMeter.EncryptionKey,
					                                                                      arg);
					                 pulseMeter.UpdatedNodeType = false;
				                 }

				                 if (pulseMeter.UpdatedPulse)
				                 {
					                 ulong arg = pulseMeter.Pulse;
					                 // Pulse and PulseFactor pass a fixed 0 as the third argument.
					                 // The DueDate calls below pass 0, 1 and 2, matching the
					                 // DueDate0, DueDate1 and DueDate2 properties they send.
					                 pulseMeter.Pulse = await Communicator.SetPulse(pulseMeter.FabricationId,
					                                                                pulseMeter.EncryptionKey,
					                                                                0,
					                                                                arg);
					                 pulseMeter.UpdatedPulse = false;
				                 }

				                 if (pulseMeter.UpdatedPulseFactor)
				                 {
					                 var arg = pulseMeter.PulseFactor;
					                 pulseMeter.PulseFactor = await Communicator.SetPulseFactor(pulseMeter.FabricationId,
					                                                                            pulseMeter.EncryptionKey,
					                                                                            0,
					                                                                            arg);
					                 pulseMeter.UpdatedPulseFactor = false;
				                 }

				                 if (pulseMeter.UpdatedDueDate0)
				                 {
					                 var arg = pulseMeter.DueDate0;
					                 pulseMeter.DueDate0 = await Communicator.SetDueDate(pulseMeter.FabricationId,
					                                                                     pulseMeter.EncryptionKey,
					                                                                     0,
					                                                                     arg);
					                 pulseMeter.UpdatedDueDate0 = false;
				                 }

				                 if (pulseMeter.UpdatedDueDate1)
				                 {
					                 var arg = pulseMeter.DueDate1;
					                 pulseMeter.DueDate1 = await Communicator.SetDueDate(pulseMeter.FabricationId,
					                                                                     pulseMeter.EncryptionKey,
					                                                                     1,
					                                                                     arg);
					                 pulseMeter.UpdatedDueDate1 = false;
				                 }

				                 if (pulseMeter.UpdatedDueDate2)
				                 {
					                 var arg = pulseMeter.DueDate2;
					                 pulseMeter.DueDate2 = await Communicator.SetDueDate(pulseMeter.FabricationId,
					                                                                     pulseMeter.EncryptionKey,
					                                                                     2,
					                                                                     arg);
					                 pulseMeter.UpdatedDueDate2 = false;
				                 }

				                 // The result is set only after every changed parameter has been
				                 // sent. Any exception above leaves e.Result unset.
				                 e.Result = pulseMeter;
			                 });
			// Blocking here keeps DoWork running until the task ends. If DoWork returned early,
			// RunWorkerCompleted would fire while commands were still in flight.
			t.Wait();
		}

		/// <summary>
		///     Progress changed event handler.
		///     Called from UI thread.
		/// </summary>
		private void BgwConfigPulseMeterApplyChanges_ProgressChanged(
			object sender,
			ProgressChangedEventArgs e)
		{
		}

		/// <summary>
		///     Run worker completed event handler.
		///     Called from UI thread.
		/// </summary>
		private void BgwConfigPulseMeterApplyChanges_RunWorkerCompleted(
			object sender,
			RunWorkerCompletedEventArgs e)
		{
			// The mode is reset before the error check, so the UI leaves Busy mode on both the
			// failure path and the success path.
			SetUxMode(VelsavoUxMode.PulseMeterConnected);

			#region Guard clauses

			// When e.Error is set, reading e.Result throws, so this branch must return before the
			// result is touched.
			if (e.Error != null)
			{
				Logger.Error("Failed applying changes to pulse meter",
				             e.Error);
				showErrorDialog("Apply change error",
				                e.Error);
				return;
			}

			#endregion

			if (e.Result != null)
			{
				var pulseMeter = e.Result as PulseMeterModel;

				// The UI is refreshed from the returned model, which holds the device's replies
				// for the values that were sent. HasUpdatedValues on that model then decides
				// between the success message and the failure message.
				ReflectPulseMeterObjectOnUx(pulseMeter);

				if (!pulseMeter.HasUpdatedValues())
				{
					showInformationDialog("Changes applied successfully");
				}
				else
				{
					Logger.Error("Failed applying *some* changes to PulseMeter");
					showErrorDialog("Apply change failed",
					                "Failed applying one or more param to the PulseMeter.\nPlease try again.");
				}
			}
		}

		/// <summary>
		///     Creates PulseMeterModel from all relevant UX controls related to Pulsemeter configuration.
		///     XXX: Implicitly hardcoded which Control that contains which PulseMeter property.
		///     Called from UI thread.
		/// </summary>
		/// <returns></returns>
		private PulseMeterModel CreatePulseMeterModelFromUx()
		{
			// Only FabricationId and EncryptionKey are trimmed. Version is copied from
			// CurrentPulseMeter, so that object must be set before Apply is pressed; otherwise
			// reading Version throws here, and the click handler reports it as invalid params.
			var pulseMeter = new PulseMeterModel
			                 {
				                 FabricationId = txtConfigPulseMeterFabricationId.Text?.Trim(),
				                 EncryptionKey = txtConfigPulseMeterAesKey.Text?.Trim(),
				                 Version = CurrentPulseMeter.Version
			                 };

			// Each field is parsed in its own try block, and any failure is replaced by an
			// Exception with a message for the user. The first bad field ends the build, so fields
			// after it are not checked.
			pulseMeter.MbusMode = new EnapiMbusMode();
			try
			{
				// Enum.Parse reads the combo box's Text. It is case-sensitive, rejects empty text
				// with ArgumentException, and also accepts a numeric string that is not a defined
				// member.
				pulseMeter.MbusMode.InputMode =
					(EnapiMbusModeType) Enum.Parse(typeof(EnapiMbusModeType), comboConfigPulseMeterMbusInput.Text);
				pulseMeter.UpdatedMbusModeInput = HasControlChanged(comboConfigPulseMeterMbusInput);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid MBUS mode (Input)");
			}

			try
			{
				pulseMeter.MbusMode.OutputMode =
					(EnapiMbusModeType) Enum.Parse(typeof(EnapiMbusModeType), comboConfigPulseMeterMbusOutput.Text);
				pulseMeter.UpdatedMbusModeOutput = HasControlChanged(comboConfigPulseMeterMbusOutput);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid MBUS mode and frame format");
			}

			try
			{
				// A null SelectedValue becomes "", which Enum.Parse rejects. Both rule checks
				// below throw inside this try, so whatever fails in this block, the user sees the
				// message from the catch at the end.
				pulseMeter.MbusMode.OutputModeFormat = (EnapiMbusFrameFormat) Enum.Parse(typeof(EnapiMbusFrameFormat),
					comboConfigPulseMeterMbusFrameFormatOutput.SelectedValue?.ToString() ?? "");

				// Output mode T combined with frame format B is refused. Output mode S is refused
				// with any frame format.
				if (pulseMeter.MbusMode.OutputMode == EnapiMbusModeType.TMode
				    && pulseMeter.MbusMode.OutputModeFormat == EnapiMbusFrameFormat.BFrame)
				{
					throw new Exception("Please enter valid MBUS mode frameformat \r\n B cannot be used with T mode.)");
				}

				if (pulseMeter.MbusMode.OutputMode == EnapiMbusModeType.SMode)
				{
					throw new Exception("S mode output is not a valid configuration, contact your distributor for mor information)");
				}

				pulseMeter.UpdatedMbusFrameFormatOutput = HasControlChanged(comboConfigPulseMeterMbusFrameFormatOutput);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid MBUS mode frameformat \r\n B cannot be used with T mode");
			}


			try
			{
				// ushort.Parse accepts 0 to 65535. For example, "70000" throws OverflowException,
				// and "-1" or "abc" throws as well; all of these surface as the Reed Time message.
				pulseMeter.TxInterval = ushort.Parse(txtConfigPulseMeterTxInterval.Text);
				pulseMeter.UpdatedTxInterval = HasControlChanged(txtConfigPulseMeterTxInterval);
			}
			catch (Exception)
			{
				throw new Exception("Please enter only numbers (Reed Time)");
			}

			try
			{
				// MeterId and NewEncryptionKey are taken as raw text and are not trimmed, unlike
				// FabricationId and EncryptionKey above.
				pulseMeter.MeterId = txtConfigPulseMeterMeterId.Text;
				pulseMeter.UpdatedMeterId = HasControlChanged(txtConfigPulseMeterMeterId);
			}
			catch (Exception)
			{
				throw new Exception("Please enter only numbers (Meter id)");
			}

			try
			{
				pulseMeter.NewEncryptionKey = txtConfigPulseMeterNewAesKey.Text;
				pulseMeter.UpdatedNewEncryptionKey = HasControlChanged(txtConfigPulseMeterNewAesKey);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid AES key");
			}

			try
			{
				// The VIF value is the list position of the selected item, not its text: the third
				// item gives 2. With nothing selected, SelectedIndex is -1, Convert.ToByte throws
				// OverflowException, and the VIF message is shown. A change to either combo box
				// marks the whole VIF as updated.
				pulseMeter.Vif = new MbusVif
				                 {
					                 Type = (MbusVifType) Enum.Parse(typeof(MbusVifType),
					                                                 comboConfigPulseMeterVifType.SelectedValue?.ToString() ?? ""),
					                 Value = Convert.ToByte(comboConfigPulseMeterVifValue.SelectedIndex)
				                 };
				pulseMeter.UpdatedVif = HasControlChanged(comboConfigPulseMeterVifType) || HasControlChanged(comboConfigPulseMeterVifValue);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid VIF type & value");
			}

			try
			{
				pulseMeter.NodeType = (MbusDeviceType) Enum.Parse(typeof(MbusDeviceType),
				                                                  comboConfigPulseMeterNodeType.SelectedValue?.ToString() ?? "");
				pulseMeter.UpdatedNodeType = HasControlChanged(comboConfigPulseMeterNodeType);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid Node type");
			}

			try
			{
				pulseMeter.Pulse = ulong.Parse(txtConfigPulseMeterPulse.Text);
				pulseMeter.UpdatedPulse = HasControlChanged(txtConfigPulseMeterPulse);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid Pulse value");
			}

			try
			{
				// A change to either box marks the whole factor as updated, so numerator and
				// denominator are always sent together. Each must fit in a ushort. A denominator
				// of 0 is not rejected here.
				pulseMeter.PulseFactor = new EnapiPulseFactor
				                         {
					                         Numerator = ushort.Parse(txtConfigPulseMeterPulseFactorNumerator.Text),
					                         Denominator = ushort.Parse(txtConfigPulseMeterPulseFactorDenominator.Text)
				                         };
				pulseMeter.UpdatedPulseFactor = HasControlChanged(txtConfigPulseMeterPulseFactorNumerator)
				                                || HasControlChanged(txtConfigPulseMeterPulseFactorDenominator);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid Pulse value");
			}

			try
			{
				// The date comes from the date picker and the hour and minute from the time
				// picker; seconds are forced to 0. For example, a time picker showing 14:37:52
				// gives 14:37:00 on the chosen day. A change to any of the three controls marks
				// DueDate0 as updated.
				var dueDateType = (EnapiDueDateType) Enum.Parse(typeof(EnapiDueDateType),
				                                                comboConfigPulseMeterDueDateType0.SelectedValue?.ToString() ?? "");
				var dueDatePart = datePickerConfigPulseMeterDueDate0.Value;
				var dueTimePart = datePickerConfigPulseMeterDueTime0.Value;
				var dateTime = new DateTime(dueDatePart.Year, dueDatePart.Month, dueDatePart.Day,
				                            dueTimePart.Hour, dueTimePart.Minute, 0);
				pulseMeter.DueDate0 = new EnapiDueDate
				                      {
					                      Type = dueDateType,
					                      DateTime = dateTime
				                      };
				pulseMeter.UpdatedDueDate0 = HasControlChanged(comboConfigPulseMeterDueDateType0)
				                             || HasControlChanged(datePickerConfigPulseMeterDueDate0)
				                             || HasControlChanged(datePickerConfigPulseMeterDueTime0);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid DueDate 0 value");
			}

			try
			{
				// Built the same way as DueDate0, from the type combo box and the two pickers
				// ending in 1, and sent later with index 1.
				var dueDateType = (EnapiDueDateType) Enum.Parse(typeof(EnapiDueDateType),
				                                                comboConfigPulseMeterDueDateType1.SelectedValue?.ToString() ?? "");
				var dueDatePart = datePickerConfigPulseMeterDueDate1.Value;
				var dueTimePart = datePickerConfigPulseMeterDueTime1.Value;
				var dateTime = new DateTime(dueDatePart.Year, dueDatePart.Month, dueDatePart.Day,
				                            dueTimePart.Hour, dueTimePart.Minute, 0);
				pulseMeter.DueDate1 = new EnapiDueDate
				                      {
					                      Type = dueDateType,
					                      DateTime = dateTime
				                      };
				pulseMeter.UpdatedDueDate1 = HasControlChanged(comboConfigPulseMeterDueDateType1)
				                             || HasControlChanged(datePickerConfigPulseMeterDueDate1)
				                             || HasControlChanged(datePickerConfigPulseMeterDueTime1);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid DueDate 1 value");
			}


			try
			{
				// Built the same way as DueDate0, from the controls ending in 2, and sent later
				// with index 2.
				var dueDateType = (EnapiDueDateType) Enum.Parse(typeof(EnapiDueDateType),
				                                                comboConfigPulseMeterDueDateType2.SelectedValue?.ToString() ?? "");
				var dueDatePart = datePickerConfigPulseMeterDueDate2.Value;
				var dueTimePart = datePickerConfigPulseMeterDueTime2.Value;
				var dateTime = new DateTime(dueDatePart.Year, dueDatePart.Month, dueDatePart.Day,
				                            dueTimePart.Hour, dueTimePart.Minute, 0);
				pulseMeter.DueDate2 = new EnapiDueDate
				                      {
					                      Type = dueDateType,
					                      DateTime = dateTime
				                      };
				pulseMeter.UpdatedDueDate2 = HasControlChanged(comboConfigPulseMeterDueDateType2)
				                             || HasControlChanged(datePickerConfigPulseMeterDueDate2)
				                             || HasControlChanged(datePickerConfigPulseMeterDueTime2);
			}
			catch (Exception)
			{
				throw new Exception("Please enter valid DueDate 2 value");
			}


			try
			{
				// CurrentClock and ClockDiff are parsed only as a check; they have no Updated
				// flag, so Apply never sends them. DateTime.Parse follows the current culture.
				// ClockDiff is read as whole seconds: "-5" becomes minus five seconds.
				pulseMeter.CurrentClock = DateTime.Parse(txtConfigPulseMeterCurrentTime.Text);
			}
			catch (Exception)
			{
				throw new Exception("Please enter only numbers (ćlock time)");
			}

			try
			{
				// long.Parse rejects fractional text such as "2.5". The sync handler writes this
				// box as a whole number of seconds, which keeps it parseable.
				pulseMeter.ClockDiff = TimeSpan.FromSeconds(long.Parse(txtConfigPulseMeterClockDiff.Text));
			}
			catch (Exception)
			{
				throw new Exception("Please enter only numbers (clock diff)");
			}

			return pulseMeter;
		}

		/// <summary>
		///     Button "Sync Clock" was clicked.
		/// </summary>
		/// <returns></returns>
		private void btnConfigPulseMeterSyncClock_Click(
			object sender,
			EventArgs e)
		{
			//Guard clauses
			if (Communicator == null)
			{
				showErrorDialog("Missing communicator");
				return;
			}
			//Prepare UX and spawn background thread...
			SetUxMode(VelsavoUxMode.Busy);
			// Only the address and key are needed for the clock sync. They are passed untrimmed
			// and trimmed in the worker. Unlike Apply, no other field is parsed, so invalid
			// entries elsewhere on the tab do not block a sync.
			var pulseMeter = new PulseMeterModel
			                 {
				                 FabricationId = txtConfigPulseMeterFabricationId.Text,
				                 EncryptionKey = txtConfigPulseMeterAesKey.Text
			                 };
			bgwConfigPulseMeterSyncClock.RunWorkerAsync(pulseMeter);
		}

		/// <summary>
		///     Background worker for syncing clock
		///     Called from separate thread context.
		/// </summary>
		/// <returns></returns>
		private void BgwConfigPulseMeterSyncClock_DoWork(
			object sender,
			DoWorkEventArgs e)
		{
			var t = Task.Run(async () =>
			                 {
				                 // There is no null check here. The argument is always the model
				                 // built by btnConfigPulseMeterSyncClock_Click.
				                 var pulseMeter = e.Argument as PulseMeterModel;

				                 var id = pulseMeter.FabricationId?.Trim();
				                 var aesKey = pulseMeter.EncryptionKey?.Trim();
				                 Logger.Info("Starting async sync clock process for PulseMeter using Fabrication ID: " + id);
				                 try
				                 {
					                 // The device clock is set to the current UTC time and then
					                 // read back.
					                 var utcNow = DateTime.UtcNow;
					                 await Communicator.SetCurrentClock(id,
					                                                    aesKey,
					                                                    utcNow);
					                 var pulseMeterClock = await Communicator.GetCurrentClock(id,
					                                                                          aesKey);
					                 // The difference is device time minus local UTC time, taken
					                 // after the read has returned, so the reply's travel time
					                 // lowers it. For example, a device reading of 12:00:03
					                 // against a local 12:00:00 gives +3 s, meaning the device is
					                 // ahead.
					                 var clockDiff = pulseMeterClock.Subtract(DateTime.UtcNow);
					                 e.Result = new PulseMeterModel
					                            {
						                            CurrentClock = pulseMeterClock,
						                            ClockDiff = clockDiff
					                            };
				                 }
				                 catch (Exception exception)
				                 {
					                 Logger.Error("Failed syncing clock",
					                              exception);
					                 // The failure is logged on the worker thread and then
					                 // rethrown, so it also reaches RunWorkerCompleted as e.Error.
					                 throw exception;
				                 }
			                 });
			t.Wait();
		}

		private void BgwConfigPulseMeterSyncClock_RunWorkerCompleted(
			object sender,
			RunWorkerCompletedEventArgs e)
		{
			SetUxMode(VelsavoUxMode.PulseMeterConnected); //Reset to previous state
			if (e.Error != null)
			{
				Logger.Error("Failed syncing clock for pulse meter",
				             e.Error);
				showErrorDialog("Sync clock failed",
				                e.Error);
			}
			else
			{
				showInformationDialog("Pulse meter clock sync successful");
				var pulseMeter = e.Result as PulseMeterModel;
				//Set clock diff & current clock on PulseMeter object
				if (CurrentPulseMeter != null)
				{
					// The model is updated only while a pulse meter is connected. The text boxes
					// below are written either way.
					CurrentPulseMeter.ClockDiff = pulseMeter.ClockDiff;
					CurrentPulseMeter.CurrentClock = pulseMeter.CurrentClock;
				}
				// Setting Text raises TextChanged. If tb_TextChanged is wired to these boxes, they
				// are painted as changed, and the SetControlChanged calls below then fix the final
				// color, so they must stay after these assignments.
				txtConfigPulseMeterCurrentTime.Text = pulseMeter.CurrentClock.ToString();
				// The value is truncated toward zero to whole seconds: 9.8 s shows as 9 and -9.8 s
				// shows as -9. The result stays parseable by long.Parse in
				// CreatePulseMeterModelFromUx.
				txtConfigPulseMeterClockDiff.Text = ((long) Math.Truncate(pulseMeter.ClockDiff.TotalSeconds)).ToString();
				// A difference of 10 s or more in either direction leaves both boxes marked as
				// changed. For example, -12 s is highlighted and 9.9 s is cleared.
				bool diffIsLow = Math.Abs(pulseMeter.ClockDiff.TotalSeconds) < 10;
				SetControlChanged(txtConfigPulseMeterCurrentTime,
				                       !diffIsLow);
				SetControlChanged(txtConfigPulseMeterClockDiff,
				                       !diffIsLow);
			}
		}

		/// <summary>
		///     Restart/reset Pulsemeter. Accessible through tab "Config PulseMeter".
		///     Spawns a new worker-thread.
		///     Called from UI thread.
		/// </summary>
		/// <returns></returns>
		private void btnRestartPulseMeter_Click(
			object sender,
			EventArgs e)
		{
			//Guard clauses
			if (Communicator == null)
			{
				showErrorDialog("Missing communicator");
				return;
			}

			//Prepare UX and spawn background thread...
			SetUxMode(VelsavoUxMode.Busy);
			// As with the clock sync, only the address and key are sent, untrimmed. The worker
			// trims them.
			var pulseMeter = new PulseMeterModel
			                 {
				                 FabricationId = txtConfigPulseMeterFabricationId.Text,
				                 EncryptionKey = txtConfigPulseMeterAesKey.Text
			                 };
			bgwConfigPulseMeterRestart.RunWorkerAsync(pulseMeter);
		}

		/// <summary>
		///     Background worker for restart/reset PulseMeter. Resets the pulsemeter using the stored Fabrication ID (or MBUS ID).
		///     Called from separate thread context.
		/// </summary>
		/// <returns></returns>
		private void BgwConfigPulseMeterRestart_DoWork(
			object sender,
			DoWorkEventArgs e)
		{
			var t = Task.Run(async () =>
			                 {
				                 var pulseMeter = e.Argument as PulseMeterModel;

				                 var id = pulseMeter.FabricationId?.Trim();
				                 var aesKey = pulseMeter.EncryptionKey?.Trim();
				                 Logger.Info("Starting async restart process for PulseMeter ID: " + id);
				                 try
				                 {
					                 // A TimeoutException is caught and counted as success,
					                 // because the restart gets no reply. Every other exception is
					                 // logged and rethrown, so it reaches RunWorkerCompleted as
					                 // e.Error.
					                 await Communicator.RestartCpu(id, aesKey);
				                 }
				                 catch (TimeoutException exception)
				                 {
					                 Logger.Info("Restart command timedout -- which is expected since there's no response",
					                             exception);
				                 }
				                 catch (Exception exception)
				                 {
					                 Logger.Error("Failed restarting PulseMeter",
					                              exception);
					                 throw exception;
				                 }
			                 });
			t.Wait();
		}

		private void BgwConfigPulseMeterRestart_RunWorkerCompleted(
			object sender,
			RunWorkerCompletedEventArgs e)
		{
			SetUxMode(VelsavoUxMode.PulseMeterConnected); //Reset to previous state
			if (e.Error != null)
			{
				Logger.Error("Failed restarting PulseMeter",
				             e.Error);
				showErrorDialog("Restart failed",
				                e.Error);
			}
			else
			{
				showInformationDialog("PulseMeter restart successful");
			}
		}

		/// <summary>
		///     Disconnect PulseMeter and reset UX-controls so no info is shown.
		///     Called from UI thread.
		/// </summary>
		/// <returns></returns>
		private void btnDisconnectPulseMeter_Click(
			object sender,
			EventArgs e)
		{
			// No command goes to the device here. Only local controls are cleared and the UI mode
			// is changed.
			ClearControls();
			SetUxMode(VelsavoUxMode.DongleConnected); //This is a special case, set to "dongle connected"
		}
		#endregion

		#region Protocol event handlers

		/// <summary>
		///     Data was sent to module event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Protocol_OnPacketSentEvent(
			object sender,
			EnapiProtocolPacketSentEventArgs e)
		{
			Logger.Info("Sent a packet");
		}

		/// <summary>
		///     Packet received event handler. Is only triggered after a "complete" packet has been received (all fragments received).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">Parameters are a bit weak, since it only reveals OSI layer 2+3</param>
		private void Protocol_OnPacketReceivedEvent(
			object sender,
			EnapiProtocolPacketReceivedEventArgs e)
		{
			Logger.Info("Received a packet");
		}

		/// <summary>
		///     Data received event handler. Is only triggered after a packet has been received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">Parameters seem more logical, revealing OSI layer 2+3+4+7</param>
		private void Protocol_OnDataReceivedEvent(
			object sender,
			EnapiProtocolDataReceivedEventArgs e)
		{
			// Each incoming packet is stored, checked against the pulse meter ID, added to both
			// log tables, optionally written to the log file, registered as a meter, and its
			// repeater is recorded. Controls are changed only through BeginInvoke, except that
			// txtConfigPulseMeterID.Text is read directly.
			Logger.Info("Received data event");
			// The package's index is the list count before the add, so packages are numbered 0, 1,
			// 2 in the order this handler stores them.
			var receivedDataPackage = new ReceivedDataPackage(ReceivedDataPackets.Count,
			                                                  e);
			ReceivedDataPackets.Add(receivedDataPackage);
			//Test if the packets actually match the PulseMeter ID... in case you send a packet but the PulseMeter replies slowly...
			var transportLayer = e.TransportHeader as MbusLongTransportHeader;
			// Matching is done only for packets with a long transport header. The ID text is
			// compared with exact string equality against the transport IdentNo and the link
			// IdentificationNumber.
			if (EnapiHelper.IsValidIdentifier(txtConfigPulseMeterID.Text) && transportLayer != null)
			{
				if (txtConfigPulseMeterID.Text.Equals(transportLayer.IdentNo) ||
				    txtConfigPulseMeterID.Text.Equals(e.LinkHeader.IdentificationNumber))
				{
					Logger.Info("Packet data seem to match pulse-meter-id");
					// The Fabrication ID box is filled only on the InvokeRequired branch, through
					// a write queued to the UI thread, and it takes the link-layer identification
					// number.
					if (txtConfigPulseMeterFabricationId.InvokeRequired)
					//If control has been created in separate thread, we have to spawn it in UI thread
					{
						txtConfigPulseMeterFabricationId.BeginInvoke((Action) delegate
						                                                      {
							                                                      txtConfigPulseMeterFabricationId.Text =
								                                                      e.LinkHeader.IdentificationNumber;
						                                                      });
					}
				}
			}

			// The queued delegate captures receivedDataPackage and runs later on the UI thread.
			// The complete-log table gets one column per name in ReceivedDataPackage.AllFragments.
			dataGridCompleteLog.BeginInvoke((Action) delegate
			                                         {
				                                         //If control has been created in separate thread, we have to spawn it in UI thread
				                                         dataGridCompleteLog.SuspendLayout();
				                                         var newRow = AllReceivedDataPacketsDataTable.NewRow();
				                                         foreach (var fragment in ReceivedDataPackage.AllFragments)
				                                         {
					                                         object fragmentValue = receivedDataPackage.GetFragment(fragment);
					                                         newRow.SetField(fragment,
					                                                         fragmentValue);
				                                         }

				                                         AllReceivedDataPacketsDataTable.Rows.Add(newRow);

				                                         //Update data table "OnlyLatestReceivedDataPackets"
				                                         var dataPacketMatchFilterString = String.Format("[{0}] LIKE '%{1}%' AND [{2}] LIKE '%{3}%'",
					                                                                                         "Man",
					                                                                                         receivedDataPackage
						                                                                                         .LinkHeader
						                                                                                         .ManufacturerCode,
					                                                                                         "Serial",
					                                                                                         receivedDataPackage
						                                                                                         .LinkHeader
						                                                                                         .IdentificationNumber
					                                                                                        );
				                                         if (receivedDataPackage.RoutingHeader != null)
				                                         {
					                                         dataPacketMatchFilterString += String.Format("AND [{0}] LIKE '%{1}%'",
					                                                                                      "RP: Last routed by",
					                                                                                      receivedDataPackage.RoutingHeader.FromAddress);
				                                         }
				                                         else
				                                         {
					                                         dataPacketMatchFilterString += String.Format("AND [{0}] IS NULL",
					                                                                                      "RP: Last routed by");
				                                         }

				                                         var existingRows =
					                                         OnlyLatestReceivedDataPacketsDataTable.Select(dataPacketMatchFilterString);
				                                         // A match is replaced in place: a row found at index
				                                         // 2 is removed and the new row is inserted at 2, so
				                                         // each key keeps one row at a stable position. With
				                                         // no match, removedRowIndex stays -1 and the row is
				                                         // appended.
				                                         int removedRowIndex = -1;
				                                         if (existingRows != null && existingRows.Length > 0)
				                                         {
					                                         // When several rows match the filter, only the first
					                                         // one is replaced.
					                                         var existingRow = existingRows[0];
					                                         removedRowIndex =
						                                         OnlyLatestReceivedDataPacketsDataTable.Rows.IndexOf(existingRow);
					                                         OnlyLatestReceivedDataPacketsDataTable.Rows.Remove(existingRow);
				                                         }

				                                         var newUpdateRow = OnlyLatestReceivedDataPacketsDataTable.NewRow();
				                                         // ItemArray copies values by position, so both
				                                         // tables must list their columns in the same order.
				                                         newUpdateRow.ItemArray = newRow.ItemArray;
				                                         if (removedRowIndex != -1)
				                                         {
					                                         OnlyLatestReceivedDataPacketsDataTable.Rows.InsertAt(newUpdateRow,
					                                                                                              removedRowIndex);
				                                         }
				                                         else
				                                         {
					                                         OnlyLatestReceivedDataPacketsDataTable.Rows.Add(newUpdateRow);
				                                         }

				                                         dataGridCompleteLog.ResumeLayout();
			                                         });

			//If we are logging to file
			if (FileLoggerEnabled && !String.IsNullOrEmpty(FileToLog))
			{
				// The file is opened in append mode and closed again for every packet, on the
				// event's thread. Each fragment is followed by ";", so each line ends with ";"
				// before the CRLF.
				using (var sw = new System.IO.StreamWriter(FileToLog,
				                                           true))
				{
					foreach (string fragment in ReceivedDataPackage.AllFragments)
					{
						sw.Write(receivedDataPackage.GetFragment(fragment));
						// This is the format-string overload. ";" has no placeholder, so the true
						// argument is not written.
						sw.Write(";",
						         true);
					}

					sw.Write("\r\n");
				}
			}
			//Create meter node from available PulseMeter data...
			var receivedMeter = new GenericMeterTableEntity(ReceivedMeters.Count,
			                                                e.LinkHeader);
			//Look for existing MeterNode
			if (!ReceivedMeters.Contains(receivedMeter))
			{
				ReceivedMeters.Add(receivedMeter);

				// Only a meter not seen before adds a row to the meters grid. The row gets one
				// column per name in AllReceivedMeterFragments.
				dataGridMeters.BeginInvoke((Action) delegate
				                                    {
					                                    //If control has been created in separate thread, we have to spawn it in UI thread
					                                    dataGridMeters.SuspendLayout();
					                                    var newRow = ReceivedMetersDataTable.NewRow();
					                                    foreach (var fragment in GenericMeterTableEntity.AllReceivedMeterFragments)
					                                    {
						                                    object fragmentValue = receivedMeter.GetFragment(fragment);
						                                    newRow.SetField(fragment,
						                                                    fragmentValue);
					                                    }

					                                    ReceivedMetersDataTable.Rows.Add(newRow);
					                                    dataGridMeters.ResumeLayout();
				                                    });
			}

			if (e.RoutingHeader != null)
			{
				// The router text comes from the same "RP: Last routed by" fragment that keys the
				// latest-packets filter.
				var routerData = receivedDataPackage.GetFragment("RP: Last routed by") as string;
				chkBoxListRepeaters.BeginInvoke((Action) delegate
				                                         {
					                                         // The duplicate check runs inside the UI delegate.
					                                         // Queued packets are handled one after another, so
					                                         // the same repeater is added only once.
					                                         if (chkBoxListRepeaters.Items.IndexOf(routerData) == -1)
					                                         {
						                                         //Item didnt already exist
						                                         chkBoxListRepeaters.SuspendLayout();
						                                         chkBoxListRepeaters.Items.Add(routerData);
						                                         chkBoxListRepeaters.ResumeLayout();
					                                         }
				                                         });
			}
		}

		#endregion

		/// <summary>
		///     Sets all input text boxes to use OnFocus & OnKey event handling.
		/// </summary>
		/// <param name="control"></param>
		private void AssignTextChangeEvent(
			Control control)
		{
			// Only direct children of tabConfigRepeater, tabConfigPulseMeter and each page of
			// tabControlConfigRepeater are visited. A control nested inside a group box or panel
			// gets no handler from here. Calling this again attaches the handlers again; each
			// handler only sets a color, so a doubled handler changes nothing visible.
			var TBCList = new List<Control.ControlCollection>();
			TBCList.Add(tabConfigRepeater.Controls);
			TBCList.Add(tabConfigPulseMeter.Controls);
			foreach (TabPage page in tabControlConfigRepeater.TabPages)
			{
				TBCList.Add(page.Controls);
			}

			foreach (var controlList in TBCList)
			{
				foreach (Control ctrl in controlList)
				{
					//If we get a controlass TEXTBOX
					if (ctrl is TextBox)
					{
						// The ID, key, fabrication ID and manual meter entry boxes are left out.
						// Typing in them never paints them as changed, so HasControlChanged on
						// them depends on some other code setting their color.
						if(ctrl.Name!=txtConfigRepeaterID.Name &&
						   ctrl.Name !=txtConfigRepeaterAesKey.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersNumberOfSlotsUsed.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddManufacturingCode0.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddManufacturingCode1.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddManufacturingCode2.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddManufacturingCode3.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddManufacturingCode4.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddManufacturingCode5.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddIdentificationNumber0.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddIdentificationNumber1.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddIdentificationNumber2.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddIdentificationNumber3.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddIdentificationNumber4.Name&&
						   ctrl.Name!= txtConfigRepeaterManualMetersAddIdentificationNumber5.Name &&
						   ctrl.Name != txtConfigPulseMeterID.Name &&
						   ctrl.Name != txtConfigPulseMeterAesKey.Name &&
						   ctrl.Name != txtConfigPulseMeterFabricationId.Name)
						{
							((TextBox) ctrl).TextChanged += tb_TextChanged;
						}
					}
					if (ctrl is CheckBox)
					{
						((CheckBox) ctrl).CheckStateChanged += cb_CheckStateChanged;
					}
					if (ctrl is ComboBox)
					{
						// The three MBUS combo boxes are skipped, so a selection in them is not
						// painted by combobox_TextChanged. Their Updated flags in
						// CreatePulseMeterModelFromUx still come from their BackColor.
						if(ctrl.Name !=comboConfigPulseMeterMbusFrameFormatOutput.Name &&
						   ctrl.Name !=comboConfigPulseMeterMbusOutput.Name&&
						   ctrl.Name !=comboConfigPulseMeterMbusInput.Name)
							((ComboBox) ctrl).SelectedIndexChanged += combobox_TextChanged;
					}
					if (ctrl is DateTimePicker)
					{
						((DateTimePicker) ctrl).ValueChanged += picker_TextChanged;
					}
				}
			}
		}

		/// <summary>
		/// The changed state is the BackColor itself; there is no separate flag. The color must be
		/// set to the same CONTROL_COLOR_CHANGED value for this comparison to report true.
		/// </summary>
		private bool HasControlChanged(Control c)
		{
			return c.BackColor.Equals(CONTROL_COLOR_CHANGED);
		}

		private void SetControlChanged(Control c,
		                               bool changed)
		{
			// This is the only helper here that can clear the mark. It is used after a clock sync
			// to set both clock boxes to match the measured difference.
			c.BackColor = changed ? CONTROL_COLOR_CHANGED : CONTROL_COLOR_UNCHANGED;
		}

		/// <summary>
		///     Called when textbox is changed. Toggle color to indicate change.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void tb_TextChanged(
			object sender,
			EventArgs e)
		{
			((TextBox) sender).BackColor = CONTROL_COLOR_CHANGED; //Set changed
		}

		/// <summary>
		/// CheckStateChanged fires for changes made by code as well as clicks, so a check box
		/// filled in by code is also marked as changed unless its color is reset afterwards.
		/// </summary>
		public void cb_CheckStateChanged(
			object sender,
			EventArgs e)
		{
			((CheckBox) sender).BackColor = CONTROL_COLOR_CHANGED; //Set changed
		}

		/// <summary>
		/// Wired to SelectedIndexChanged despite the name, so only a change of selected item marks
		/// the combo box. Typing without changing the selection does not.
		/// </summary>
		public void combobox_TextChanged(
			object sender,
			EventArgs e)
		{
			((ComboBox) sender).BackColor = CONTROL_COLOR_CHANGED; //Set changed
		}

		/// <summary>
		/// Wired to ValueChanged, which also fires when code sets Value, so due dates filled in by
		/// code look changed until their color is reset.
		/// </summary>
		public void picker_TextChanged(
			object sender,
			EventArgs e)
		{
			((DateTimePicker) sender).BackColor = CONTROL_COLOR_CHANGED; //Set changed
		}
	}
}
