/*
 * Lets the user read, add and delete a repeater's manual meters and custom meter suppression
 * timers, and clear its device-type suppression timers. Each operation follows the same pattern. A
 * button handler switches the UI to Busy, clones CurrentRepeater and starts a BackgroundWorker.
 * Its DoWork sets the shared Communicator's identification number and key, then runs the async
 * device calls synchronously through Task.Run(...).Wait(). ProgressChanged updates
 * ManualMetersDataTable on the UI thread, and RunWorkerCompleted restores RepeaterConnected mode
 * and shows a result or error dialog. Because Communicator is shared, its IdentificationNumber and
 * EncryptionKey must be set before every device call.
 */
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Schema;
using Velsavo.Applications.Configurator.Models;
using Velsavo.Applications.Configurator.Resources;
using Velsavo.Dongle;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;
using Velsavo.Modbus.Models;

namespace Velsavo.Applications.Configurator {
    using Configurator = Velsavo.Applications.Configurator.Resources.Configurator;

    public partial class ConfiguratorForm : Form {
        #region Event handlers - Config repeater device type suppression timers

        /// <summary>
        /// Restores the connected UI mode before any dialog opens, so the form is usable again on
        /// success and on failure. The local DeviceTypeSuppressionTimersDataTable is cleared only
        /// when the worker finished without error, so after a failure the grid still shows what the
        /// repeater last reported.
        /// </summary>
        private void BgwConfigRepeaterDeviceTypeSuppressionTimersDeleteAll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null) {
                Logger.Error("Failed deleting all meters", e.Error);
                showErrorDialog(Configurator.FailedDeletingAllDeviceTypeSuppressionTimers, e.Error);
            }
            else {
                DeviceTypeSuppressionTimersDataTable.Clear();
                showInformationDialog(Configurator.DeletedAllDeviceTypeSuppressionTimersSuccessfully);
            }
        }

        /// <summary>
        /// Collects the "Index" cell of every grid row whose "Selected" checkbox is ticked, reading
        /// the checkbox through its FormattedValue. Rows without a checkbox cell are skipped. An
        /// index above 255 makes Convert.ToByte throw an OverflowException. When nothing is ticked
        /// the method returns null rather than an empty array, so callers must check for null.
        /// </summary>
        private byte[] GetAllSelectedDeviceTypeSuppressionTimerSlotIndexes() {
            var list = new List<byte>();
            foreach (DataGridViewRow row in dataGridConfigRepeaterDeviceTypeSuppressionTimers.Rows) {
                var checkCell = row.Cells["Selected"] as DataGridViewCheckBoxCell;
                if (checkCell != null && Convert.ToBoolean(checkCell.FormattedValue)) {
                    // Checkbox is checked
                    var index = (int)row.Cells["Index"].Value;
                    list.Add(Convert.ToByte(index));
                }
            }

            // Null, not an empty array, signals "no selection".
            return list.Count > 0 ? list.ToArray() : null;
        }

        #endregion


        #region Event handlers - Config repeater custom meter suppression timers

        /// <summary>
        /// Reads the custom-suppression-timer form into a single EnapiCustomMeterSuppressionTimer
        /// and starts the add worker. Any parse failure is caught below, and the UI is put back to
        /// connected mode because the worker was never started.
        /// </summary>
        private void btnConfigRepeaterCustomMeterSuppressionTimersAdd_Click(object sender, EventArgs e) {
            SetUxMode(GalveZaUxMode.Busy);
            var suppressionTimers = new List<EnapiCustomMeterSuppressionTimer>();

            try {
                var manCode = txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode.Text?.Trim();
                var idNumber = txtConfigRepeaterCustomMeterSuppressionTimerIdNumber.Text?.Trim();

                // A ticked wildcard checkbox sends null instead of the typed text, whatever the
                // text box still holds.
                if (checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard.Checked)
                    manCode = null;
                if (checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard.Checked)
                    idNumber = null;

                // An empty or missing selection becomes "", which makes Enum.Parse throw an
                // ArgumentException. That is caught below and reported as invalid data.
                var deviceType = (MbusDeviceType)Enum.Parse(typeof(MbusDeviceType), comboConfigRepeaterCustomMeterSuppressionTimerDeviceType.SelectedValue?.ToString() ?? "");
                byte? version = null;
                // An empty version stays null. A value outside 0..255, such as "300", makes
                // Convert.ToByte throw an OverflowException, and non-digits throw a
                // FormatException. Both end in the catch block.
                var versionString = txtConfigRepeaterCustomMeterSuppressionTimerVersion.Text?.Trim();
                if (!string.IsNullOrEmpty(versionString))
                    version = Convert.ToByte(versionString);

                // Unboxing a null SelectedItem into the KeyValuePair throws, which also lands in
                // the catch block. Only the byte key is sent to the device.
                var suppressionTimerIndexItem = (KeyValuePair<byte, string>)comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex.SelectedItem;
                var suppressionTimerIndex = suppressionTimerIndexItem.Key;

                suppressionTimers.Add(new EnapiCustomMeterSuppressionTimer {
                    ManufacturerCode = manCode,
                    IdentificationNumber = idNumber,
                    DeviceType = deviceType,
                    Version = version,
                    SuppressionTimerIndex = suppressionTimerIndex
                });

                // The worker gets a clone so it does not read CurrentRepeater while the UI thread
                // may change it. The dictionary keys must match the ones read in the DoWork
                // handler exactly.
                var repeater = (RepeaterModel)CurrentRepeater.Clone();
                bgwConfigRepeaterCustomMeterSuppressionTimersAdd.RunWorkerAsync((new Dictionary<string, object> { { "repeater", repeater }, { "customMeterSupsressionTimers", suppressionTimers.ToArray() } }));

            }
            catch (Exception ex) {
                Logger.Warn("Failed scraping data for custom meter", ex);
                showErrorDialog(Configurator.InvalidCustomMeterSuppressionTimerData, ex);
                SetUxMode(GalveZaUxMode.RepeaterConnected);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Wait() blocks until the async body finishes, and any
        /// exception comes out as an AggregateException, which the BackgroundWorker passes on to
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void BgwConfigRepeaterCustomMeterSuppressionTimersAdd_DoWork(object sender, DoWorkEventArgs e) {
            Task.Run(async () => {
                var args = e.Argument as Dictionary<string, object>;
                var repeater = args["repeater"] as RepeaterModel;
                var suppressionTimers = args["customMeterSupsressionTimers"] as EnapiCustomMeterSuppressionTimer[];

                var repeaterId = repeater.RepeaterId?.Trim();
                var key = repeater.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = key;

                Logger.Info("Starting async SET custom meter suppression timer for Repeater ID: " + repeaterId);

                // Adds up the uint returned by each SetCustomMeterSuppressionTimer call. The total
                // becomes e.Result and is shown as the number of added entries.
                uint changed = 0;
                foreach (var suppressionTimer in suppressionTimers) {
                    changed += await Communicator.SetCustomMeterSuppressionTimer(suppressionTimer);
                }

                e.Result = changed;
            }).Wait();
        }

        /// <summary>
        /// Treats a null result as zero added entries. Otherwise the value is converted back to
        /// uint and formatted into the success message.
        /// </summary>
        private void BgwConfigRepeaterCustomMeterSuppressionTimersAdd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SetUxMode(GalveZaUxMode.RepeaterConnected);
            if (e.Error != null) {
                Logger.Error("Failed adding custom meter suppression timer(s)", e.Error);
                showErrorDialog(Configurator.FailedAddingCustomSuppressionTimers, e.Error);
            }
            else {
                uint addedEntries = 0;
                if (e.Result != null)
                    addedEntries = Convert.ToUInt32(e.Result);
                showInformationDialog(string.Format(Configurator.AddedCustomMeterSuppressionTimersSuccessfully, addedEntries));
            }
        }

        /// <summary>
        /// Disables the manufacturer-code box while its wildcard is ticked, matching the add
        /// handler, which then ignores the box.
        /// </summary>
        private void checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard_CheckedChanged(object sender, EventArgs e) {
            txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode.Enabled = !checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard.Checked;
        }

        private void checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard_CheckedChanged(object sender, EventArgs e) {
            txtConfigRepeaterCustomMeterSuppressionTimerIdNumber.Enabled = !checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard.Checked;
        }

        /// <summary>
        /// Puts the custom-timer form back to its defaults: empty texts, the all-devices wildcard
        /// device type, the first timer index and both wildcards unticked. Unticking the wildcards
        /// fires their CheckedChanged handlers, which enable the text boxes again.
        /// </summary>
        private void btnConfigRepeaterlCustomMeterSuppressionTimerClearForm_Click(object sender, EventArgs e) {
            txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode.Text = string.Empty;
            txtConfigRepeaterCustomMeterSuppressionTimerIdNumber.Text = string.Empty;
            comboConfigRepeaterCustomMeterSuppressionTimerDeviceType.SelectedValue = MbusDeviceType.AllDevicesWildcard;
            txtConfigRepeaterCustomMeterSuppressionTimerVersion.Text = string.Empty;
            comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex.SelectedIndex = 0;
            checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard.Checked = false;
            checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard.Checked = false;
        }

        #endregion


        #region Event handlers - Config repeater manual meters
        /// <summary>
        /// Clears the grid's table before fetching, so the rows added by ProgressChanged make up
        /// the whole list.
        /// </summary>
        private void btnConfigRepeaterManualMetersGetAll_Click(object sender, EventArgs e) {
            SetUxMode(GalveZaUxMode.Busy);
            ManualMetersDataTable.Clear();

            var repeater = (RepeaterModel)CurrentRepeater.Clone();
            bgwConfigRepeaterManualMetersGetAll.RunWorkerAsync(repeater);
        }

        /// <summary>
        /// Reads all manual meters page by page. It first asks how many slots are used and skips
        /// paging when that is zero. Each page is passed to ProgressChanged as UserState.
        /// </summary>
        private void BgwConfigRepeaterManualMetersGetAll_DoWork(object sender, DoWorkEventArgs e) {
            Task.Run(async () => {
                var repeater = e.Argument as RepeaterModel;
                var repeaterId = repeater.RepeaterId?.Trim();
                var key = repeater.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = key;

                Logger.Info("Starting async get-all meters process for Repeater ID: " + repeaterId);

                try {
                    var totalNbrOfFetchedMeters = 0;
                    // The used-slot count is only used for the progress percentage. Paging ends on
                    // the sentinel index, not on this count.
                    var totalNbrOfMeters = await Communicator.GetEnapiSensorRoutingUsedSlots();

                    if (totalNbrOfMeters > 0) {
                        ushort lastValidMeterIndex = 0;

                        while (true) {
                            var meters = await Communicator.GetEnapiSensorRoutingMeters(lastValidMeterIndex);
                            // A positive slot count with an empty page is treated as a protocol
                            // error and aborts the read.
                            if (meters == null || meters.Length == 0)
                                throw new Exception("No meters in response -- strange!?");

                            // Update progress
                            totalNbrOfFetchedMeters += meters.Length;
                            // Example: 37 of 100 fetched gives 37. The value is clamped to 0..100
                            // because the fetched total can exceed the reported slot count, and
                            // ReportProgress rejects values outside that range.
                            var progress = Convert.ToInt32((100 * totalNbrOfFetchedMeters) / totalNbrOfMeters);
                            if (progress < 0)
                                progress = 0;
                            if (progress > 100)
                                progress = 100;

                            bgwConfigRepeaterManualMetersGetAll.ReportProgress(progress, meters);


                            // Prepare for next iteration if there are more meters to fetch
                            var lastMeter = meters[meters.Length - 1];
                            if (lastMeter.Index == EnapiSensorRoutingMeter.INDEX_UNUSED)
                                break; // All done
                            if (lastMeter.Index != EnapiSensorRoutingMeter.INDEX_MORE)
                                throw new Exception("Last received meter index was unexpectedly set to: " + lastMeter.Index);

                            // What should the next start index be - the last valid index encountered in the meter array?
                            EnapiSensorRoutingMeter lastValidMeter = null;
                            // Scans the page backwards for the last valid meter. Example: valid
                            // indexes 10, 11 and 12 followed by a marker give a next start index
                            // of 13. If the page holds no valid meter, the start index is not
                            // changed.
                            for (var i = 0; i < meters.Length; i++) {
                                var targetIndex = meters.Length - 1 - i;
                                var meter = meters[targetIndex];

                                if (meter.IsValidMeter()) {
                                    lastValidMeter = meter;
                                    break;
                                }
                            }

                            if (lastValidMeter != null) {
                                lastValidMeterIndex = lastValidMeter.Index;
                                lastValidMeterIndex++; // Use next index
                            }
                        }


                    }
                }
                catch (Exception ex) {
                    Logger.Error("Failed extracting manual meters from repeater", ex);
                    // Re-throws after logging, so the worker still ends with e.Error set and the
                    // error dialog appears.
                    throw ex;
                }
                finally {
                    // Refreshes the repeater's manual-meter count whether the read succeeded or
                    // failed.
                    await RefreshRepeaterManualMeterQuantityAsync();
                }
            }).Wait();
        }

        /// <summary>
        /// Runs on the UI thread. Only entries that pass IsValidMeter become rows, so marker
        /// entries are dropped. Each column named in AllManualMeterFragments is filled from the
        /// entity, and the two null constructor arguments leave the fields they set empty.
        /// </summary>
        private void BgwConfigRepeaterManualMetersGetAll_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            var meters = e.UserState as EnapiSensorRoutingMeter[];
            if (meters == null || meters.Length == 0)
                return;

            foreach (var meter in meters) {
                if (meter.IsValidMeter()) {
                    var manualMeterEntity = new GenericMeterTableEntity(meter.Index, null, meter.ManufacturerCode, meter.IdentificationNumber, null) {
                        Version = meter.Version,
                        DeviceType = meter.DeviceType,
                        SuppressionTimerIndex = meter.SuppressionTimerIndex,
                        HasCustomSuppressionTimerIndex = meter.HasCustomSuppressionTimerIndex
                    };

                    var row = ManualMetersDataTable.NewRow();
                    foreach (var key in GenericMeterTableEntity.AllManualMeterFragments) {
                        var value = manualMeterEntity.GetFragment(key);
                        row.SetField(key, value);
                    }

                    ManualMetersDataTable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// The success dialog appears after every page has already been added to the table by
        /// ProgressChanged.
        /// </summary>
        private void BgwConfigRepeaterManualMetersGetAll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null) {
                Logger.Error("Failed getting manual meters", e.Error);
                showErrorDialog(Configurator.FailedGettingAllManualMeters, e.Error);
            }
            else {
                showInformationDialog(Configurator.GetAllManualMetersSuccessful);
            }
        }

        /// <summary>
        /// Builds one meter for each input row whose identification number is not blank. Rows
        /// without an ID are skipped even if other fields are filled. The manufacturer code may be
        /// empty here, and device type and version are read only from controls that are visible.
        /// </summary>
        private void btnConfigRepeaterManualMetersAdd_Click(object sender, EventArgs e) {
            try {
                var metersToAdd = new List<EnapiSensorRoutingMeter>();

                for (var i = 0; i < TxtConfigRepeaterManualMetersAddManufacturerCodes.Length; i++) {
                    string manCode = null;
                    MbusDeviceType? deviceType = null;
                    byte? version = null;

                    var identificationNumber = TxtConfigRepeaterManualMetersAddIdentificationNumbers[i].Text?.Trim();
                    if (!string.IsNullOrEmpty(identificationNumber)) {
                        manCode = TxtConfigRepeaterManualMetersAddManufacturerCodes[i].Text?.Trim();

                        if (ComboConfigRepeaterManualMetersAddDeviceTypes[i].Visible) {
                            deviceType = (MbusDeviceType)Enum.Parse(typeof(MbusDeviceType), ComboConfigRepeaterManualMetersAddDeviceTypes[i].SelectedValue?.ToString() ?? "");

                        }

                        if (TxtConfigRepeaterManualMetersAddVersions[i].Visible) {
                            var versionString = TxtConfigRepeaterManualMetersAddVersions[i].Text?.Trim();
                            if (!string.IsNullOrEmpty(versionString)) {
                                // Reads the version text again and converts it to a byte. Values
                                // outside 0..255 or non-digits throw, and the whole add is then
                                // cancelled by the catch block.
                                version = Convert.ToByte(TxtConfigRepeaterManualMetersAddVersions[i].Text?.Trim());
                            }
                        }

                        var meter = new EnapiSensorRoutingMeter(manCode, identificationNumber) {
                            DeviceType = deviceType,
                            Version = version,
                        };

                        metersToAdd.Add(meter);
                    }
                }

                // Validation of IDs and manufacturer codes happens later in the worker, not here.
                addManualMetersToRepeater(metersToAdd.ToArray());
            }
            catch (Exception ex) {
                // No UI mode reset is needed here: Busy is set only inside
                // addManualMetersToRepeater, after every row has parsed.
                showErrorDialog("Failed adding new meters manually", ex);
            }
        }

        /// <summary>
        /// Does nothing for a null or empty array, so an all-empty form neither turns the UI busy
        /// nor contacts the repeater.
        /// </summary>
        private void addManualMetersToRepeater(EnapiSensorRoutingMeter[] meters) {
            if (meters == null || meters.Length == 0)
                return;

            SetUxMode(GalveZaUxMode.Busy);

            var repeater = (RepeaterModel)CurrentRepeater.Clone();

            bgwConfigRepeaterManualMetersAdd.RunWorkerAsync(new Dictionary<string, object> { { "repeater", repeater }, { "meters", meters } });
        }

        /// <summary>
        /// Checks every meter before any device call, so one bad entry rejects the whole batch.
        /// Then it sends the pending meters repeatedly until none are left or a round adds nothing.
        /// </summary>
        private void BgwConfigRepeaterManualMetersAdd_DoWork(object sender, DoWorkEventArgs e) {
            Task.Run(async () => {
                var args = e.Argument as Dictionary<string, object>;
                var repeater = args["repeater"] as RepeaterModel;
                var metersToAdd = args["meters"] as EnapiSensorRoutingMeter[];
                foreach (var meter in metersToAdd) {
                    if (!MbusHelper.IsValidIdentificationNumber(meter.IdentificationNumber))
                        throw new Exception(meter.IdentificationNumber + " is not a valid identification number");

                    int? hwModel = repeater.Version.HwModel;
                    // When the repeater's hardware model is 1, each meter must have a manufacturer
                    // code. Other models accept an empty code, but a non-empty code must still be
                    // valid.
                    if (hwModel == 1 && string.IsNullOrEmpty(meter.ManufacturerCode))
                        throw new Exception("Manufacturer code is required");

                    if (!string.IsNullOrEmpty(meter.ManufacturerCode) && !MbusHelper.IsValidManufacturerCode(meter.ManufacturerCode))
                        throw new Exception(meter.ManufacturerCode + " is not a valid manufacturer code");
                }

                var repeaterId = repeater.RepeaterId?.Trim();
                var key = repeater.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = key;

                Logger.Info("Starting async add meters process for Repeater ID: " + repeaterId);

                var totalNbrOfAddedMeters = 0;

                if (metersToAdd != null && metersToAdd.Length > 0) {
                    var pendingAddedMeters = new List<EnapiSensorRoutingMeter>(metersToAdd);

                    var nbrOfAddedMeters = 0;
                    int nbrOfProcessedMeters;
                    do {
                        nbrOfProcessedMeters = 0;
                        // Each round resends every meter still pending. The repeater returns the
                        // entries it stored.
                        var addedMeters = await Communicator.AddEnapiSensorRoutingMeters(pendingAddedMeters.ToArray());
                        if (addedMeters != null && addedMeters.Length > 0) {
                            nbrOfAddedMeters += addedMeters.Length;
                            var totalNbrOfPendingMeters = pendingAddedMeters.Count;

                            var nbrOfPendingMeters = pendingAddedMeters.Count;
                            // Only returned entries that pass IsValidMeter are removed from the
                            // pending list. List.Remove matches them by EnapiSensorRoutingMeter's
                            // equality and removes only the first match.
                            foreach (var addedMeter in addedMeters) {
                                if (addedMeter.IsValidMeter())
                                    // Remove added meter from the pending list
                                    pendingAddedMeters.Remove(addedMeter);
                            }

                            // Counts the meters removed in this round. A round that removes none
                            // ends the loop, so a repeater that keeps refusing a meter cannot make
                            // the loop run forever.
                            nbrOfProcessedMeters = nbrOfPendingMeters - pendingAddedMeters.Count;
                            totalNbrOfAddedMeters += nbrOfProcessedMeters;

                            // Report some progress
                            var progress = (100 * totalNbrOfAddedMeters) / totalNbrOfPendingMeters;
                            bgwConfigRepeaterManualMetersAdd.ReportProgress(progress, addedMeters);
                        }
                    } while (nbrOfProcessedMeters > 0 && pendingAddedMeters.Count > 0);

                    // The count is refreshed before the leftover check, so it is updated even when
                    // the check below throws.
                    await RefreshRepeaterManualMeterQuantityAsync();

                    // Meters that were never accepted turn into an error naming how many are left.
                    if (pendingAddedMeters.Count > 0)
                        throw new Exception(string.Format(Configurator.FailedAddingManualMetersQuantity, pendingAddedMeters.Count));

                    // Holds the sum of the lengths of all returned arrays, counted before the
                    // validity filter above.
                    e.Result = nbrOfAddedMeters;
                }
            }).Wait();
        }

        /// <summary>
        /// Runs on the UI thread. A valid returned meter replaces any row with the same slot Index,
        /// then the new row is added, so a re-added slot does not appear twice.
        /// </summary>
        private void BgwConfigRepeaterManualMetersAdd_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            var meters = e.UserState as EnapiSensorRoutingMeter[];
            if (meters == null || meters.Length == 0)
                return;

            foreach (var meter in meters) {
                if (meter.IsValidMeter()) {
                    var meterEntity = new GenericMeterTableEntity(meter.Index, null, meter.ManufacturerCode, meter.IdentificationNumber, null) {
                        Version = meter.Version,
                        DeviceType = meter.DeviceType,
                        SuppressionTimerIndex = meter.SuppressionTimerIndex,
                        HasCustomSuppressionTimerIndex = meter.HasCustomSuppressionTimerIndex
                    };

                    var row = ManualMetersDataTable.NewRow();
                    foreach (var key in GenericMeterTableEntity.AllManualMeterFragments) {
                        var value = meterEntity.GetFragment(key);
                        row.SetField(key, value);
                    }

                    // So, is this meter already added -> delete it
                    foreach (DataRow existingRow in ManualMetersDataTable.Rows) {
                        var existingIndex = existingRow.Field<int>("Index");
                        if (meter.Index == existingIndex) {
                            // Breaks right after removing the row, because changing the Rows
                            // collection while enumerating it would invalidate the foreach.
                            ManualMetersDataTable.Rows.Remove(existingRow);
                            break;
                        }
                    }

                    // Add new row
                    ManualMetersDataTable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// The input rows are cleared only on success, so after a failure the user can correct the
        /// entries and retry. Hidden device-type and version controls are left unchanged.
        /// </summary>
        private void BgwConfigRepeaterManualMetersAdd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null) {
                Logger.Error("Add manual meters failed", e.Error);
                showErrorDialog(Configurator.FailedAddingManualMeters, e.Error);
            }
            else {
                for (var i = 0; i < TxtConfigRepeaterManualMetersAddManufacturerCodes.Length; i++) {
                    TxtConfigRepeaterManualMetersAddManufacturerCodes[i].Text = "";
                    TxtConfigRepeaterManualMetersAddIdentificationNumbers[i].Text = "";
                    if (ComboConfigRepeaterManualMetersAddDeviceTypes[i].Visible)
                        ComboConfigRepeaterManualMetersAddDeviceTypes[i].SelectedValue = MbusDeviceType.AllDevicesWildcard;
                    if (TxtConfigRepeaterManualMetersAddVersions[i].Visible)
                        TxtConfigRepeaterManualMetersAddVersions[i].Text = "";
                }

                showInformationDialog(Configurator.AddedManualMetersSuccessfully);
            }
        }
        #endregion


        #region Event handlers - Config repeater delete manual meters

        /// <summary>
        /// Converts the grid selection into meters carrying slot index, manufacturer code and ID.
        /// With nothing selected the method returns without entering Busy mode.
        /// </summary>
        private void btnConfigRepeaterManualMetersDeleteSelected_Click(object sender, EventArgs e) {
            var selectedMeters = GetAllSelectedManualMeterIdentifiers();
            if (selectedMeters != null && selectedMeters.Length > 0) {
                SetUxMode(GalveZaUxMode.Busy);
                var metersToDelete = new List<EnapiSensorRoutingMeter>();
                foreach (var meter in selectedMeters) {
                    metersToDelete.Add(new EnapiSensorRoutingMeter((ushort)meter.Index, meter.ManufacturerCode, meter.IdentificationNumber));
                }

                var repeater = (RepeaterModel)CurrentRepeater.Clone();

                bgwConfigRepeaterManualMetersDeleteSelected.RunWorkerAsync(new Dictionary<string, object> { { "repeater", repeater }, { "meters", metersToDelete.ToArray() } });
            }
        }

        /// <summary>
        /// Same retry loop as the add worker, but every returned meter is removed from the pending
        /// list without an IsValidMeter check.
        /// </summary>
        private void BgwConfigRepeaterManualMetersDeleteSelected_DoWork(object sender, DoWorkEventArgs e) {
            Task.Run(async () => {
                var args = e.Argument as Dictionary<string, object>;
                var repeater = args["repeater"] as RepeaterModel;
                var metersToDelete = args["meters"] as EnapiSensorRoutingMeter[];

                var repeaterId = repeater.RepeaterId?.Trim();
                var key = repeater.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = key;

                Logger.Info("Starting async delete-selected manual meters process for Repeater ID: " + repeaterId);

                if (metersToDelete != null && metersToDelete.Length > 0) {
                    var pendingDeletionMeters = new List<EnapiSensorRoutingMeter>(metersToDelete);

                    var totalNbrOfMeters = pendingDeletionMeters.Count;
                    var totalNbrOfDeletedMeters = 0;

                    var nbrOfDeletedMeters = 0;
                    do {
                        nbrOfDeletedMeters = 0;
                        // Each round resends every meter still pending. A round that removes none
                        // ends the loop.
                        var deletedMeters = await Communicator.DeleteEnapiSensorRoutingMeters(pendingDeletionMeters.ToArray());
                        if (deletedMeters != null && deletedMeters.Length > 0) {
                            var nbrOfPendingDeletionMeters = pendingDeletionMeters.Count;
                            foreach (var deletedMeter in deletedMeters) {
                                // Remove deleted meters from the pending list
                                pendingDeletionMeters.Remove(deletedMeter);

                            }

                            nbrOfDeletedMeters = nbrOfPendingDeletionMeters - pendingDeletionMeters.Count;
                            totalNbrOfDeletedMeters += nbrOfDeletedMeters;

                            // Report some progress
                            var progress = (100 * totalNbrOfDeletedMeters) / totalNbrOfMeters;
                            bgwConfigRepeaterManualMetersDeleteSelected.ReportProgress(progress, deletedMeters);
                        }
                    } while (nbrOfDeletedMeters > 0 && pendingDeletionMeters.Count > 0);


                    await RefreshRepeaterManualMeterQuantityAsync();

                    // Runs after the count refresh. Meters that are still pending turn into an
                    // error naming how many were not deleted.
                    if (pendingDeletionMeters.Count > 0)
                        throw new Exception(string.Format(Configurator.FailedDeletingSelectedManualMetersQuantity, pendingDeletionMeters.Count));
                }
            }).Wait();
        }

        /// <summary>
        /// Runs on the UI thread. For each deleted meter it removes the first row that matches
        /// either its manufacturer code and ID, through the two-argument Equals overload, or its
        /// slot Index.
        /// </summary>
        private void BgwConfigRepeaterManualMetersDeleteSelected_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            var deletedMeters = e.UserState as EnapiSensorRoutingMeter[];
            if (deletedMeters == null || deletedMeters.Length == 0)
                return;

            foreach (var deletedMeter in deletedMeters) {
                foreach (DataRow row in ManualMetersDataTable.Rows) {
                    var rowIndex = row.Field<int>("Index");
                    var rowMan = row.Field<string>("MAN");
                    var rowId = row.Field<string>("ID");

                    if (deletedMeter.Equals(rowMan, rowId)) {
                        // Breaks right after removing the row, because changing Rows while
                        // enumerating it would invalidate the foreach. At most one row is removed
                        // per deleted meter.
                        ManualMetersDataTable.Rows.Remove(row);
                        break;
                    }

                    if (deletedMeter.Index == rowIndex) {
                        ManualMetersDataTable.Rows.Remove(row);
                        break;
                    }
                }
            }
        }

        private void BgwConfigRepeaterManualMetersDeleteSelected_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null) {
                Logger.Error("Failed deleting selected meters", e.Error);
                showErrorDialog(Configurator.FailedDeletingSelectedManualMeters, e.Error);
            }
            else {
                showInformationDialog(Configurator.DeletedSelectedManualMetersSuccessfully);
            }
        }

        #endregion


        #region Event handlers - Config repeater delete all manual meters

        private void btnConfigRepeaterManualMetersDeleteAll_Click(object sender, EventArgs e) {
            SetUxMode(GalveZaUxMode.Busy);

            var repeater = (RepeaterModel)CurrentRepeater.Clone();
            bgwConfigRepeaterManualMetersDeleteAll.RunWorkerAsync(repeater);
        }

        /// <summary>
        /// Deletes every manual meter with one device call and then refreshes the meter count. The
        /// refresh is skipped if the delete throws.
        /// </summary>
        private void BgwConfigRepeaterManualMetersDeleteAll_DoWork(object sender, DoWorkEventArgs e) {
            Task.Run(async () => {
                var repeater = e.Argument as RepeaterModel;
                var repeaterId = repeater.RepeaterId?.Trim();
                var key = repeater.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = key;

                Logger.Info("Starting async delete-all manual meters process for Repeater ID: " + repeaterId);

                await Communicator.DeleteAllEnapiSensorRoutingMeters();
                await RefreshRepeaterManualMeterQuantityAsync();
            }).Wait();
        }

        private void BgwConfigRepeaterManualMetersDeleteAll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null) {
                Logger.Error("Failed deleting all meters", e.Error);
                showErrorDialog(Configurator.FailedDeletingAllManualMeters, e.Error);
            }
            else {
                // The local table is cleared only after the device confirmed the delete. After a
                // failure the grid keeps its rows.
                ManualMetersDataTable.Clear();
                showInformationDialog(Configurator.DeletedAllManualMetersSuccessfully);
            }
        }
        #endregion

        /// <summary>
        /// Tints each newly added grid row by its RSSI value. Leading '&lt;' characters are
        /// stripped first, so "&lt;-90" is parsed as -90. An empty RSSI leaves the row white, and a
        /// non-numeric value makes Convert.ToInt32 throw. SuspendLayout and ResumeLayout wrap the
        /// loop so several added rows cause only one layout pass.
        /// </summary>
        private void DataGridConfigRepeaterManualMeters_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            dataGridConfigRepeaterManualMeters.SuspendLayout();
            for (var i = e.RowIndex; i < e.RowIndex + e.RowCount; i++) {
                var row = dataGridConfigRepeaterManualMeters.Rows[i];
                var baseColor = Color.White;

                var rssi = row.Cells["RSSI"].Value.ToString().Trim(new char[] { '<' });
                if (baseColor == Color.White && !string.IsNullOrEmpty(rssi)) {
                    var indexRssi = Convert.ToInt32(rssi);
                    baseColor = GetRssiWeightedBackgroundColor(indexRssi, Color.White);
                }

                row.DefaultCellStyle.BackColor = baseColor;
            }

            dataGridConfigRepeaterManualMeters.ResumeLayout();
        }
    }
}
