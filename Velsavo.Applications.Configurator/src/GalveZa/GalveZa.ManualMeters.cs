/*
 * Handles the repeater manual-meter list (add, delete selected, delete all), repeater restart and
 * reading a pulse meter into the form, each through its own BackgroundWorker. A button handler
 * reads the text boxes, switches the UI to Busy, and passes a RepeaterModel or PulseMeterModel
 * (plus meters, if any) to RunWorkerAsync. DoWork runs the async Communicator calls and blocks on
 * them with Wait, so any thrown exception reaches RunWorkerCompleted as e.Error, wrapped in an
 * AggregateException. ProgressChanged updates ManualMetersDataTable with each batch the repeater
 * confirms. RunWorkerCompleted restores the connected UI mode and shows a success or error dialog.
 */
using GalveZa.Models;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalveZa.Util;
using Velsavo.Mbus.Models;

namespace GalveZa
{
    public partial class GalveZa : Form
    {
        /**********************************************************
        **  BACKGROUND WORKER - CONFIGURE REPEATER / ADD MANUAL METERS
        **********************************************************/

        private void btnConfigRepeaterManualMetersAdd_Click(object sender, EventArgs e)
        {
            // Pairs the manufacturer-code and identification-number text boxes by position. The
            // identification array must be at least as long as the manufacturer array.
            List<EnapiSensorRoutingMeter> addMeters = new List<EnapiSensorRoutingMeter>();
            for (int i = 0; i < TxtConfigRepeaterManualMetersAddManufacturerCodes.Length; i++)
            {
                String manufacturerCode = TxtConfigRepeaterManualMetersAddManufacturerCodes[i].Text;
                String identificationNumber = TxtConfigRepeaterManualMetersAddIdentificationNumbers[i].Text;
                // A row is used only when both boxes hold text. A half-filled row is skipped
                // without a message.
                if (!String.IsNullOrEmpty(manufacturerCode) && !String.IsNullOrEmpty(identificationNumber))
                {
                    manufacturerCode = manufacturerCode.Trim();
                    identificationNumber = identificationNumber.Trim();
                    addMeters.Add(new EnapiSensorRoutingMeter(manufacturerCode, identificationNumber));
                }
            }

            // With no complete row, nothing happens and the UI never enters Busy mode, so no mode
            // reset is needed.
            if (addMeters.Count > 0)
            {
                SetUxMode(VelsavoUxMode.Busy);
                // Perpare Add Manual Meter(repeater) object.
                Models.RepeaterModel repeater = new Models.RepeaterModel()
                {
                    RepeaterId = txtConfigRepeaterID.Text,
                    EncryptionKey = txtConfigRepeaterAesKey.Text
                };

                // The keys "repeater" and "meters" must match the lookups in
                // BgwConfigRepeaterManualMetersAdd_DoWork. The list is passed as an array because
                // DoWork casts it to EnapiSensorRoutingMeter[].
                this.bgwConfigRepeaterManualMetersAdd.RunWorkerAsync(new Dictionary<string, object>
                    {
                        { "repeater", repeater },
                        { "meters", addMeters.ToArray() }
                    }
                );
            }
        }

        /// <summary>
        /// Sends the pending meters to the repeater in rounds. Each round removes the meters the
        /// repeater reports back as valid, then resends only the rest.
        /// </summary>
        private void BgwConfigRepeaterManualMetersAdd_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork already runs off the UI thread. Wait blocks it until the async work ends, so
            // the worker completes only afterwards and any exception becomes e.Error.
            Task.Run(async () =>
            {
                Dictionary<String, object> args = e.Argument as Dictionary<String, object>;
                Models.RepeaterModel repeater = args["repeater"] as Models.RepeaterModel;
                EnapiSensorRoutingMeter[] addMeters = args["meters"] as EnapiSensorRoutingMeter[];

                String repeaterId = repeater.RepeaterId?.Trim();
                String encryptionKey = repeater.EncryptionKey?.Trim();

                Logger.Info("Starting async add meters process for Repeater ID: " + repeaterId);

                if (addMeters != null && addMeters.Length > 0)
                {
                    // Working copy of the requested meters. List.Remove later matches entries
                    // through the meter type's own equality, not by reference.
                    List<EnapiSensorRoutingMeter> pendingAddedMeters = new List<EnapiSensorRoutingMeter>(addMeters);
                    int totalNbrOfMeters = pendingAddedMeters.Count;
                    int totalNbrOfAddedMeters = 0;
                    int nbrOfAddedMeters = 0;
                    // Example with 5 meters: round 1 confirms 3 (pending 2, progress 60%), round 2
                    // confirms none (nbrOfAddedMeters 0), so the loop ends and the method throws
                    // "Failed adding 2 meters".
                    do // Loop until all are added or until we get no response in any loop at all
                    {
                        // Reset before each call, so a null or empty reply counts as a round with
                        // no progress and ends the loop.
                        nbrOfAddedMeters = 0;
                        EnapiSensorRoutingMeter[] actualAddedMeters = await Communicator.AddEnapiSensorRoutingMeters(repeaterId, encryptionKey, pendingAddedMeters.ToArray());
                        if (actualAddedMeters != null && actualAddedMeters.Length > 0)
                        {
                            // The count is taken before removal. Confirmed meters that were never
                            // pending, or that appear twice in the reply, change nothing and so do
                            // not inflate the added count.
                            int nbrPendingPreRemove = pendingAddedMeters.Count;
                            foreach (EnapiSensorRoutingMeter addedMeter in actualAddedMeters)
                            {
                                // Only meters passing IsValidMeter count as added. Invalid entries
                                // in the reply stay pending and are sent again next round.
                                if (addedMeter.IsValidMeter())
                                {
                                    pendingAddedMeters.Remove(addedMeter);
                                }
                            }
                            nbrOfAddedMeters = nbrPendingPreRemove - pendingAddedMeters.Count;
                            totalNbrOfAddedMeters += nbrOfAddedMeters;
                            // Integer percentage of all requested meters confirmed so far, e.g. 3
                            // of 5 gives 300 / 5 = 60. totalNbrOfMeters is at least 1 here because
                            // of the Length check above.
                            int progressPercentage = 100 * totalNbrOfAddedMeters / totalNbrOfMeters;
                            // Passes the raw reply, not just the removed meters. The
                            // ProgressChanged handler repeats the IsValidMeter filter itself.
                            this.bgwConfigRepeaterManualMetersAdd.ReportProgress(progressPercentage, actualAddedMeters);
                        }
                    } while (nbrOfAddedMeters > 0 && pendingAddedMeters.Count > 0);
                    // Runs before the failure check, so the meter count is refreshed even when
                    // some meters could not be added.
                    await RefreshRepeaterManualMeterQuentityAsync();
                    if (pendingAddedMeters.Count > 0)
                    {
                        // Raised inside the task, so it reaches RunWorkerCompleted wrapped in an
                        // AggregateException.
                        throw new Exception(String.Format("Failed adding {0} meters", pendingAddedMeters.Count));
                    }
                }
            }).Wait();
        }

        /// <summary>
        /// Runs on the thread that called RunWorkerAsync, so it may touch ManualMetersDataTable. It
        /// inserts one row per valid confirmed meter.
        /// </summary>
        private void BgwConfigRepeaterManualMetersAdd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var addedMeters = e.UserState as EnapiSensorRoutingMeter[];
            if (addedMeters != null && addedMeters.Length > 0)
            {
                foreach (EnapiSensorRoutingMeter addedMeter in addedMeters)
                {
                    if (addedMeter.IsValidMeter())
                    {
                        // The entity supplies each column's value by fragment name, so the row
                        // gets a value for every listed fragment rather than the table's defaults.
                        GenericMeterTableEntity newManualMeter = new GenericMeterTableEntity(addedMeter.Index, addedMeter.ManufacturerCode, addedMeter.IdentificationNumber);
                        DataRow newManualMeterDataRow = ManualMetersDataTable.NewRow();
                        // Setting all the default values, since it can differ table to table
                        foreach (String manualMeterFragment in GenericMeterTableEntity.AllManualMeterFragments)
                        {
                            Object newManualMeterDataRowValue = newManualMeter.GetFragment(manualMeterFragment);
                            newManualMeterDataRow.SetField<Object>(manualMeterFragment, newManualMeterDataRowValue);
                        }
                        // Check if meter is already added, and remove the "old" one before we add the new one. This will prevent duplicate entries in the meterlist.
                        foreach (DataRow currentDatarow in ManualMetersDataTable.Rows)
                        {
                            // Matches by repeater slot index only. A new meter in an occupied slot
                            // replaces whatever row held that index.
                            int currentMeterIndex = currentDatarow.Field<int>("Index");
                            if (addedMeter.Index == currentMeterIndex)
                            {
                                ManualMetersDataTable.Rows.Remove(currentDatarow);
                                // Leaving the foreach right after Remove keeps the enumerator from
                                // running over a changed collection. It also means only the first
                                // row with that index is replaced.
                                break;
                            }
                        }
                        // The new row is appended at the end, so a replaced meter moves to the end
                        // of the table.
                        ManualMetersDataTable.Rows.Add(newManualMeterDataRow);
                    }
                }
            }
        }

        /// <summary>
        /// The UI mode is restored before the dialogs, whatever the outcome.
        /// </summary>
        private void BgwConfigRepeaterManualMetersAdd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // UX 
            SetUxMode(VelsavoUxMode.RepeaterConnected);
            if (e.Error != null)
            {
                Logger.Error("Add manual meters failed", e.Error);
                showErrorDialog("Add manual meters failed", e.Error);
            }
            else
            {
                // The input boxes are cleared only on success, so after a failure the user's
                // entries stay for another attempt.
                for (int i = 0; i < TxtConfigRepeaterManualMetersAddManufacturerCodes.Length; i++)
                {
                    TxtConfigRepeaterManualMetersAddManufacturerCodes[i].Text = "";
                    TxtConfigRepeaterManualMetersAddIdentificationNumbers[i].Text = "";
                }
                showInformationDialog("Add manual meters successful");
            }
        }

        /**********************************************************
        **  BACKGROUND WORKER - REPEATER / DELTE SELECTED  MANUAL METERS
        **********************************************************/

        private void btnConfigRepeaterManualMetersDeleteSelected_Click(object sender, EventArgs e)
        {
            // Nothing happens unless at least one row is selected.
            GenericMeterTableEntity[] selectedManualMeters = GetAllSelectedManualMeterIdentifiers();
            if (selectedManualMeters != null && selectedManualMeters.Length > 0)
            {
                SetUxMode(VelsavoUxMode.Busy);
                // Perpare some model objects.
                Models.RepeaterModel repeater = new Models.RepeaterModel()
                {
                    RepeaterId = txtConfigRepeaterID.Text,
                    EncryptionKey = txtConfigRepeaterAesKey.Text
                };

                List<EnapiSensorRoutingMeter> deleteMeters = new List<EnapiSensorRoutingMeter>();
                foreach (GenericMeterTableEntity selectedManualMeter in selectedManualMeters)
                {
                    // Each selected row is rebuilt as a routing meter with its slot index narrowed
                    // to UInt16, plus manufacturer and identification. The delete reply can then
                    // be matched by index or by identity.
                    deleteMeters.Add(new EnapiSensorRoutingMeter((UInt16)selectedManualMeter.Index, selectedManualMeter.ManufacturerCode, selectedManualMeter.IdentificationNumber));
                }
                // Same argument layout as the add worker: a "repeater" model and a "meters" array.
                this.bgwConfigRepeaterManualMetersDeleteSelected.RunWorkerAsync(new Dictionary<string, object>
                    {
                        { "repeater", repeater },
                        { "meters", deleteMeters.ToArray() }
                    }
                );
            }
        }

        /// <summary>
        /// Same round-based retry as the add worker. Here every meter the repeater returns is
        /// removed from the pending list, with no validity filter.
        /// </summary>
        private void BgwConfigRepeaterManualMetersDeleteSelected_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                Dictionary<String, object> args = e.Argument as Dictionary<String, object>;
                Models.RepeaterModel repeater = args["repeater"] as Models.RepeaterModel;
                EnapiSensorRoutingMeter[] deleteMeters = args["meters"] as EnapiSensorRoutingMeter[];

                String repeaterId = repeater.RepeaterId?.Trim();
                String encryptionKey = repeater.EncryptionKey?.Trim();

                Logger.Info("Starting async delete-selected manual meters process for Repeater ID: " + repeaterId);

                if (deleteMeters != null && deleteMeters.Length > 0)
                {
                    List<EnapiSensorRoutingMeter> pendingDeletionMeters = new List<EnapiSensorRoutingMeter>(deleteMeters);
                    int totalNbrOfMeters = pendingDeletionMeters.Count;
                    int totalNbrOfDeletedMeters = 0;
                    int nbrOfDeletedMeters = 0;
                    // Ends when a round confirms no further deletions or nothing is left. Any
                    // remainder causes the exception below.
                    do // Loop until all are deleted or until we get no response in any loop at all
                    {
                        nbrOfDeletedMeters = 0;
                        EnapiSensorRoutingMeter[] actualDeletedMeters = await Communicator.DeleteEnapiSensorRoutingMeters(repeaterId, encryptionKey, pendingDeletionMeters.ToArray());
                        if (actualDeletedMeters != null && actualDeletedMeters.Length > 0)
                        {
                            int nbrPendingPreRemove = pendingDeletionMeters.Count;
                            foreach (EnapiSensorRoutingMeter deletedMeter in actualDeletedMeters)
                            {
                                pendingDeletionMeters.Remove(deletedMeter);
                            }
                            // The difference in list size gives the meters actually deleted this
                            // round. Returned meters that were not pending do not count.
                            nbrOfDeletedMeters = nbrPendingPreRemove - pendingDeletionMeters.Count;
                            totalNbrOfDeletedMeters += nbrOfDeletedMeters;
                            // Same integer percentage as adding, e.g. 2 of 3 deleted gives 200 / 3
                            // = 66.
                            int progressPercentage = 100 * totalNbrOfDeletedMeters / totalNbrOfMeters;
                            this.bgwConfigRepeaterManualMetersDeleteSelected.ReportProgress(progressPercentage, actualDeletedMeters);
                        }
                    } while (nbrOfDeletedMeters > 0 && pendingDeletionMeters.Count > 0);
                    // Refreshes the count before any failure is reported, so it reflects partial
                    // deletions.
                    await RefreshRepeaterManualMeterQuentityAsync();
                    if (pendingDeletionMeters.Count > 0)
                    {
                        throw new Exception(String.Format("Failed deleting {0} meters", pendingDeletionMeters.Count));
                    }
                }
            }).Wait();
        }

        /// <summary>
        /// Removes from ManualMetersDataTable one row per meter the repeater reported deleted.
        /// </summary>
        private void BgwConfigRepeaterManualMetersDeleteSelected_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var deletedMeters = e.UserState as EnapiSensorRoutingMeter[];
            if (deletedMeters != null && deletedMeters.Length > 0)
            {
                foreach (EnapiSensorRoutingMeter deletedMeter in deletedMeters)
                {
                    foreach (DataRow manualMeterRow in ManualMetersDataTable.Rows)
                    {
                        int dataRowIndex = manualMeterRow.Field<int>("Index");
                        string dataRowIdentity = manualMeterRow.Field<string>("Identity");
                        String manufacturerCode;
                        String serialNumber;
                        // Rows whose Identity text cannot be split into manufacturer and serial
                        // are skipped entirely, even when their Index would match.
                        if (GenericMeterTableEntity.ConvertIdentityProperties(dataRowIdentity, out manufacturerCode, out serialNumber))
                        {
                            // An identity match is tried first, and the index is the fallback.
                            // Either one removes the row.
                            if (deletedMeter.Equals(manufacturerCode, serialNumber))
                            {
                                this.ManualMetersDataTable.Rows.Remove(manualMeterRow);
                                // The break is needed because the row was just removed from the
                                // collection being enumerated. At most one row is removed per
                                // deleted meter.
                                break;
                            }
                            else if (deletedMeter.Index == dataRowIndex)
                            {
                                this.ManualMetersDataTable.Rows.Remove(manualMeterRow);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// No table change happens here. Rows were already removed as progress arrived, even if the
        /// run ends with an error.
        /// </summary>
        private void BgwConfigRepeaterManualMetersDeleteSelected_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // UX 
            SetUxMode(VelsavoUxMode.RepeaterConnected);
            if (e.Error != null)
            {
                Logger.Error("Failed deleting selected meters", e.Error);
                showErrorDialog("Failed deleting selected meters", e.Error);
            }
            else
            {
                showInformationDialog("Delete selected manual meters successful");
            }
        }

        /**********************************************************
        **  BACKGROUND WORKER - CONFIGURE REPEATER / DELETE ALL MANUAL METERS
        **********************************************************/

        private void btnConfigRepeaterManualMetersDeleteAll_Click(object sender, EventArgs e)
        {
            // No meter list is needed; the worker gets only the repeater credentials.
            SetUxMode(VelsavoUxMode.Busy);
            // Perpare some model objects.
            Models.RepeaterModel repeater = new Models.RepeaterModel()
            {
                RepeaterId = txtConfigRepeaterID.Text,
                EncryptionKey = txtConfigRepeaterAesKey.Text
            };
            // Do work async
            this.bgwConfigRepeaterManualMetersDeleteAll.RunWorkerAsync(repeater);
        }

        /// <summary>
        /// Deletes every manual meter on the repeater, then refreshes the meter count. There is no
        /// retry loop and no progress reporting.
        /// </summary>
        private void BgwConfigRepeaterManualMetersDeleteAll_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                Models.RepeaterModel repeater = e.Argument as Models.RepeaterModel;

                String repeaterId = repeater.RepeaterId?.Trim();
                String encryptionKey = repeater.EncryptionKey?.Trim();

                Logger.Info("Starting async delete-all manual meters process for Repeater ID: " + repeaterId);

                await Communicator.DeleteAllEnapiSensorRoutingMeters(repeaterId, encryptionKey);
                await RefreshRepeaterManualMeterQuentityAsync();

            }).Wait();
        }

        private void BgwConfigRepeaterManualMetersDeleteAll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // UX 
            SetUxMode(VelsavoUxMode.RepeaterConnected);
            if (e.Error != null)
            {
                Logger.Error("Failed deleting all meters", e.Error);
                showErrorDialog("Failed deleting all meters", e.Error);
            }
            else
            {
                // The local table is cleared only after the repeater call succeeded. On failure
                // the rows shown stay as they were.
                this.ManualMetersDataTable.Clear();
                showInformationDialog("Delete all manual meters successful");
            }
        }

        /**********************************************************
        **  BACKGROUND WORKER - REPEATER / RESTART
        **********************************************************/

        private void btnRestartRepeater_Click(object sender, EventArgs e)
        {
            // Checked on the UI thread so the worker never starts without a Communicator.
            if (this.Communicator == null)
            {
                showErrorDialog("Missing communicator");
                return;
            }
            SetUxMode(VelsavoUxMode.Busy);
            // Perpare some model objects.
            Models.RepeaterModel repeater = new Models.RepeaterModel()
            {
                RepeaterId = txtConfigRepeaterID.Text?.Trim(),
                EncryptionKey = txtConfigRepeaterAesKey.Text?.Trim()
            };
            // Do work async
            this.bgwConfigRepeaterRestart.RunWorkerAsync(repeater);
        }

        /// <summary>
        /// Sends the restart command. The repeater restarts without answering, so a timeout is the
        /// expected result.
        /// </summary>
        private void BgwConfigRepeaterRestart_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                Models.RepeaterModel repeater = e.Argument as Models.RepeaterModel;

                String repeaterId = repeater.RepeaterId?.Trim();
                String encryptionKey = repeater.EncryptionKey?.Trim();

                Logger.Info("Starting async restart process for Repeater ID: " + repeaterId);

                // Catch order matters: TimeoutException must come before Exception, or the
                // expected timeout would be reported as a failure.
                try
                {
                    await Communicator.RestartCpu(repeaterId, encryptionKey);
                }
                catch (TimeoutException ex)
                {
                    // A timeout is logged and swallowed, so the worker completes without error and
                    // the success dialog is shown.
                    Logger.Info("Restart command timedout -- which is expected since there's no response", ex);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed restarting repeater", ex);
                    // Any other exception is logged here and rethrown so it reaches
                    // RunWorkerCompleted as e.Error. It is also logged again there.
                    throw ex;
                }
            }).Wait();
        }

        private void BgwConfigRepeaterRestart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetUxMode(VelsavoUxMode.RepeaterConnected);
            if (e.Error != null)
            {

                Logger.Error("Failed restarting repeater", e.Error);
                showErrorDialog("Restart failed", e.Error);
            }
            else
            {
                showInformationDialog("Repeater restart successful");
            }
        }

        /// <summary>
        /// Works synchronously with no worker: it clears the form and the meter table, then returns
        /// the UI to the dongle-connected state.
        /// </summary>
        private void btnDisconnectRepeater_Click(object sender, EventArgs e)
        {
            this.ClearControls();
            this.ManualMetersDataTable.Clear();
            SetUxMode(VelsavoUxMode.DongleConnected);
        }

        private async void btnConnectPulseMeter_Click(object sender, EventArgs e)
        {
            Logger.Info("Connect PulseMeter clicked");
            // An empty ID is rejected before any other check or mode change.
            if (String.IsNullOrEmpty(txtConfigPulseMeterID.Text))
            {
                showErrorDialog("Missing PulseMeter ID value");
                return;
            }
            else if (Regex.IsMatch(txtConfigPulseMeterID.Text, RegExHelper.Numeric()))
            {
                Logger.Warn("Invalid Meter id");
                showErrorDialog("Please enter only numbers.");
                // Removes last inputted character.
                txtConfigPulseMeterID.Text = this.txtConfigPulseMeterID.Text.Remove(this.txtConfigPulseMeterID.Text.Length - 1);
            }
            else
            {
                // Busy mode is set before the worker starts.
                // BgwConfigPulseMeterConnect_RunWorkerCompleted leaves it for DongleConnected or
                // PulseMeterConnected.
                this.SetUxMode(VelsavoUxMode.Busy);

                Models.PulseMeterModel pulseMeter = new Models.PulseMeterModel()
                {
                    FabricationId = txtConfigPulseMeterID.Text?.Trim(),
                    EncryptionKey = txtConfigPulseMeterAesKey.Text?.Trim()
                };
                this.bgwConfigPulseMeterConnect.RunWorkerAsync(pulseMeter);
            }
        }

        /// <summary>
        /// Reads the pulse meter's settings one after another with the same credentials and returns
        /// them as a new PulseMeterModel in e.Result.
        /// </summary>
        private void BgwConfigPulseMeterConnect_DoWork(object sender, DoWorkEventArgs e)
        {
            Models.PulseMeterModel pulseMeter = e.Argument as Models.PulseMeterModel;

            String fabricationId = pulseMeter.FabricationId?.Trim();
            String encryptionKey = pulseMeter.EncryptionKey?.Trim();

            Logger.Info("Starting async connect process for meter using Fabrication ID: " + fabricationId);

            // Throwing here ends DoWork, so RunWorkerCompleted shows this message and returns to
            // dongle mode.
            if (this.Communicator == null)
            {
                Logger.Error("Failed finding any dongle to work with...");
                throw new Exception("Failed finding dongle on any of the known serial ports");
            }
            // Cleared before reading, so if any read fails no earlier meter stays current.
            // ReflectPulseMeterObjectOnUx sets it again on success.
            this.CurrentPulseMeter = null;
            // The calls are awaited in sequence. The first one that throws ends the task, and
            // e.Result stays unset.
            Task.Run(async () =>
            {
                EnapiVersion version = await Communicator.GetVersion(fabricationId, encryptionKey);
                EnapiMbusMode mbusMode = await Communicator.GetMbusMode(fabricationId, encryptionKey);
                UInt16 txInterval = await Communicator.GetTxInterval(fabricationId, encryptionKey);
                String meterId = await Communicator.GetMeterId(fabricationId, encryptionKey);
                Velsavo.Mbus.Models.MbusVif vif = await Communicator.GetVif(fabricationId, encryptionKey);
                Velsavo.Mbus.Models.MbusDeviceType nodeType = await Communicator.GetNodeType(fabricationId, encryptionKey);
                UInt64 pulse = await Communicator.GetPulse(fabricationId, encryptionKey);
                EnapiPulseFactor pulseFactor = await Communicator.GetPulseFactor(fabricationId, encryptionKey);
                DateTime currentClock = await Communicator.GetCurrentClock(fabricationId, encryptionKey);
                // Meter clock minus PC UTC time, so positive means the meter is ahead, e.g. meter
                // 12:00:05 against 12:00:00 gives +5 s. The UTC time is taken after the clock read
                // returns, so the reply delay shifts the value.
                TimeSpan clockDiff = currentClock.Subtract(DateTime.UtcNow);
                // Three due dates are requested, and indexes 0 to 2 are read below.
                EnapiDueDate[] dueDates = await Communicator.GetDueDates(fabricationId, encryptionKey, 3);
                // e.Result is assigned inside the task. Because of Wait it is set before DoWork
                // returns, so RunWorkerCompleted can read it.
                e.Result = new Models.PulseMeterModel()
                {
                    Version = version,
                    MbusMode = mbusMode,
                    TxInterval = txInterval,
                    MeterId = meterId,
                    Vif = vif,
                    NodeType = nodeType,
                    Pulse = pulse,
                    PulseFactor = pulseFactor,
                    CurrentClock = currentClock,
                    ClockDiff = clockDiff,
                    DueDate0 = dueDates[0],
                    DueDate1 = dueDates[1],
                    DueDate2 = dueDates[2]
                };
            }).Wait();
        }

        private void BgwConfigPulseMeterConnect_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void BgwConfigPulseMeterConnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Error("Failed connecting to pulse meter", e.Error);
                showErrorDialog("Connect pulse meter error", e.Error);
                SetUxMode(VelsavoUxMode.DongleConnected);
            }
            else
            {
                // Only reached without an error, so e.Result holds the model built in DoWork.
                Models.PulseMeterModel pulseMeter = e.Result as Models.PulseMeterModel;
                this.ReflectPulseMeterObjectOnUx(pulseMeter);
                this.SetUxMode(VelsavoUxMode.PulseMeterConnected);
            }
        }

        /// <summary>
        /// Fills the VIF value combo with the values allowed for the selected VIF type, and shows
        /// the unit label when the type has a unit.
        /// </summary>
        private void updatePossibleVifValues(int selectedIndex = 0)
        {
            try
            {
                // A null selection becomes "" and Enum.Parse throws. The catch below then only
                // logs, and the value and unit controls stay as they were.
                MbusVifType selectedType = (MbusVifType)Enum.Parse(typeof(MbusVifType), this.comboConfigPulseMeterVifType.SelectedValue?.ToString() ?? "");
                Logger.Info("VIF Type selected: " + selectedType.ToString());
                ArrayList possibleValues;
                String unit;
                // The values and unit come back through out parameters. An empty or null list
                // hides the value controls.
                MbusVif.GetTypeValues(selectedType, out possibleValues, out unit);
                if (possibleValues != null && possibleValues.Count > 0)
                {
                    this.comboConfigPulseMeterVifValue.DataSource = possibleValues;
                    // selectedIndex is a position in possibleValues. An index past the end throws
                    // and ends up in the catch, so the visibility settings below do not run.
                    this.comboConfigPulseMeterVifValue.SelectedIndex = selectedIndex;
                    this.lblConfigPulseMeterVifValue.Visible = true;
                    this.comboConfigPulseMeterVifValue.Visible = true;
                }
                else
                {
                    this.lblConfigPulseMeterVifValue.Visible = false;
                    this.comboConfigPulseMeterVifValue.Visible = false;
                }
                if (!String.IsNullOrEmpty(unit))
                {
                    this.lblConfigPulseMeterVifUnit.Text = unit;
                    this.lblConfigPulseMeterVifUnit.Visible = true;
                }
                else
                {
                    this.lblConfigPulseMeterVifUnit.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Invalid VIF Type selected!", ex);
            }
        }

        /// <summary>
        /// Enables the date and time pickers for any due-date type other than Off and fills them.
        /// For Off it disables and blanks them.
        /// </summary>
        private void updateDueDateValue(System.Windows.Forms.ComboBox comboType, System.Windows.Forms.DateTimePicker datePicker, System.Windows.Forms.DateTimePicker timePicker, EnapiDueDate dueDate = null)
        {
            try
            {
                // Same parsing as the VIF combo: a missing selection throws and is only logged,
                // leaving the pickers unchanged.
                EnapiDueDateType selectedDueDateType = (EnapiDueDateType)Enum.Parse(typeof(EnapiDueDateType), comboType.SelectedValue?.ToString() ?? "");
                Logger.Info("Selected selectedDueDateType: " + selectedDueDateType.ToString());
                if (selectedDueDateType != EnapiDueDateType.Off)
                {
                    datePicker.Enabled = true;
                    timePicker.Enabled = true;
                    //Sets the UTC date time if due date is null. Otherwise sets the current values of DueDate value.
                    DateTime dueDateTime = DateTime.UtcNow;
                    // With no dueDate, as from the combo change handlers, the pickers show the
                    // current UTC time. ReflectPulseMeterObjectOnUx passes the meter's stored
                    // value instead.
                    if (dueDate != null)
                    {
                        dueDateTime = dueDate.DateTime;
                    }
                    // The same DateTime goes to both pickers; each shows only its own part, date
                    // or time.
                    datePicker.Value = dueDateTime;
                    timePicker.Value = dueDateTime;
                }
                else
                {
                    datePicker.Enabled = false;
                    timePicker.Enabled = false;
                    datePicker.ResetText();
                    timePicker.ResetText();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Invalid DueDate Type selected!", ex);
            }
        }

        private void comboConfigPulseMeterVifType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Info("VIF Type selected: " + this.comboConfigPulseMeterVifType.SelectedText);
            // Always resets to the first allowed value of the new type.
            this.updatePossibleVifValues(0);
        }

        private void comboConfigPulseMeterDueDateType0_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Info("DueDate 0 type selected: " + this.comboConfigPulseMeterDueDateType0.SelectedText);
            // Called without a dueDate, so a newly enabled due date starts at the current UTC
            // time.
            this.updateDueDateValue(this.comboConfigPulseMeterDueDateType0, this.datePickerConfigPulseMeterDueDate0, this.datePickerConfigPulseMeterDueTime0);
        }

        private void comboConfigPulseMeterDueDateType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Info("DueDate 1 type selected: " + this.comboConfigPulseMeterDueDateType1.SelectedText);
            this.updateDueDateValue(this.comboConfigPulseMeterDueDateType1, this.datePickerConfigPulseMeterDueDate1, this.datePickerConfigPulseMeterDueTime1);
        }

        private void comboConfigPulseMeterDueDateType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Info("DueDate 2 type selected: " + this.comboConfigPulseMeterDueDateType2.SelectedText);
            this.updateDueDateValue(this.comboConfigPulseMeterDueDateType2, this.datePickerConfigPulseMeterDueDate2, this.datePickerConfigPulseMeterDueTime2);
        }

        /// <summary>
        /// Copies a freshly read PulseMeterModel into the pulse-meter controls and marks each
        /// control changed or unchanged through the model's Updated flags.
        /// </summary>
        private void ReflectPulseMeterObjectOnUx(Models.PulseMeterModel pulseMeter)
        {
            Logger.Debug("Reflecting PulseMeter data on Ux");
            this.CurrentPulseMeter = pulseMeter;
            EnapiVersion hardwareAndSoftwareVersion = this.CurrentPulseMeter.Version;
            lblConfigPulseMeterVersion.Text = "Version: " + hardwareAndSoftwareVersion.Version.ToString() + " (" + hardwareAndSoftwareVersion.Svn.ToString() + ")";
            this.comboConfigPulseMeterMbusInput.DataSource = Enum.GetValues(typeof(EnapiMbusModeType));
            // The position comes from Enum.GetValues on the value's own type. It matches the combo
            // because the DataSource above is the same Enum.GetValues list.
            this.comboConfigPulseMeterMbusInput.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.MbusMode.InputMode.GetType()), pulseMeter.MbusMode.InputMode);
            this.SetControlChanged(this.comboConfigPulseMeterMbusInput, pulseMeter.UpdatedMbusModeInput);
            this.comboConfigPulseMeterMbusOutput.DataSource = Enum.GetValues(typeof(EnapiMbusModeType));
            this.comboConfigPulseMeterMbusOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.MbusMode.OutputMode.GetType()), pulseMeter.MbusMode.OutputMode);
            this.SetControlChanged(this.comboConfigPulseMeterMbusOutput, pulseMeter.UpdatedMbusModeOutput);
            this.comboConfigPulseMeterMbusFrameFormatOutput.DisplayMember = "Description";
            this.comboConfigPulseMeterMbusFrameFormatOutput.ValueMember = "Value";
            // For description-bound combos the index below still comes from Enum.GetValues. It
            // selects the right entry only while the helper lists the enum values in that same
            // order.
            this.comboConfigPulseMeterMbusFrameFormatOutput.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiMbusFrameFormat));
            this.comboConfigPulseMeterMbusFrameFormatOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.MbusMode.OutputModeFormat.GetType()), pulseMeter.MbusMode.OutputModeFormat);
            this.SetControlChanged(this.comboConfigPulseMeterMbusFrameFormatOutput, pulseMeter.UpdatedMbusFrameFormatOutput);
            txtConfigPulseMeterTxInterval.Text = pulseMeter.TxInterval.ToString();
            this.SetControlChanged(this.txtConfigPulseMeterTxInterval, pulseMeter.UpdatedTxInterval);
            txtConfigPulseMeterMeterId.Text = pulseMeter.MeterId.ToString();
            this.SetControlChanged(this.txtConfigPulseMeterMeterId, pulseMeter.UpdatedMeterId);
            // The new-key box is always emptied, so no key carries over between meters.
            txtConfigPulseMeterNewAesKey.Text = "";
            this.SetControlChanged(this.txtConfigPulseMeterNewAesKey, pulseMeter.UpdatedNewEncryptionKey);
            this.comboConfigPulseMeterVifType.DisplayMember = "Description";
            this.comboConfigPulseMeterVifType.ValueMember = "Value";
            this.comboConfigPulseMeterVifType.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(MbusVifType));
            // Setting SelectedIndex can raise the type combo's change handler, which resets the
            // value combo to index 0. The explicit call below then applies the meter's real value.
            this.comboConfigPulseMeterVifType.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.Vif.Type.GetType()), pulseMeter.Vif.Type);

            this.SetControlChanged(this.comboConfigPulseMeterVifType, pulseMeter.UpdatedVif);
            // Vif.Value is used as a position in the allowed-values list, not matched by content.
            this.updatePossibleVifValues(pulseMeter.Vif.Value);
            this.SetControlChanged(this.comboConfigPulseMeterVifValue, pulseMeter.UpdatedVif);

            this.comboConfigPulseMeterNodeType.DisplayMember = "Description";
            this.comboConfigPulseMeterNodeType.ValueMember = "Value";
            this.comboConfigPulseMeterNodeType.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(MbusDeviceType));
            this.comboConfigPulseMeterNodeType.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.NodeType.GetType()), pulseMeter.NodeType);
            this.SetControlChanged(this.comboConfigPulseMeterNodeType, pulseMeter.UpdatedNodeType);
            txtConfigPulseMeterPulse.Text = pulseMeter.Pulse.ToString();
            this.SetControlChanged(this.txtConfigPulseMeterPulse, pulseMeter.UpdatedPulse);
            txtConfigPulseMeterPulseFactorNumerator.Text = pulseMeter.PulseFactor.Numerator.ToString();
            txtConfigPulseMeterPulseFactorDenominator.Text = pulseMeter.PulseFactor.Denominator.ToString();
            this.SetControlChanged(this.txtConfigPulseMeterPulseFactorNumerator, pulseMeter.UpdatedPulseFactor);
            this.SetControlChanged(this.txtConfigPulseMeterPulseFactorDenominator, pulseMeter.UpdatedPulseFactor);
            // Duedate0
            this.comboConfigPulseMeterDueDateType0.DataSource = Enum.GetValues(typeof(EnapiDueDateType));
            // Setting these indexes can raise the due-date change handlers, which fill the pickers
            // with the current UTC time. The calls below then overwrite the pickers with the
            // meter's stored dates.
            this.comboConfigPulseMeterDueDateType0.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.DueDate0.Type.GetType()), pulseMeter.DueDate0.Type);
            this.SetControlChanged(this.comboConfigPulseMeterDueDateType0, pulseMeter.UpdatedDueDate0);
            // Duedate1
            this.comboConfigPulseMeterDueDateType1.DataSource = Enum.GetValues(typeof(EnapiDueDateType));
            this.comboConfigPulseMeterDueDateType1.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.DueDate1.Type.GetType()), pulseMeter.DueDate1.Type);
            this.SetControlChanged(this.comboConfigPulseMeterDueDateType1, pulseMeter.UpdatedDueDate1);
            // Duedate2
            this.comboConfigPulseMeterDueDateType2.DataSource = Enum.GetValues(typeof(EnapiDueDateType));
            this.comboConfigPulseMeterDueDateType2.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseMeter.DueDate2.Type.GetType()), pulseMeter.DueDate2.Type);
            this.SetControlChanged(this.comboConfigPulseMeterDueDateType2, pulseMeter.UpdatedDueDate2);
            //Setting visibility
            this.updateDueDateValue(this.comboConfigPulseMeterDueDateType0, this.datePickerConfigPulseMeterDueDate0, this.datePickerConfigPulseMeterDueTime0, pulseMeter.DueDate0);
            this.updateDueDateValue(this.comboConfigPulseMeterDueDateType1, this.datePickerConfigPulseMeterDueDate1, this.datePickerConfigPulseMeterDueTime1, pulseMeter.DueDate1);
            this.updateDueDateValue(this.comboConfigPulseMeterDueDateType2, this.datePickerConfigPulseMeterDueDate2, this.datePickerConfigPulseMeterDueTime2, pulseMeter.DueDate2);

            this.txtConfigPulseMeterCurrentTime.Text = pulseMeter.CurrentClock.ToString();
            // Whole seconds, truncated toward zero, e.g. -12.7 s shows as -12.
            this.txtConfigPulseMeterClockDiff.Text = ((long)Math.Truncate(pulseMeter.ClockDiff.TotalSeconds)).ToString();
            // A difference under 10 s either way, e.g. 9.9 or -9.9, passes false to
            // SetControlChanged. 10 s or more, e.g. 12.7, passes true for both clock fields.
            var showClockYellow = Math.Abs(pulseMeter.ClockDiff.TotalSeconds) < 10;
            this.SetControlChanged(this.txtConfigPulseMeterCurrentTime, !showClockYellow);
            this.SetControlChanged(this.txtConfigPulseMeterClockDiff, !showClockYellow);
        }
    }
}
