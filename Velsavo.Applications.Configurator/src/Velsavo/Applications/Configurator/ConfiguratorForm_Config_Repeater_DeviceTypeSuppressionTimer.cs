/*
 * Runs the device type suppression timer operations on a repeater (get all, add, delete selected,
 * delete all) on BackgroundWorkers, so the form stays responsive. Each click handler switches the
 * form to Busy and starts a worker with a clone of CurrentRepeater. Each DoWork copies the clone's
 * trimmed RepeaterId and EncryptionKey into the shared Communicator, then runs its async calls
 * inside Task.Run(...).Wait(), which holds the worker thread until they finish. Results come back
 * one at a time through ReportProgress as one-element arrays, and the ProgressChanged handlers
 * apply them to DeviceTypeSuppressionTimersDataTable. The RunWorkerCompleted handlers return the
 * form to RepeaterConnected and show an error or success dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velsavo.Applications.Configurator.Models;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;

namespace Velsavo.Applications.Configurator
{
    using Velsavo.Applications.Configurator.Resources;

    public partial class ConfiguratorForm
    {
        /// <summary>
        /// Clearing the table before the worker starts matters because the get-all progress handler
        /// only appends rows and never removes them.
        /// </summary>
        private void btnConfigRepeaterDeviceTypeSuppressionTimersGetAll_Click(object sender, EventArgs e)
        {
            SetUxMode(GalveZaUxMode.Busy);
            DeviceTypeSuppressionTimersDataTable.Clear();

            // The worker gets a clone, not CurrentRepeater itself, so it reads the values as they
            // were at click time.
            var currentRepeater = (RepeaterModel) CurrentRepeater.Clone();
            bgwConfigRepeaterDeviceTypeSuppressionTimersGetAll.RunWorkerAsync(currentRepeater);
        }

        private void BgwConfigRepeaterDeviceTypeSuppressionTimersGetAll_DoWork(object sender, DoWorkEventArgs e)
        {
            // Wait() blocks until the async body completes, so DoWork does not return early. An
            // exception thrown inside comes out of Wait wrapped in an AggregateException, and the
            // BackgroundWorker passes it to RunWorkerCompleted as e.Error.
            Task.Run(async () =>
            {
                var repeater = e.Argument as RepeaterModel;
                var repeaterId = repeater.RepeaterId?.Trim();
                var encryptionKey = repeater.EncryptionKey?.Trim();
                // Communicator is shared, so each DoWork sets these two properties before its
                // first call; every request in this operation then goes to this repeater with this
                // key.
                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = encryptionKey;
                Logger.Info($"Starting async get-all device type suppression timers process for Repeater ID: {repeaterId}");

                try
                {
                    var totalNbrOfFetchedMappings = (uint)0;
                    // The repeater reports how many slots are in use. Slots are then read one by
                    // one from index 0 until that many used mappings have been found.
                    var totalNbrOfMappings = await Communicator.GetDeviceTypeSuppressionTimerUsedSlots();

                    if (totalNbrOfMappings > 0)
                    {
                        var slotIndex = (uint)0;
                        
                        // The loop counts only used mappings, not slots read. slotIndex goes up on
                        // every pass, so null replies and unused slots are skipped without
                        // counting toward the total.
                        while (totalNbrOfFetchedMappings < totalNbrOfMappings)
                        {
                            var mapping = await Communicator.GetDeviceTypeSuppressionTimer(slotIndex++);
                            if (mapping != null)
                            {
                                if (mapping.SuppressionTimerIndex != EnapiDeviceTypeSuppressionTimer.SUPRESSION_TIMER_INDEX_UNUSED)
                                {
                                    // The count is increased before the division, which is integer
                                    // division on uint. For example, the third of 8 mappings gives
                                    // 300 / 8 = 37, and the last one gives exactly 100.
                                    int percent = Convert.ToInt32((100 * (++totalNbrOfFetchedMappings)) / totalNbrOfMappings);
                                    if (percent < 0) percent = 0;
                                    if (percent > 100) percent = 100;

                                    // The mapping is sent as a one-element array because the
                                    // progress handler's pattern match expects
                                    // EnapiDeviceTypeSuppressionTimer[].
                                    bgwConfigRepeaterDeviceTypeSuppressionTimersGetAll.ReportProgress(percent, new[] { mapping });
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"Failed extracting device type suppression timer mappings from repeater", ex);
                    throw;
                }
                finally
                {
                    // Being in finally, the quantity refresh runs after both a complete fetch and
                    // a failed one.
                    await RefreshRepeaterDeviceTypeSuppressionTimerQuantityAsync();
                }
            }).Wait();
        }

        /// <summary>
        /// BackgroundWorker raises this event on the form's thread, so the DataTable bound to the
        /// UI can be changed here.
        /// </summary>
        private void BgwConfigRepeaterDeviceTypeSuppressionTimersGetAll_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is EnapiDeviceTypeSuppressionTimer[] mappings)
            {
                if (mappings != null && mappings.Length > 0)
                {
                    foreach (var mapping in mappings)
                    {
                        // The slot index, cast to int, becomes the entity's index. Each column
                        // named in AllDeviceTypeSuppressionTimerFragments is then filled with the
                        // matching fragment from the entity.
                        var genericMeter = new GenericMeterTableEntity((int)mapping.SlotIndex);
                        genericMeter.DeviceType = mapping.DeviceType;
                        genericMeter.SuppressionTimerIndex = mapping.SuppressionTimerIndex;
                        var row = DeviceTypeSuppressionTimersDataTable.NewRow();
                        foreach (var colomn in GenericMeterTableEntity.AllDeviceTypeSuppressionTimerFragments)
                        {
                            var fragment = genericMeter.GetFragment(colomn);
                            row.SetField(colomn, fragment);
                        }
                        DeviceTypeSuppressionTimersDataTable.Rows.Add(row);
                    }
                }
            }
        }

        /// <summary>
        /// The mode goes back to RepeaterConnected before any dialog opens, whether the operation
        /// succeeded or failed.
        /// </summary>
        private void BgwConfigRepeaterDeviceTypeSuppressionTimersGetAll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetUxMode(GalveZaUxMode.RepeaterConnected);
            
            if (e.Error != null)
            {
                Logger.Error($"Failed getting manual meters", e.Error);
                showErrorDialog(Configurator.FailedGettingAllDeviceTypeSuppressionTimers, e.Error);
            }
            else
            {
                showInformationDialog(Configurator.GetAllDeviceTypeSuppressionTimersSuccessful);
            }
        }

        /// <summary>
        /// Builds a single mapping from the two add combos and hands it to the shared add path as a
        /// one-element array.
        /// </summary>
        private void btnConfigRepeaterDeviceTypeSuppressionTimersAdd_Click(object sender, EventArgs e)
        {
            var mappings = new List<EnapiDeviceTypeSuppressionTimer>();

            var selectedDevicetype = (MbusDeviceType)(Enum.Parse(typeof(MbusDeviceType), comboConfigRepeaterlSuppressionTimerAddDeviceType.SelectedValue?.ToString() ?? ""));
            // The cast needs the combo's items to be KeyValuePair<byte, string>. Only the key is
            // used, as the suppression timer index.
            var selectedIndex = (KeyValuePair<byte, string>) comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex.SelectedItem;
            var selectedSupressionTimerIndex = (byte)selectedIndex.Key;

            mappings.Add(new EnapiDeviceTypeSuppressionTimer(selectedDevicetype, selectedSupressionTimerIndex));

            addDeviceTypeSuppressionTimersToRepeater(mappings.ToArray());
        }

        /// <summary>
        /// This is the shared entry point for adding mappings. A null or empty array does nothing,
        /// and the form stays in its current mode.
        /// </summary>
        private void addDeviceTypeSuppressionTimersToRepeater(EnapiDeviceTypeSuppressionTimer[] mappings)
        {
            if (mappings != null && mappings.Length > 0)
            {
                SetUxMode(GalveZaUxMode.Busy);

                var currentRepeater = (RepeaterModel) CurrentRepeater.Clone();
                // DoWork reads the clone and the array back by the keys "repeater" and "mappings",
                // so the keys must match on both sides.
                bgwConfigRepeaterDeviceTypeSuppressionTimersAdd.RunWorkerAsync(new Dictionary<string, object>
                {
                    { "repeater", currentRepeater },
                    { "mappings", mappings },
                });
            }
        }

        private void BgwConfigRepeaterDeviceTypeSuppressionTimersAdd_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var argumentsDict = e.Argument as Dictionary<string, object>;
                var repeater = argumentsDict["repeater"] as RepeaterModel;
                var mappings = argumentsDict["mappings"] as EnapiDeviceTypeSuppressionTimer[];
                var repeaterId = repeater.RepeaterId?.Trim();
                var encryptionKey = repeater.EncryptionKey?.Trim();
                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async add meters process for Repeater ID: {repeaterId}");

                // A mapping counts as added only if the device returns it with a slot index other
                // than SLOT_INDEX_UNUSED. For example, 1 of 3 gives 100 / 3 = 33.
                var totalNbrOfMappings = mappings.Length;
                var totalNbrOfAddedMappings = 0;
                foreach (var mapping in mappings)
                {
                    var addedMeter = await Communicator.AddDeviceTypeSuppressionTimer(mapping);
                    if (addedMeter != null)
                    {
                        if (addedMeter.SlotIndex != EnapiDeviceTypeSuppressionTimer.SLOT_INDEX_UNUSED)
                        {
                            totalNbrOfAddedMappings++;
                            var percentAdded = (100 * totalNbrOfAddedMappings) / totalNbrOfMappings;
                            bgwConfigRepeaterDeviceTypeSuppressionTimersAdd.ReportProgress(percentAdded, new[] {addedMeter});
                        }
                    }
                }

                // The refresh runs before success is checked, so the quantity is updated even
                // after a partial failure. If an add call throws, the refresh is skipped, because
                // this block has no finally.
                await RefreshRepeaterDeviceTypeSuppressionTimerQuantityAsync();
                // Any shortfall fails the whole operation. Rows already reported stay in the
                // table, and e.Result is set only when every mapping was added.
                if (totalNbrOfAddedMappings < totalNbrOfMappings)
                {
                    throw new Exception(Configurator.FailedAddingDeviceTypeSuppressionTimers);
                }
                else
                {
                    e.Result = totalNbrOfAddedMappings;
                }
            }).Wait();
        }

        /// <summary>
        /// Unlike get-all, an added mapping replaces any row that has the same slot index, so
        /// writing to a slot that is already shown does not create a duplicate row.
        /// </summary>
        private void BgwConfigRepeaterDeviceTypeSuppressionTimersAdd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is EnapiDeviceTypeSuppressionTimer[] mappings)
            {
                if (mappings != null && mappings.Length > 0)
                {
                    foreach (var mapping in mappings)
                    {
                        var genericMeter = new GenericMeterTableEntity((int)mapping.SlotIndex);
                        genericMeter.DeviceType = mapping.DeviceType;
                        genericMeter.SuppressionTimerIndex = mapping.SuppressionTimerIndex;
                        var row = DeviceTypeSuppressionTimersDataTable.NewRow();
                        foreach (var colomn in GenericMeterTableEntity.AllDeviceTypeSuppressionTimerFragments)
                        {
                            var fragment = genericMeter.GetFragment(colomn);
                            row.SetField(colomn, fragment);
                        }

                        //Delete any old ones in UX
                        foreach (DataRow datarow in DeviceTypeSuppressionTimersDataTable.Rows)
                        {
                            // The "Index" column holds the slot index as an int, the same value
                            // given to the GenericMeterTableEntity constructor.
                            var rowIndex = datarow.Field<int>("Index");
                            if (mapping.SlotIndex == rowIndex)
                            {
                                DeviceTypeSuppressionTimersDataTable.Rows.Remove(datarow);
                                break;
                            }
                        }

                        //Add the new one.
                        DeviceTypeSuppressionTimersDataTable.Rows.Add(row);
                    }
                }
            }
        }

        private void BgwConfigRepeaterDeviceTypeSuppressionTimersAdd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form leaves Busy mode whatever the result. On success both add combos are also
            // reset to their first item.
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null)
            {
                Logger.Error($"Add device type suppression timers failed", e.Error);
                showErrorDialog(Configurator.FailedAddingDeviceTypeSuppressionTimers, e.Error);
            }
            else
            {
                comboConfigRepeaterlSuppressionTimerAddDeviceType.SelectedIndex = 0;
                comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex.SelectedIndex = 0;
                showInformationDialog(Configurator.AddedDeviceTypeSuppressionTimersSuccessfully);
            }
        }

        /// <summary>
        /// Delete requests carry only slot indexes, built with the single-argument constructor. If
        /// nothing is selected, nothing happens and the form is not set to Busy.
        /// </summary>
        private void btnConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected_Click(object sender, EventArgs e)
        {
            var slotIndexesToBeDeleted = GetAllSelectedDeviceTypeSuppressionTimerSlotIndexes();

            if (slotIndexesToBeDeleted != null && slotIndexesToBeDeleted.Length > 0)
            {
                SetUxMode(GalveZaUxMode.Busy);

                var mappings = new List<EnapiDeviceTypeSuppressionTimer>();
                foreach (var slotIndex in slotIndexesToBeDeleted)
                {
                    mappings.Add(new EnapiDeviceTypeSuppressionTimer(slotIndex));
                }

                var currentRepeater = (RepeaterModel) CurrentRepeater.Clone();
                bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected.RunWorkerAsync(new Dictionary<string, object>
                {
                    { "repeater", currentRepeater },
                    { "mappings", mappings.ToArray() },
                });
            }
        }

        private void BgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var argumentsDict = e.Argument as Dictionary<string, object>;
                var repeater = argumentsDict["repeater"] as RepeaterModel;
                var mappings = argumentsDict["mappings"] as EnapiDeviceTypeSuppressionTimer[];
                var repeaterId = repeater.RepeaterId?.Trim();
                var encryptionKey = repeater.EncryptionKey?.Trim();
                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async delete-selected device type suppression timers for Repeater ID: {repeaterId}");
                // An empty array finishes without any device calls, without a refresh and without
                // an error.
                if (mappings != null && mappings.Length > 0)
                {

                    var totalNbrOfMappings = mappings.Length;
                    var totalNbrOfDeletedMappings = 0;
                    foreach (var mapping in mappings)
                    {
                        var deletedMap = await Communicator.DeleteDeviceTypeSuppressionTimer(mapping);
                        if (deletedMap != null)
                        {
                            // A delete counts only when the reply's slot index matches the
                            // requested one. A null reply or a different slot counts as a failure.
                            if (deletedMap.SlotIndex == mapping.SlotIndex)
                            {
                                totalNbrOfDeletedMappings++;
                                var nbrOfDeletedPercent = (100 * totalNbrOfDeletedMappings) / totalNbrOfMappings;
                                bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected.ReportProgress(nbrOfDeletedPercent, new[] {deletedMap});
                            }
                        }
                    }

                    await RefreshRepeaterDeviceTypeSuppressionTimerQuantityAsync();
                    // The refresh runs first, and then any mismatch throws. Rows for the slots
                    // that were deleted have already been removed from the table by then.
                    if (totalNbrOfDeletedMappings != totalNbrOfMappings)
                    {
                        throw new Exception(Configurator.FailedDeletingSelectedDeviceTypeSuppressionTimers);
                    }
                }
            }).Wait();
        }

        /// <summary>
        /// Removes the first row whose Index equals each deleted slot. A slot with no row in the
        /// table is ignored, and the break keeps the row enumeration from continuing after Remove.
        /// </summary>
        private void BgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is EnapiDeviceTypeSuppressionTimer[] mappings)
            {
                if (mappings != null && mappings.Length > 0)
                {
                    foreach (var mapping in mappings)
                    {
                        foreach (DataRow row in DeviceTypeSuppressionTimersDataTable.Rows)
                        {
                            var rowIndex = row.Field<int>("Index");
                            if (mapping.SlotIndex == rowIndex)
                            {
                                DeviceTypeSuppressionTimersDataTable.Rows.Remove(row);
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void BgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null)
            {
                Logger.Error($"Failed deleting selected meters", e.Error);
                showErrorDialog(Configurator.FailedDeletingSelectedDeviceTypeSuppressionTimers, e.Error);
            }
            else
            {
                showInformationDialog(Configurator.DeletedSelectedDeviceTypeSuppressionTimersSuccessfully);
            }
        }

        /// <summary>
        /// The table is not cleared here, so clearing it is left to whatever handles this worker's
        /// completion.
        /// </summary>
        private void btnConfigRepeaterDeviceTypeSuppressionTimersDeleteAll_Click(object sender, EventArgs e)
        {
            SetUxMode(GalveZaUxMode.Busy);

            var currentRepeater = (RepeaterModel) CurrentRepeater.Clone();
            bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteAll.RunWorkerAsync(currentRepeater);
        }

        /// <summary>
        /// Delete-all is a single device call, so no progress is reported. If it throws, the
        /// quantity refresh is skipped and the exception comes out of Wait.
        /// </summary>
        private void BgwConfigRepeaterDeviceTypeSuppressionTimersDeleteAll_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var repeater = e.Argument as RepeaterModel;
                var repeaterId = repeater.RepeaterId?.Trim();
                var encryptionKey = repeater.EncryptionKey?.Trim();
                Communicator.IdentificationNumber = repeaterId;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async delete-all device type suppression timers for Repeater ID: {repeaterId}");

                await Communicator.DeleteAllDeviceTypeSuppressionTimers();
                await RefreshRepeaterDeviceTypeSuppressionTimerQuantityAsync();

            }).Wait();
        }
    }
}
