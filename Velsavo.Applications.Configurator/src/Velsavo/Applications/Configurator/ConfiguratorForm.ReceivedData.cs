using System;
using System.Collections.Generic;
using System.IO;
using log4net.Core;

namespace Velsavo.Applications.Configurator
{
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Enapi;
    using Mbus;
    using Mbus.Models;
    using Mbus.Models.Objects;
    using EnapiModels = Enapi.Models;
    using Modbus.Models;
    using Mqtt;
    using Helpers;
    using Resources;
    using Models;

    /// <summary>
    /// Partial class of the main form that deals with the handling of
    /// configuration models and property extraction.
    /// </summary>
    public partial class ConfiguratorForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates a ModbusMasterModel from the user interface
        /// </summary>
        private ModbusMasterModel CreateModbusMasterModelFromUx()
        {
            // We assume that we always have a Modbus Master version with all fields 
            // available
            var m = new ModbusMasterModel();
            
            // Create the header
            m.Id = txtConfigModbusMasterId.Text?.Trim();
            m.EncryptionKey = txtConfigModbusMasterAesKey.Text?.Trim();
            // The version is copied from the connected device rather than read from the form, so
            // CurrentModbusMaster must be set before this is called.
            m.Version = CurrentModbusMaster.Version;


            // Create MbusMode
            m.MbusMode = new EnapiModels.EnapiMbusMode();
            
            try
            {
                // Enum.Parse throws on empty or unknown text. Any failure is rethrown with the
                // InvalidMbusMode message, and the parse error is kept as the inner exception.
                m.MbusMode.InputMode = (EnapiModels.EnapiMbusModeInputType)Enum.Parse(typeof(EnapiModels.EnapiMbusModeInputType), comboConfigModbusMasterMbusInput.Text);
                m.UpdatedMbusModeInput = HasControlChanged(comboConfigModbusMasterMbusInput);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidMbusMode, ex);
            }

            try
            {
                m.MbusMode.OutputMode = (EnapiModels.EnapiMbusModeOutputType)Enum.Parse(typeof(EnapiModels.EnapiMbusModeOutputType), comboConfigModbusMasterMbusOutput.Text);
                m.UpdatedMbusModeOutput = HasControlChanged(comboConfigModbusMasterMbusOutput);
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.Configurator.InvalidMbusMode, ex);
            }
            
            try
            {
                // A null SelectedValue becomes an empty string. Enum.Parse rejects that, so a
                // missing selection ends up in the catch below.
                m.MbusMode.OutputModeFormat = (EnapiModels.EnapiMbusFrameOutputFormat)Enum.Parse(typeof(EnapiModels.EnapiMbusFrameOutputFormat), comboConfigModbusMasterMbusFrameFormatOutput.SelectedValue?.ToString() ?? "");

                // Long format together with FrameAndDataBlk output is a combination that is
                // refused.
                if (m.MbusMode.OutputMode.Equals(EnapiModels.EnapiMbusModeOutputType.FrameAndDataBlk) && m.MbusMode.OutputModeFormat.Equals(EnapiModels.EnapiMbusFrameOutputFormat.Long))
                {
                    throw new Exception(Resources.Configurator.InvalidMbusFormatBModeTCombo);
                }
                // Native is refused for both input and output. The catch below rewraps this under
                // the InvalidMbusFormatBModeTCombo message, with this text kept as the inner
                // exception.
                if (m.MbusMode.OutputMode.Equals(EnapiModels.EnapiMbusModeOutputType.Native) || m.MbusMode.InputMode.Equals(EnapiModels.EnapiMbusModeInputType.Native))
                {
                    throw new Exception(Resources.Configurator.InvalidMbusModeSOutput);
                }
                
                m.UpdatedMbusFrameFormatOutput = HasControlChanged(comboConfigModbusMasterMbusFrameFormatOutput);
            }
            catch (Exception ex)
            {
                // Every failure in this block, including the two rule checks above, surfaces with
                // the same outer message. The specific reason is only in the inner exception.
                throw new Exception(Resources.Configurator.InvalidMbusFormatBModeTCombo, ex);
            }
            
            // Create modbus master settings
            var ms = new List<EnapiModels.EnapiModbusMasterSetting>();
            // Only enabled rows are turned into settings, so the resulting array can be shorter
            // than the grid and can have gaps in its indexes. For example, if rows 0 and 3 are
            // enabled, the array has two entries with Index 0 and 3.
            foreach (int index in this.EnabledModbusMasterSettingsIndexes)
            {
                var row = dataGridConfigModbusMasterSettings.Rows[index];
                // Convert.ToByte throws FormatException for non-numeric text and OverflowException
                // for values outside 0–255. Neither is caught here, so both reach the caller.
                var repeatMinutes = Convert.ToByte(row.Cells["Repeat minutes"].FormattedValue);
                
                var baudrateCell = row.Cells["Baudrate"] as DataGridViewComboBoxCell;
                var baudrate = (EnapiModels.EnapiModbusMasterSettingBaudrate)Enum.Parse(typeof(EnapiModels.EnapiModbusMasterSettingBaudrate), baudrateCell.FormattedValue.ToString());
                
                var stopbitsCell = row.Cells["Stopbit(s)"] as DataGridViewComboBoxCell;
                var stopbits = (EnapiModels.EnapiModbusMasterSettingStopbits)Enum.Parse(typeof(EnapiModels.EnapiModbusMasterSettingStopbits), stopbitsCell.FormattedValue.ToString());
                
                var parityCell = row.Cells["Parity"] as DataGridViewComboBoxCell;
                var parity = (EnapiModels.EnapiModbusMasterSettingParity)Enum.Parse(typeof(EnapiModels.EnapiModbusMasterSettingParity), parityCell.FormattedValue.ToString());
                
                var responseTypeCell = row.Cells["Response type"] as DataGridViewComboBoxCell;
                var responseType = (EnapiModels.EnapiModbusMasterSettingResponseType)Enum.Parse(typeof(EnapiModels.EnapiModbusMasterSettingResponseType), responseTypeCell.FormattedValue.ToString());
                
                var modbusRequestSlaveAddress = Convert.ToByte(row.Cells["Slave address"].FormattedValue);
                var functionCodeCell = row.Cells["Function code"] as DataGridViewComboBoxCell;
                var modbusRequestFunctionCode = (ModbusFunctionCode)Enum.Parse(typeof(ModbusFunctionCode), functionCodeCell.FormattedValue.ToString());
                // Start address and quantity must fit in 0–65535, or Convert.ToUInt16 throws.
                var modbusRequestStartAddress = Convert.ToUInt16(row.Cells["Start address"].FormattedValue);
                var modbusRequestQuantity = Convert.ToUInt16(row.Cells["Quantity"].FormattedValue);
                var modbusRequest = new ModbusRequest()
                {
                    SlaveAddress = modbusRequestSlaveAddress,
                    FunctionCode = modbusRequestFunctionCode,
                    StartAddress = modbusRequestStartAddress,
                    Quantity = modbusRequestQuantity
                };

                // The grid row number becomes the setting's Index. The received-packet handler
                // later uses that Index to find the same grid row again.
                ms.Add(new EnapiModels.EnapiModbusMasterSetting(
                    modbusRequest,
                    Convert.ToByte(index),
                    repeatMinutes,
                    baudrate,
                    stopbits,
                    parity,
                    responseType
                    ));
            }

            // Convert our list to array, and store it.. b/c not all indexes need to be filled
            m.ModbusSettings = ms.ToArray();
            return m;
        }
        
        /// <summary>
        /// Start the ModbusMaster restart process. Notice that a Disconnect is supposed
        /// to follow.
        /// </summary>
        private void btnConfigModbusMasterRestart_Click(object sender, EventArgs e)
        {
            // Special case! There is no device ID from the UI, but from the Communicator
            if (this.Communicator == null)
            {
                showErrorDialog(Resources.Configurator.MissingCommunicator);
                return;
            }

            // The form is put into Busy before the worker starts, and the completed handler takes
            // it back out of Busy.
            SetUxMode(GalveZaUxMode.Busy);
            var m = new ModbusMasterModel()
            {
                Id = txtConfigModbusMasterId.Text,
                EncryptionKey = txtConfigModbusMasterAesKey.Text
            };
            
            // RunWorkerAsync throws if this worker is still running a previous restart.
            bgwConfigModbusMasterRestart.RunWorkerAsync(m);
        }

        /// <summary>
        /// Background worker for restarting ModbusMaster
        /// </summary>
        private void BgwConfigModbusMasterRestart_DoWork(object sender, DoWorkEventArgs e)
        {
            // Waiting on Task.Run keeps the worker thread busy until the restart finishes. An
            // exception thrown inside reaches e.Error wrapped in an AggregateException.
            Task.Run(async () =>
            {
                ModbusMasterModel m = e.Argument as ModbusMasterModel;
                
                // Create the header
                string id = m.Id?.Trim();
                string encryptionKey = m.EncryptionKey?.Trim();
                
                // Assign the identification number
                Communicator.IdentificationNumber = id;
                // The identity and key are set on the shared Communicator before the restart, so
                // the command goes to this device. They are still set after the restart ends.
                Communicator.EncryptionKey = encryptionKey;
                
                // Start
                Logger.Info($"Starting async restart process for modbus master ID: {id}");
                try
                {
                    // The device sends no reply to a restart, so a timeout is treated as success
                    // and the worker completes without error.
                    await Communicator.RestartCpu();
                }
                catch (TimeoutException ex)
                {
                    // This is not an error per se!
                    Logger.Info("Restart command timedout -- which is expected since there's no response", ex);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed restarting Modbus master", ex);
                    throw ex;
                }
            }).Wait();
        }

        /// <summary>
        /// The background worker compeleted
        /// </summary>
        private void BgwConfigModbusMasterRestart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Let the UX know we're done
            SetUxMode(GalveZaUxMode.ModbusMasterConnected);
            
            // Did it fail?
            if (e.Error != null)
            {
                Logger.Error("Failed restarting ModbusMaster", e.Error);
                showErrorDialog(Resources.Configurator.FailedRestart, e.Error);
                return;
            }
            
            showInformationDialog(Resources.Configurator.RestartedSuccessfully);
        }

        /// <summary>
        /// The Modbus Master Disconnect button clicked.
        /// </summary>
        private void btnConfigModbusMasterDisconnect_Click(object sender, EventArgs e)
        {
            ClearControls();
            SetUxMode(GalveZaUxMode.Disconnected);
        }
        
        /// <summary>
        /// Communicator Received Data Event.
        /// </summary>
        private void Communicator_OnReceivedData(object sender, EnapiCommunicatorReceivedDataEventArgs e)
        {
            Logger.Info($"Received data event: {e.LinkHeader}");

            // Create the model
            var receivedDataPackage = new ReceivedDataPackage(ReceivedDataPackets.Count, e);

            // If we have a matching key, set it
            if (EncryptionKeys.Count > 0)
            {
                foreach (var match in EncryptionKeys)
                {
                    // The first key whose identification number matches is used. If the link
                    // header is null, the comparison is against null and no key is attached.
                    if (match.IdentificationNumber.Equals(e.LinkHeader?.IdentificationNumber))
                    {
                        receivedDataPackage.KeyBytes = match.KeyBytes;
                        break;
                    }
                }
            }

            // If we have filtering applied, try to decode the packet here, so
            // we can check the result.
            if (this.chkBoxFilterMeterData.Checked)
            {
                // Packets are decoded here only when filtering is on and the sender is among the
                // filtered meters. Otherwise MbusObject stays unset at this point.
                var filteredMeterData = new FilteredMeterData()
                {
                    IdentificationNumber = e.LinkHeader.IdentificationNumber,
                    ManufacturerCode = e.LinkHeader.ManufacturerCode
                };
                if (this.CurrentlyFilteredMeters.Contains(filteredMeterData))
                {
                    // Decode the object and set it
                    var mbusObject = MbusHelper.DecodeObject(
                        e.LinkHeader, 
                        e.TransportHeader, 
                        e.PayloadBytes,
                        receivedDataPackage.KeyBytes);
                    receivedDataPackage.MbusObject = mbusObject;
                }
            }

            // Store it in our list
            ReceivedDataPackets.Add(receivedDataPackage);

            // Pulse Meter; update the fabrication ID if it matches
            if (e.TransportHeader is MbusLongTransportHeader headerLongFormat)
            {
                // The text box can match either the long transport header's ID, which must also be
                // a valid ID, or the link header's ID.
                if ((MbusHelper.IsValidIdentificationNumber(txtConfigPulseMeterID.Text) && txtConfigPulseMeterID.Text.Equals(headerLongFormat.IdentificationNumber)) || txtConfigPulseMeterID.Text.Equals(e.LinkHeader.IdentificationNumber))
                {
                    Logger.Info("Packet data seem to match pulse-meter-id");

                    // The update is posted to the UI thread only when this runs off it. When
                    // already on the UI thread, the field is left unchanged.
                    if (this.txtConfigPulseMeterFabricationId.InvokeRequired)
                    {
                        this.txtConfigPulseMeterFabricationId.BeginInvoke(new MethodInvoker(() =>
                        {
                            // LLD-frame does not have the fabrication number
                            // (so this is just keeping the old value -- and
                            // then nothing gets updated)

                            this.txtConfigPulseMeterFabricationId.Text = headerLongFormat.IdentificationNumber;
                        }));
                    }
                }
            }

            // Let's look for the Modbus Master (if configured)
            if (this.CurrentModbusMaster != null && MbusHelper.IsValidIdentificationNumber(this.CurrentModbusMaster.Id) && this.CurrentModbusMaster.Id.Equals(e.LinkHeader.IdentificationNumber))
            {
                Logger.Info("Packet data seem to match modbus master id");

                // Let decode it, since it might contain our "Last read packet"
                var mbusModbusMaster = MbusHelper.DecodeObject(
                    e.LinkHeader, 
                    e.TransportHeader, 
                    e.PayloadBytes,
                    receivedDataPackage.KeyBytes) as MbusModbusMaster;

                // This overwrites any object decoded by the filter step above. If the decode is
                // not an MbusModbusMaster, the `as` cast stores null.
                receivedDataPackage.MbusObject = mbusModbusMaster;

                if (mbusModbusMaster != null)
                {
                    if (mbusModbusMaster.Index != null && mbusModbusMaster.ReceivedPacketFromSlave != null)
                    {
                        // Unwrap so we can do stuff about it
                        var unwrappedIndex = mbusModbusMaster.Index.Value;
                        // This guard keeps the device-reported index inside the fixed set of table
                        // rows.
                        if (unwrappedIndex < EnapiModels.EnapiModbusMasterSetting.MAX_NBR_OF_INDEXES)
                        {
                            // Update last read package
                            var row = this.ModbusMasterSettingsDataTable.Rows[unwrappedIndex];

                            // Check that we're "active"
                            if (this.CurrentModbusMaster.ModbusSettings.Any(setting => setting.Index == unwrappedIndex))
                            {
                                var timeout = mbusModbusMaster.HasAnyErrorFlag(MbusModbusMaster.ErrorFlagType.Timeout) ? "Yes" : "No";
                                row.SetField("Timeout", timeout);

                                // The invariant culture keeps the timestamp format the same on
                                // every Windows locale.
                                var receivedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                                row.SetField("Received at", receivedAt);

                                var lastReadPacket = ByteHelper.ByteArrayToHexString(mbusModbusMaster.ReceivedPacketFromSlave, 0);
                                row.SetField("Last received packet", lastReadPacket);
                            }
                        }
                    }
                }
            }

            // Do packet sniffer checks
            if (this.PacketSnifferActive)
            {
                // The table behind the grid (and its filters) is changed on the grid's thread,
                // because this handler runs on the communicator's thread.
                this.dataGridCompleteLog.BeginInvoke(new MethodInvoker(() =>
                {
                    var row = this.AllReceivedDataPacketsDataTable.NewRow();
                    foreach (string fragment in ReceivedDataPackage.AllFragments)
                        row.SetField(fragment, receivedDataPackage.GetFragment(fragment));
                    this.AllReceivedDataPacketsDataTable.Rows.Add(row);

                    // The latest packet of each meter (and router) replaces its earlier row in place.
                    var latest = this.OnlyLatestReceivedDataPacketsDataTable;
                    var previous = latest.AsEnumerable().FirstOrDefault(r =>
                        Equals(r[ReceivedDataPackage.FRAGMENT_LINKHEADER_MANUFACTURER_CODE], row[ReceivedDataPackage.FRAGMENT_LINKHEADER_MANUFACTURER_CODE]) &&
                        Equals(r[ReceivedDataPackage.FRAGMENT_LINKHEADER_SERIAL], row[ReceivedDataPackage.FRAGMENT_LINKHEADER_SERIAL]) &&
                        Equals(r[ReceivedDataPackage.FRAGMENT_ROUTINGHEADER_LAST_ROUTED_BY], row[ReceivedDataPackage.FRAGMENT_ROUTINGHEADER_LAST_ROUTED_BY]));
                    var latestRow = latest.NewRow();
                    latestRow.ItemArray = row.ItemArray;
                    if (previous == null) latest.Rows.Add(latestRow);
                    else { var index = latest.Rows.IndexOf(previous); latest.Rows.Remove(previous); latest.Rows.InsertAt(latestRow, index); }
                }));

                // If this is a new "meter", let's list it, so we can instantly control
                // the AES key and other items that might break our decoding.
                var receivedMeter = new GenericMeterTableEntity(
                    this.ReceivedMeters.Count,
                    e.Received,
                    e.LinkHeader,
                    null);

                // A meter is added only once. The duplicate check relies on
                // GenericMeterTableEntity equality, not on the list position passed as the first
                // argument.
                if (!this.ReceivedMeters.Contains(receivedMeter))
                {
                    this.ReceivedMeters.Add(receivedMeter);
                    this.dataGridMeters.BeginInvoke(new MethodInvoker(() =>
                    {
                        var row = this.ReceivedMetersDataTable.NewRow();
                        row.SetField("Filtered", false);
                        foreach (string fragment in GenericMeterTableEntity.AllReceivedMeterFragments)
                            row.SetField(fragment, receivedMeter.GetFragment(fragment));
                        this.ReceivedMetersDataTable.Rows.Add(row);
                    }));
                }

                // If this packet has routing data, let's put it in our "routed by" list
                const string fieldName = "Last routed by (RP)";
                if (e.RoutingHeader != null)
                {
                    var routerData = receivedDataPackage.GetFragment(fieldName) as string;
                    if (routerData != null)
                    {
                        this.chkBoxListRepeaters.BeginInvoke(new MethodInvoker(() =>
                        {
                            // The duplicate check runs on the UI thread, so two posted adds for
                            // the same router cannot both insert it.
                            if (!this.chkBoxListRepeaters.Items.Contains(routerData))
                            {
                                this.chkBoxListRepeaters.Items.Add(routerData);
                            }
                        }));
                    }
                }
            }

#if false // manual-meter match from another version: ConfigRepeaterTabManualMeters, ManualMeterTableEntity, ManualMeterFields and EnapiManualMetersAccessGroup exist nowhere
            // Let's try to find information about matching (manual) meter
            const string columnNameId = "ID";
            // Single quotes are doubled so the ID stays inside the DataTable expression string;
            // for example, 12'34 becomes 12''34. The LIKE with % on both sides is a substring
            // match. A null ID gives '%%', which matches every row.
            var matches = $"[{columnNameId}] LIKE '%{receivedDataPackage.LinkHeader.IdentificationNumber?.Replace("'", "''")}%'";
            var foundManualMeters = this.ManualMetersDataTable.Select(matches);

            if (receivedDataPackage.RoutingHeader != null && foundManualMeters != null && foundManualMeters.Length > 0)
            {
                // Firstly, we'd check if the "last router" matches
                Logger.Info($"... found {foundManualMeters.Length} matching meter rows");
                DataRow matchingManualMeterRow = null;
                // This picks the first manual-meter row whose manufacturer equals any
                // manufacturer-code fragment in the packet. Up to MAX_NUMBER_OF_STRINGS slots are
                // checked.
                matchingManualMeterRow = foundManualMeters.Where(row =>
                {
                    for (int i = 0; i < EnapiModels.EnapiManualMetersAccessGroup.MAX_NUMBER_OF_STRINGS; i++)
                    {
                        var foundFlag = string.Format(ConfigRepeaterTabManualMeters.FORMAT_ADD_FIELD_MANUFACTURER_CODE, i);
                        var foundLastMeter = receivedDataPackage.GetFragment(foundFlag) as string;
                        if (foundLastMeter != null)
                        {
                            const string columnNameMan = ManualMeterTableEntity.TableColumnNames.Manufacturer;
                            if (foundLastMeter.Equals(row.Field<string>(columnNameMan)))
                            {
                                // Found our match
                                return true;
                            }
                        }
                    }

                    // Not equal to the router, or no router; keep on searching
                    return false;
                }).FirstOrDefault();

                // Did we find a matching "by-router"?
                if (matchingManualMeterRow == null)
                {
                    // Filter for ones _without_ MAN flags
                    matchingManualMeterRow = foundManualMeters.Where(x => string.IsNullOrEmpty(x.Field<string>("MAN"))).FirstOrDefault();
                }

                // If we've found a match, update the control
                if (matchingManualMeterRow != null)
                {
                    this.dataGridConfigRepeaterManualMeters.BeginInvoke(new MethodInvoker(() =>
                    {

                        // Select the matching meter
                        int matchIndex = this.dataGridConfigRepeaterManualMeters.Rows.OfType<DataGridViewRow>()
                            .First(row => ManualMeterTableEntity.CreateFromDataRow(0, (DataRowView)row.DataBoundItem).Index == int.Parse(matchingManualMeterRow["Index"].ToString())).Index;
                        this.dataGridConfigRepeaterManualMeters.Rows[matchIndex].Selected = true;
                        this.dataGridConfigRepeaterManualMeters.CurrentCell = this.dataGridConfigRepeaterManualMeters.Rows[matchIndex].Cells[1];

                        // Load values from datatable into text boxes and drop downs, to indicate the active meter
                        for (int i = 0; i < EnapiModels.EnapiManualMetersAccessGroup.MAX_NUMBER_OF_STRINGS; i++)
                        {
                            // Load manufacturer code
                            var foundManFlag = string.Format(ConfigRepeaterTabManualMeters.FORMAT_ADD_FIELD_MANUFACTURER_CODE, i);
                            var foundMan = receivedDataPackage.GetFragment(foundManFlag) as string;
                            // Values are copied only when they have the expected length (2 for
                            // manufacturer, 8 for ID, 2 for version) and differ from the stored
                            // value. This avoids writing malformed or unchanged data into the row.
                            if (foundMan != null && foundMan.Length == 2 && !foundMan.Equals(matchingManualMeterRow[ManualMeterFields[i, 0]]))
                            {
                                matchingManualMeterRow[ManualMeterFields[i, 0]] = foundMan;
                            }

                            // Load identification number
                            var foundIdFlag = string.Format(ConfigRepeaterTabManualMeters.FORMAT_ADD_FIELD_IDENTIFICATION_NUMBER, i);
                            var foundId = receivedDataPackage.GetFragment(foundIdFlag) as string;
                            if (foundId != null && foundId.Length == 8 && !foundId.Equals(matchingManualMeterRow[ManualMeterFields[i, 1]]))
                            {
                                matchingManualMeterRow[ManualMeterFields[i, 1]] = foundId;
                            }

                            // Load version
                            var foundVersionFlag = string.Format(ConfigRepeaterTabManualMeters.FORMAT_ADD_FIELD_VERSION, i);
                            var foundVersion = receivedDataPackage.GetFragment(foundVersionFlag) as string;
                            if (foundVersion != null && foundVersion.Length == 2 && !foundVersion.Equals(matchingManualMeterRow[ManualMeterFields[i, 2]]))
                            {
                                matchingManualMeterRow[ManualMeterFields[i, 2]] = foundVersion;
                            }
                        }

                        this.dataGridConfigRepeaterManualMeters.Refresh();
                    }));
                }
            }
#endif

            // Do we also want to log to a text-file (in structured file format)?
            if (FileLoggerEnabled && !String.IsNullOrEmpty(this.FileToLog))
            {
                // The file is opened in append mode for each packet and closed right after, so
                // each packet is written as one complete line.
                using (var stream = new StreamWriter(this.FileToLog, true))
                {
                    foreach (var fragment in ReceivedDataPackage.AllFragments)
                    {
                        // Fields are written in AllFragments order, each followed by a semicolon,
                        // including the last one. That order fixes the column layout of the file.
                        stream.Write(receivedDataPackage.GetFragment(fragment));
                        // This uses the Write(format, arg) overload. The format ";" has no
                        // placeholder, so only the semicolon is written.
                        stream.Write(";", true);
                    }
                    
                    // An explicit CRLF is used, so line endings do not depend on
                    // StreamWriter.NewLine.
                    stream.Write("\r\n");
                }
            }
        }
        
        /// <summary>
        /// Communicator Change Event.
        /// </summary>
        private void Communicator_OnConnectChanged(object sender, EventArgs e)
        {
            Logger.Info($"Communicator connection changed! Connected: {Communicator?.Connected}");
            // A lost or missing connection ends the whole application, not just the current device
            // session.
            if (Communicator == null || !Communicator.Connected)
            {
                Logger.Info("Communicator is no longer connected -- auto dispose and die");
                showErrorDialog("Communication was lost!");
                Application.Exit();
            }
        }

        /// <summary>
        /// Reflects enabled settings on UX
        /// </summary>
        private void ReflectEnabledModbusMasterSettingsOnUx()
        {
            // Loop all rows we know about
            for (int i = 0; i < EnapiModels.EnapiModbusMasterSetting.MAX_NBR_OF_INDEXES; i++)
            {
                // This assumes the grid has at least MAX_NBR_OF_INDEXES rows; otherwise indexing
                // the rows throws.
                var row = dataGridConfigModbusMasterSettings.Rows[i];

                // Grab 'em
                var isEnabled = this.EnabledModbusMasterSettingsIndexes.Contains(i);

                // Set it
                var enabledCell = row.Cells["Enabled"] as DataGridViewCheckBoxCell;
                enabledCell.Value = isEnabled;

                // For all the cells except enabled -- that are editable when this bool is checked
                foreach (var fragment in ConfiguratorForm.ModbusMasterSetting.AllFragments)
                {
                    // Grab cell
                    var cell = row.Cells[fragment];
                    // Disabled rows are made read-only and greyed, so only enabled rows can be
                    // edited. CreateModbusMasterModelFromUx reads settings only from the enabled
                    // rows.
                    cell.ReadOnly = !isEnabled;

                    // Grey out as needed
                    if (isEnabled)
                    {
                        cell.Style.BackColor = SystemColors.Window;
                        cell.Style.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        cell.Style.BackColor = SystemColors.Control;
                        cell.Style.ForeColor = SystemColors.GrayText;
                    }
                }
            }
        }

        /// <summary>
        /// Loop and add events on all input controls that will change their background color,
        /// to indicate that the value has changed and should be saved to the remote device.
        /// </summary>
        private void AssignTextChangeEvent(Control control)
        {
            var controlCollectionList = new List<Control.ControlCollection>();
            controlCollectionList.Add(this.tabConfigRepeater.Controls);
            foreach (TabPage tabPage in this.tabControlConfigRepeaterAccessGroups.TabPages)
            {
                controlCollectionList.Add(tabPage.Controls);
            }
            foreach (TabPage tabPage in this.tabControlConfigRepeater.TabPages)
            {
                controlCollectionList.Add(tabPage.Controls);
            }
            foreach (TabPage tabPage in this.tabControlConfigRepeaterSuppressionTimers.TabPages)
            {
                controlCollectionList.Add(tabPage.Controls);
            }
            foreach (TabPage tabPage in this.tabControlConfigRepeaterRouting.TabPages)
            {
                controlCollectionList.Add(tabPage.Controls);
            }
            foreach (TabPage tabPage in this.tabControlConfigRepeaterModemComm.TabPages)
            {
                controlCollectionList.Add(tabPage.Controls);
            }
            foreach (TabPage tabPage in this.tabControlConfigRepeaterBridgeExtensionCardPulse.TabPages)
            {
                controlCollectionList.Add(tabPage.Controls);
            }
            controlCollectionList.Add(this.groupConfigRepeaterBridgeExtensionCardPulsePort0.Controls);
            controlCollectionList.Add(this.groupConfigRepeaterBridgeExtensionCardPulsePort1.Controls);
            controlCollectionList.Add(this.tabConfigPulseMeter.Controls);
            controlCollectionList.Add(this.tabConfigPulseCounter.Controls);
            controlCollectionList.Add(this.tabConfigModbusMaster.Controls);


            foreach (var controlCollection in controlCollectionList)
            {
                foreach (var controlOfControlCollection in controlCollection)
                {
                    // Extract textbox
                    if (controlOfControlCollection is TextBox textBox)
                    {
                        // Identity, key, password, staging-input and status text boxes are left
                        // out of change tracking, so typing in them never marks a field for
                        // saving.
                        if (textBox.Name != this.txtConfigRepeaterID.Name &&
                            textBox.Name != this.txtConfigRepeaterAesKey.Name &&
                            textBox.Name != this.txtConfigRepeaterAccessPasswordLogin.Name &&
                            textBox.Name != this.txtConfigRepeaterOldAccessPassword.Name &&
                            textBox.Name != this.txtConfigRepeaterNewAccessPassword.Name &&
                            textBox.Name != this.txtConfigRepeaterModemConfigUptime.Name &&
                            textBox.Name != this.txtConfigRepeaterlSuppressionTimerIndexValue0.Name &&
                            textBox.Name != this.txtConfigRepeaterlSuppressionTimerIndexValue4.Name &&
                            textBox.Name != this.txtConfigRepeaterlSuppressionTimerIndexValue5.Name &&
                            textBox.Name != this.txtConfigRepeaterlSuppressionTimerIndexValue6.Name &&
                            textBox.Name != this.txtConfigRepeaterlSuppressionTimerIndexValue7.Name &&
                            textBox.Name != this.txtConfigRepeaterlDeviceTypeSuppressionTimerNumberOfSlotsUsed.Name &&
                            textBox.Name != this.txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode.Name &&
                            textBox.Name != this.txtConfigRepeaterCustomMeterSuppressionTimerIdNumber.Name &&
                            textBox.Name != this.txtConfigRepeaterCustomMeterSuppressionTimerVersion.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersNumberOfSlotsUsed.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode0.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode1.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode2.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode3.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode4.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddManufacturingCode5.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber0.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber1.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber2.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber3.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber4.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddIdentificationNumber5.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddVersion0.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddVersion1.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddVersion2.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddVersion3.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddVersion4.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersAddVersion5.Name &&
                            textBox.Name != this.txtConfigRepeaterManualMetersImportFilename.Name &&
                            textBox.Name != this.txtConfigRepeaterMacAddress.Name &&
                            textBox.Name != this.txtConfigRepeaterNetworkStatus.Name &&
                            textBox.Name != this.txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion.Name &&
                            textBox.Name != this.txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl.Name &&
                            textBox.Name != this.txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion.Name &&
                            textBox.Name != this.txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Name &&
                            textBox.Name != this.txtConfigModbusMasterId.Name &&
                            textBox.Name != this.txtConfigModbusMasterAesKey.Name &&
                            textBox.Name != this.txtConfigPulseMeterID.Name &&
                            textBox.Name != this.txtConfigPulseMeterAesKey.Name && 
                            textBox.Name != this.txtConfigPulseMeterFabricationId.Name &&
                            textBox.Name != this.txtConfigPulseCounterAesKey.Name)
                            textBox.TextChanged += new System.EventHandler(this.tb_TextChanged);
                        // The continue is reached whether or not a handler was attached, so
                        // excluded text boxes are not checked against the later types.
                        continue;
                    }

                    // Extract checkbox
                    if (controlOfControlCollection is CheckBox checkBox)
                    {
                        if (checkBox.Name != this.checkConfigRepeaterMbusInputModeAdvanced.Name &&
                            checkBox.Name != this.checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard.Name &&
                            checkBox.Name != this.checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard.Name)
                            checkBox.CheckStateChanged += new System.EventHandler(this.cb_CheckStateChanged);
                        continue;
                    }

                    // Extract combobox
                    if (controlOfControlCollection is ComboBox comboBox)
                    {
                        if (comboBox.Name != this.comboExtendedDebugDebug.Name &&
                            comboBox.Name != this.comboConfigRepeaterNewAccessPasswordNumber.Name &&
                            comboBox.Name != this.comboConfigRepeaterManualMetersAddDeviceType0.Name &&
                            comboBox.Name != this.comboConfigRepeaterManualMetersAddDeviceType1.Name &&
                            comboBox.Name != this.comboConfigRepeaterManualMetersAddDeviceType2.Name &&
                            comboBox.Name != this.comboConfigRepeaterManualMetersAddDeviceType3.Name &&
                            comboBox.Name != this.comboConfigRepeaterManualMetersAddDeviceType4.Name &&
                            comboBox.Name != this.comboConfigRepeaterManualMetersAddDeviceType5.Name &&
                            comboBox.Name != this.comboConfigRepeaterCustomMeterSuppressionTimerDeviceType.Name &&
                            comboBox.Name != this.comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex.Name &&
                            comboBox.Name != this.comboConfigPulseMeterMbusInput.Name &&
                            comboBox.Name != this.comboConfigRepeaterlSuppressionTimerAddDeviceType.Name &&
                            comboBox.Name != this.comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex.Name)
                            comboBox.SelectedIndexChanged += new System.EventHandler(this.combobox_TextChanged);
                        continue;
                    }

                    // Extract date-time picker
                    if (controlOfControlCollection is DateTimePicker dateTimePicker)
                    {
                        dateTimePicker.ValueChanged += new System.EventHandler(this.picker_TextChanged);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Helper to determine if had changes
        /// </summary>
        private bool HasControlChanged(Control[] cs)
        {
            foreach (var c in cs)
            {
                if (HasControlChanged(c))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Helper to determine if had changes
        /// </summary>
        private bool HasControlChanged(Control c)
        {
            // Change state is stored only as the control's background color. Anything that sets
            // BackColor to CONTROL_COLOR_CHANGED counts as an edit, and resetting the color clears
            // it.
            return c.BackColor.Equals(CONTROL_COLOR_CHANGED);
        }
        
        /// <summary>
        /// helper to set changes
        /// </summary>
        private void SetControlChanged(Control c, bool changed)
        {
            c.BackColor = changed ? CONTROL_COLOR_CHANGED : CONTROL_COLOR_UNCHANGED;
        }

        public void tb_TextChanged(object sender, EventArgs e)
        {
            // Mark the textbox
            var tb = (TextBox)sender;
            tb.BackColor = CONTROL_COLOR_CHANGED;

            // Are we changing the ModemComm settings?
            if (this.Mode == GalveZaUxMode.RepeaterConnected)
            {
                // The four modem-communication fields are marked together, so editing any one of
                // them marks the whole group as changed.
                if (tb.Name == this.txtConfigRepeaterModemCommSettingsHost.Name ||
                    tb.Name == this.txtConfigRepeaterModemCommSettingsPort.Name ||
                    tb.Name == this.txtConfigRepeaterModemCommSettingsUsername.Name ||
                    tb.Name == this.txtConfigRepeaterModemCommSettingsPassword.Name)
                {
                    // Mark all my children as possibly also having changes
                    SetControlChanged(this.txtConfigRepeaterModemCommSettingsHost, true);
                    SetControlChanged(this.txtConfigRepeaterModemCommSettingsPort, true);
                    SetControlChanged(this.txtConfigRepeaterModemCommSettingsUsername, true);
                    SetControlChanged(this.txtConfigRepeaterModemCommSettingsPassword, true);
                }
            } 
        }

        public void cb_CheckStateChanged(object sender, EventArgs e)
        {
            var cb = (CheckBox)sender;
            cb.BackColor = CONTROL_COLOR_CHANGED;
        }

        public void combobox_TextChanged(object sender, EventArgs e)
        {
            var tb = (ComboBox)sender;
            tb.BackColor = CONTROL_COLOR_CHANGED;
        }

        public void picker_TextChanged(object sender, EventArgs e)
        {
            var dtp = (DateTimePicker)sender;
            dtp.BackColor = CONTROL_COLOR_CHANGED;
        }

        /// <summary>
        /// Clear all controls to "empty content"
        /// </summary>
        private void ClearControls()
        {
            // Very special - we don't want to trigger the event, but we set it
            this.datePickerConfigRepeaterModemUploadTime.ValueChanged -= this.eventHandlerConfigRepeaterModemUploadTimeCheckedChanged;
            this.datePickerConfigRepeaterStartTime.ValueChanged -= this.eventHandlerConfigRepeaterStartTimeCheckedChanged;

            // Build super collection so we can loop all at once
            var controlCollectionList = new List<Control.ControlCollection>();
            controlCollectionList.Add(this.tabConfigRepeater.Controls);
            foreach (TabPage tabPage in this.tabControlConfigRepeater.TabPages)
            {
                controlCollectionList.Add(tabPage.Controls);
            }
            foreach (TabPage tabPage in this.tabControlConfigRepeaterSuppressionTimers.TabPages)
            {
                controlCollectionList.Add(tabPage.Controls);
            }
            foreach (TabPage tabPage in this.tabControlConfigRepeaterModemComm.TabPages)
            {
                controlCollectionList.Add(tabPage.Controls);
            }
            controlCollectionList.Add(this.tabConfigPulseMeter.Controls);
            controlCollectionList.Add(this.tabConfigPulseCounter.Controls);
            controlCollectionList.Add(this.tabConfigModbusMaster.Controls);

            // We now have added all we know of, so we can loop all at once
            foreach (var controlCollection in controlCollectionList)
            {
                foreach (Control controlOfControlCollection in controlCollection)
                {
                    // Check for textbox -- normally not needed, since we know about these controls,
                    // but as this might be a on-going process and we don't want to be annoysome
                    if (controlOfControlCollection is TextBox)
                    {
                        // We don't want to clear this one! We also don't want to clear the IdentificationNumber, which the reconnect after clearing uses
                        if (controlOfControlCollection.Name != this.txtConfigRepeaterModemConfigUptime.Name && controlOfControlCollection.Name != this.txtConfigRepeaterID.Name)
                        {
                            // Uptime has format hh:mm:ss -- so is not "converted" correctly"
                            var ux = (TextBox)controlOfControlCollection;

                            ux.Text = String.Empty;
                            // Cleared text boxes get White rather than CONTROL_COLOR_UNCHANGED,
                            // which leaves them unmarked for HasControlChanged unless the two
                            // colors are equal.
                            ux.BackColor = Color.White;
                        }
                        continue;
                    }

                    // Ok? Checkbox?
                    if (controlOfControlCollection is CheckBox)
                    {
                        // Imply disabled
                        var cb = (CheckBox)controlOfControlCollection;
                        cb.Checked = false;
                        cb.BackColor = SystemColors.Control;
                        continue;
                    }

                    // Ok? Combobox?
                    if (controlOfControlCollection is ComboBox)
                    {
                        // Imply first item
                        var cb = (ComboBox)controlOfControlCollection;
                        // Empty combo boxes are skipped, because setting SelectedIndex to 0 on an
                        // empty list throws.
                        if (cb.Items.Count > 0)
                        {
                            cb.SelectedIndex = 0;
                        }
                        cb.BackColor = SystemColors.Control;
                        continue;
                    }

                    // How about a DateTimePicker?
                    if (controlOfControlCollection is DateTimePicker)
                    {
                        var dtp = (DateTimePicker)controlOfControlCollection;
                        // Pickers are reset to today's date at midnight.
                        dtp.Value = DateTime.Today;
                        dtp.BackColor = SystemColors.Control;
                    }
                }
            }
              
            // Remember to turn back on our event handlers
            this.datePickerConfigRepeaterModemUploadTime.ValueChanged += this.eventHandlerConfigRepeaterModemUploadTimeCheckedChanged;
            this.datePickerConfigRepeaterStartTime.ValueChanged += this.eventHandlerConfigRepeaterStartTimeCheckedChanged;
        }
    }
}
