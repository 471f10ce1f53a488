using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velsavo.Applications.Configurator;
using Velsavo.DeviceStandIn;
using Velsavo.Dongle;
using Velsavo.Enapi;
using Velsavo.Mbus.Models;
using Velsavo.Serial;
using Xunit;
using B = Velsavo.Enapi.Models.EnapiBaseCommand;

namespace Velsavo.Tests
{
    /// <summary>
    /// The Configurator under Xvfb: its windows open with every resource, and each job's own
    /// handler works against the device stand-in (in-process transport), as its button would call it.
    /// </summary>
    public class ConfiguratorFormTests
    {
        /// <summary>
        /// The form's controls, handlers and properties are private instance members, as are the
        /// fields of Mono's message box and file dialog that AnswerDialogs reaches, so every lookup
        /// uses these flags.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>Texts of the messages the form showed (answered OK at once by a timer).</summary>
        private readonly List<string> dialogs = new List<string>();
        /// <summary>The file the open-file dialog picks.</summary>
        private string fileToOpen;
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so form, device, transport and
        /// dialogs start fresh each time; only uiWork is shared.
        /// </summary>
        private ConfiguratorForm form;
        private Device device;
        private StandInTransport transport;

        /// <summary>
        /// One UI thread for all: Mono's WindowsFormsSynchronizationContext marshals through a control
        /// made on the first thread that uses it, so every form must live on that thread.
        /// </summary>
        private static readonly BlockingCollection<Action> uiWork = StartUiThread();

        /// <summary>
        /// The thread runs the queued actions one at a time, in the order they were added. The
        /// WindowsFormsSynchronizationContext is set before any action runs, so a BackgroundWorker
        /// started on this thread posts its completion back to it. IsBackground lets the test
        /// process end while the thread still waits for work.
        /// </summary>
        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var action in work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            // Windows Forms needs a single-threaded apartment for its dialogs and controls.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>
        /// Blocks the test thread until the body has run on the UI thread. The dialog timer is
        /// created there, so its ticks run during the body's message pumping (Until) and inside the
        /// nested loop of a modal dialog. An exception from the body is caught there and thrown
        /// again on the test thread, so xUnit reports the failure for this test.
        /// </summary>
        private void OnUiThread(Action body)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                uiWork.Add(() =>
                {
                    var answerer = new System.Windows.Forms.Timer { Interval = 100 };
                    answerer.Tick += (s, e) => AnswerDialogs();
                    answerer.Start();
                    try
                    {
                        body();
                        // Stopped before the form goes, so no tick reaches into the next test's
                        // dialogs.
                        answerer.Dispose();
                        // Without its FormClosing handler, which ends the application (Application.Exit).
                        form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), form, "ConfiguratorForm_FormClosing");
                        // The form is disposed on the thread that made it, which frees the shared
                        // thread for the next test.
                        form.Dispose();
                    }
                    catch (Exception x) { failure = x; answerer.Dispose(); }
                    finally { done.Set(); }
                });
                // The 60 seconds bound one whole test. If it passes, the UI thread may still be in
                // the body, and the next queued test then waits behind it.
                Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "The UI thread is stuck");
            }
            // The original exception stays as the inner exception, with its stack trace.
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Runs on each timer tick. A message box's text is recorded and the box closed with OK.
        /// The open-file dialog gets fileToOpen and its Open button pressed, and is left to close
        /// itself. Any other modal form is closed with OK.
        /// </summary>
        private void AnswerDialogs()
        {
            // A snapshot, because closing a form changes Application.OpenForms while the loop
            // walks it.
            foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
            {
                // Mono's message box keeps its text in the private field msgbox_text, which
                // Finished later compares with the resource text.
                if (f.GetType().Name.Contains("MessageBox"))
                    dialogs.Add((string)f.GetType().GetField("msgbox_text", Private).GetValue(f));
                else if (fileToOpen != null)
                {
                    // Mono's file dialog: type the file name and press Open.
                    var dialog = Get<OpenFileDialog>("openFileDialog1");
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = fileToOpen;
                    // The dialog is passed as the sender, as its own button click would do.
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Private).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                    // Skips the OK below: the Open press closes the dialog with its own result.
                    continue;
                }
                // Setting DialogResult on a modal form ends its ShowDialog loop with that result.
                f.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>Pumps messages until the condition holds (at most 10 s).</summary>
        private static void Until(Func<bool> condition, string what)
        {
            // Each wait gets 10 seconds. The test body holds the UI thread, so DoEvents must run
            // worker completions, posted updates and the dialog timer, and the sleep keeps the
            // loop from spinning.
            var deadline = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, $"Timed out waiting for {what}");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// A renamed field makes GetField return null, and the call then throws a
        /// NullReferenceException rather than a clear assertion.
        /// </summary>
        private T Get<T>(string field) => (T)typeof(ConfiguratorForm).GetField(field, Private).GetValue(form);
        private object Prop(string name) => typeof(ConfiguratorForm).GetProperty(name, Private).GetValue(form);
        private BackgroundWorker Worker(string name) => Get<BackgroundWorker>(name);
        /// <summary>
        /// The form's mode as the name of its value, compared with names such as "Disconnected" or
        /// "RepeaterConnected".
        /// </summary>
        private string Mode => Prop("Mode").ToString();
        /// <summary>
        /// The generated resource class of the Configurator. Its string properties are internal
        /// static, hence NonPublic with Static in Text and in the resource test.
        /// </summary>
        private static readonly Type Strings = typeof(ConfiguratorForm).Assembly.GetType("Velsavo.Applications.Configurator.Resources.Configurator");
        private static string Text(string key) => (string)Strings.GetProperty(key, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        /// <summary>Calls the form's handler as its control does (Mono's PerformClick needs the tab to show).</summary>
        private void Click(string handler, object sender = null, EventArgs e = null) =>
            typeof(ConfiguratorForm).GetMethod(handler, Private).Invoke(form, new[] { sender ?? form, e ?? EventArgs.Empty });

        /// <summary>
        /// Connect runs on the thread pool while the UI thread waits on its result. It must succeed
        /// before the form is built around the connected communicator.
        /// </summary>
        private void Show(AbstractEnapiSerialCommunicator communicator)
        {
            Assert.True(Task.Run(() => communicator.Connect(new SerialConfiguration("/dev/ttyStandIn"))).Result);
            form = new ConfiguratorForm(communicator);
            form.Show();
        }

        /// <summary>The form on the wired link to a stand-in device, ready.</summary>
        private void OpenForm(DeviceKind kind, string id = "12345678")
        {
            device = new Device(kind, id);
            transport = new StandInTransport(device);
            // 2000 ms is how long the communicator waits for an answer.
            Show(new EnapiWiredCommunicator(transport) { TimeoutMillis = 2000 });
            // On a wired link the form first asks for the extended debug state (Busy meanwhile).
            Until(() => !Worker("bgwConfigExtendedDebugCheck").IsBusy && Mode == "Disconnected", "the form");
        }

        /// <summary>Connect to the repeater by id; the worker reads all its settings.</summary>
        private void ConnectRepeater()
        {
            Get<TextBox>("txtConfigRepeaterID").Text = device.Id;
            Click("btnConnectRepeater_Click");
            // Disconnected also ends the wait, so a failed connect fails at once on the assertions
            // below rather than after the 10-second timeout.
            Until(() => !Worker("bgwConfigRepeaterConnect").IsBusy && (Mode == "RepeaterConnected" || Mode == "Disconnected"), "the connect");
            // Checked before the mode, so an error message the connect showed is what the failure
            // reports.
            Assert.Empty(dialogs);
            Assert.Equal("RepeaterConnected", Mode);
        }

        /// <summary>The worker has finished and the form showed just its success message.</summary>
        private void Finished(string worker, string success)
        {
            // Needs at least one dialog, because the success message comes after the worker is
            // done. The equality then requires exactly that one message, in the current culture's
            // text, and clearing it leaves dialogs empty for the next step.
            Until(() => !Worker(worker).IsBusy && Mode != "Busy" && dialogs.Count > 0, worker);
            Assert.Equal(new[] { Text(success) }, dialogs);
            dialogs.Clear();
        }

        [Fact]
        public void WindowsOpenWithEveryResource()
        {
            OnUiThread(() =>
            {
                // Every string of the resource class must be non-empty; the count of at least 200
                // guards against finding the wrong class.
                var strings = Strings.GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(string)).ToArray();
                Assert.True(strings.Length >= 200);
                Assert.All(strings, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
                // Every control that the form resources lay out has a place and a size.
                foreach (var window in new[] { typeof(ConfiguratorForm), typeof(ConnectionForm) })
                {
                    // Resource keys that start with ">>" carry designer metadata (name, type,
                    // parent, z-order), and keys with "$" belong to the form itself, so both are
                    // left out.
                    var keys = new ResourceManager(window).GetResourceSet(CultureInfo.InvariantCulture, true, true).Cast<DictionaryEntry>()
                        .Select(d => (string)d.Key).Where(k => !k.StartsWith(">>") && !k.StartsWith("$")).ToList();
                    // The control name is the key up to its last dot: "btnConnect.Location" gives
                    // "btnConnect".
                    var controls = keys.Select(k => k.Substring(0, k.LastIndexOf('.'))).Distinct().ToList();
                    Assert.True(controls.Count > 40);
                    Assert.All(controls, c => Assert.True(keys.Contains(c + ".Location") && keys.Contains(c + ".Size"), c));
                }
                using (var connection = new ConnectionForm())
                {
                    connection.Show();
                    Application.DoEvents();
                    // The language combo shows the connection window in German, then in English again.
                    T Control<T>(string name) => (T)typeof(ConnectionForm).GetField(name, Private).GetValue(connection);
                    var language = Control<ComboBox>("comboLanguage");
                    var connect = Control<Button>("btnConnectTransport");
                    // The combo's own change handler must apply the new culture at once, since the
                    // button text is read right after it.
                    language.SelectedValue = "de";
                    Assert.Equal("Verbinden", connect.Text);
                    language.SelectedValue = "en";
                    Assert.Equal("Connect", connect.Text);
                }
                OpenForm(DeviceKind.Repeater);
                Assert.True(form.Visible);
                Assert.Empty(dialogs);
                // A time picker in the custom format shows the time of day; Import lies inside its page.
                var pickers = typeof(ConfiguratorForm).GetFields(Private).Where(f => f.FieldType == typeof(DateTimePicker))
                    .Select(f => (DateTimePicker)f.GetValue(form)).Where(p => p.Format == DateTimePickerFormat.Custom).ToList();
                // Exactly six pickers use the custom format, and each must show hours and minutes.
                Assert.Equal(6, pickers.Count);
                Assert.All(pickers, p => Assert.Equal("HH:mm", p.CustomFormat));
                var import = Get<Button>("btnConfigRepeaterManualMetersImport");
                // Bounds are in the parent's coordinates, so this holds only when the whole button
                // lies inside its page.
                Assert.True(import.Parent.ClientRectangle.Contains(import.Bounds));
            });
        }

        [Fact]
        public void ConnectReadsTheRepeaterIntoTheTabs()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.Bridge);
                // Values is keyed by the command's ToString, as Setting keys it. The 77 is set
                // before connecting, so the text box can only get it from the device's answer.
                device.Values[Device.Cmd(B.ENAPI_MIN_RSSI).ToString()] = new byte[] { 77 };
                ConnectRepeater();
                Assert.Equal("77", Get<TextBox>("txtConfigRepeaterMinRSSI").Text);
                // 31 is the version number the Device constructor gives a bridge.
                Assert.Contains("31", Get<Label>("lblConfigRepeaterVersion").Text);
            });
        }

        [Fact]
        public void BoxesHiddenForOneDeviceShowForTheNextThatHasThem()
        {
            OnUiThread(() =>
            {
                // Visible is true only while the box's tab pages show.
                Func<CheckBox, bool> shown = box =>
                {
                    // A control is Visible only while all its parents show, so each enclosing tab
                    // page is selected first. Visible then reflects the form's own choice for the
                    // box.
                    for (Control c = box; c != null; c = c.Parent)
                        if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
                    return box.Visible;
                };
                // A repeater has Append RSSI and no sound indications, a bridge the other way round.
                OpenForm(DeviceKind.Repeater);
                ConnectRepeater();
                var sound = Get<CheckBox>("checkConfigRepeaterSoundIndications");
                var rssi = Get<CheckBox>("checkConfigRepeaterAppendRssi");
                Assert.False(shown(sound));
                foreach (var kind in new[] { DeviceKind.Bridge, DeviceKind.Repeater })
                {
                    Click("btnDisconnectRepeater_Click");
                    Until(() => !Worker("bgwConfigRepeaterDisconnect").IsBusy && Mode == "Disconnected", "the disconnect");
                    device = transport.Side.Device = new Device(kind, device.Id);
                    ConnectRepeater();
                    Assert.True(shown(kind == DeviceKind.Bridge ? sound : rssi), kind.ToString());
                    Assert.False(shown(kind == DeviceKind.Bridge ? rssi : sound), kind.ToString());
                }
            });
        }

        [Fact]
        public void ApplyWritesAChangedSettingToTheRepeater()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.Bridge);
                ConnectRepeater();
                // The text "90" must reach the device as the single byte 90.
                Get<TextBox>("txtConfigRepeaterMinRSSI").Text = "90";
                Click("btnConfigRepeaterApplyChanges_Click");
                Finished("bgwConfigRepeaterApplyChanges", "ChangesAppliedSuccessfully");
                Assert.Equal(new byte[] { 90 }, device.Value(B.ENAPI_MIN_RSSI));
                Assert.Equal("RepeaterConnected", Mode);
            });
        }

        [Fact]
        public void ApplyWritesJustTheEditedManufacturerSlot()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.Bridge);
                ConnectRepeater();
                Func<Action, string> requests = edit =>
                {
                    var log = new StringWriter();
                    var console = Console.Out;
                    device.Verbose = true;
                    Console.SetOut(log);
                    try
                    {
                        edit();
                        Click("btnConfigRepeaterApplyChanges_Click");
                        Finished("bgwConfigRepeaterApplyChanges", "ChangesAppliedSuccessfully");
                    }
                    finally { Console.SetOut(console); }
                    return log.ToString();
                };
                var setSlot = $"{Device.Cmd(B.ENAPI_SET_MANUFACTURES_TO_ROUTE)} [";
                // An apply without edits must send neither a manufacturer slot nor the start time.
                var unedited = requests(() => { });
                Assert.DoesNotContain(setSlot, unedited);
                Assert.DoesNotContain($"{Device.Cmd(B.ENAPI_SET_START_TIME)} [", unedited);

                // Slot 3 edited to KAM. The set must go out once, with index 03 and then KAM as
                // M-Bus packs it: K=11, A=1, M=13 give 11·1024 + 1·32 + 13 = 11309 = 0x2C2D, least
                // significant byte first, so 2D 2C.
                var edited = requests(() => Get<TextBox[]>("TxtConfigRepeaterManufacturersToRouteManufacturerCodes")[3].Text = "KAM");
                Assert.Single(edited.Split('\n'), line => line.Contains(setSlot));
                Assert.Contains(setSlot + "03 2D 2C", edited);
            });
        }

        [Fact]
        public void SyncClockSetsTheRepeaterClock()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.Bridge);
                device.ClockOffset = TimeSpan.FromHours(-3);
                ConnectRepeater();
                Click("btnConfigRepeaterSyncClock_Click");
                Finished("bgwConfigRepeaterSyncClock", "ClockSyncedSuccessfully");
                Assert.InRange(device.ClockOffset.TotalSeconds, -5, 5);
            });
        }

        [Fact]
        public void DeviceTypeSuppressionTimerIsAdded()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.Bridge);
                ConnectRepeater();
                Get<ComboBox>("comboConfigRepeaterlSuppressionTimerAddDeviceType").SelectedValue = MbusDeviceType.ROOM_SENSOR;
                // The timer index is taken from the selected item's key, not from SelectedIndex,
                // so the check holds even where keys and positions differ.
                var timerIndex = Get<ComboBox>("comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex");
                timerIndex.SelectedIndex = 2;
                var index = ((KeyValuePair<byte, string>)timerIndex.SelectedItem).Key;
                Click("btnConfigRepeaterDeviceTypeSuppressionTimersAdd_Click");
                Finished("bgwConfigRepeaterDeviceTypeSuppressionTimersAdd", "AddedDeviceTypeSuppressionTimersSuccessfully");
                var timers = device.DeviceTypeSuppressionTimers;
                // Assert.Single requires exactly one used slot; it must hold the device type and
                // then the timer index.
                Assert.Equal(new[] { (byte)MbusDeviceType.ROOM_SENSOR, index }, timers.Slots[Assert.Single(timers.Used)]);
                Assert.Equal(1, ((DataTable)Prop("DeviceTypeSuppressionTimersDataTable")).Rows.Count);
            });
        }

        [Fact]
        public void DeleteSelectedRemovesJustTheTickedRows()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.Bridge);
                ConnectRepeater();
                var timers = device.DeviceTypeSuppressionTimers;
                timers.Slots[0] = new[] { (byte)MbusDeviceType.ROOM_SENSOR, (byte)1 };
                timers.Slots[3] = new[] { (byte)MbusDeviceType.SMOKE_DETECTOR, (byte)2 };
                var meters = device.ManualMeters;
                foreach (var (slot, man, id) in new[] { (0, "LAS", "11223344"), (1, "KAM", "55667788") })
                    meters.Slots[slot] = Velsavo.Mbus.MbusHelper.ManufacturerCodeToBytes(man).Concat(Velsavo.Mbus.MbusHelper.IdentificationNumberToBytes(id))
                        .Concat(new byte[] { 0xFF, 0xFF, 0 }).ToArray();
                // GetAll loads the seeded slots into the grids, so their rows exist before any row
                // is ticked.
                Click("btnConfigRepeaterDeviceTypeSuppressionTimersGetAll_Click");
                Finished("bgwConfigRepeaterDeviceTypeSuppressionTimersGetAll", "GetAllDeviceTypeSuppressionTimersSuccessful");
                Click("btnConfigRepeaterManualMetersGetAll_Click");
                Finished("bgwConfigRepeaterManualMetersGetAll", "GetAllManualMetersSuccessful");

                // The user ticks the second row of each table; the first stays as it was made.
                var timerGrid = Get<DataGridView>("dataGridConfigRepeaterDeviceTypeSuppressionTimers");
                // Row 1 of the timer grid is slot 3 here, so only slot 0 may stay in use after the
                // delete.
                timerGrid.Rows[1].Cells["Selected"].Value = true;
                Click("btnConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected_Click");
                Finished("bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected", "DeletedSelectedDeviceTypeSuppressionTimersSuccessfully");
                Assert.Equal(new[] { 0 }, timers.Used);

                var meterGrid = Get<DataGridView>("dataGridConfigRepeaterManualMeters");
                // Row 1 is the KAM meter in slot 1, so only slot 0 may stay, and the form's table
                // keeps one row.
                meterGrid.Rows[1].Cells["Selected"].Value = true;
                Click("btnConfigRepeaterManualMetersDeleteSelected_Click");
                Finished("bgwConfigRepeaterManualMetersDeleteSelected", "DeletedSelectedManualMetersSuccessfully");
                Assert.Equal(new[] { 0 }, meters.Used);
                Assert.Equal(1, ((DataTable)Prop("ManualMetersDataTable")).Rows.Count);
            });
        }

        [Fact]
        public void ManualMetersAreImportedFromCsv()
        {
            var csv = Path.GetTempFileName();
            // A header line and an empty line around the two meters. The expected result of
            // exactly two meters means the import must skip both.
            File.WriteAllText(csv, "ManufacturerCode;IdentificationNumber\nLAS;11223344\n\nKAM;55667788\n");
            try
            {
                OnUiThread(() =>
                {
                    OpenForm(DeviceKind.Bridge);
                    ConnectRepeater();
                    Get<TextBox>("txtConfigRepeaterManualMetersImportFilename").Text = csv;
                    Click("btnConfigRepeaterManualMetersImport_Click");
                    Finished("bgwConfigRepeaterManualMetersAdd", "AddedManualMetersSuccessfully");
                    var meters = device.ManualMeters;
                    // Offset 2 skips the two manufacturer bytes of a slot to read its id.
                    Assert.Equal(new[] { "11223344", "55667788" }, meters.Used.Select(i => Velsavo.Mbus.MbusHelper.BytesToIdentificationNumber(meters.Slots[i], 2)));
                    Assert.Equal(2, ((DataTable)Prop("ManualMetersDataTable")).Rows.Count);
                });
            }
            finally { File.Delete(csv); }
        }

        [Fact]
        public void PulseMeterIsReadAndAChangeApplied()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.PulseMeter, "87654321");
                Get<TextBox>("txtConfigPulseMeterID").Text = device.Id;
                Click("btnConnectPulseMeter_Click");
                Until(() => !Worker("bgwConfigPulseMeterConnect").IsBusy && Mode != "Busy", "the pulse meter connect");
                Assert.Empty(dialogs);
                Assert.Equal("PulseMeterConnected", Mode);
                var txInterval = Get<TextBox>("txtConfigPulseMeterTxInterval");
                Assert.Equal("900", txInterval.Text);

                txInterval.Text = "600";
                Click("btnConfigPulseMeterApplyChanges_Click");
                Finished("bgwConfigPulseMeterApplyChanges", "ChangesAppliedSuccessfully");
                // 600 is written as two bytes, most significant first: 600 = 0x0258.
                Assert.Equal(new byte[] { 0x02, 0x58 }, device.Value(B.ENAPI_TXINTERVAL_GET));
            });
        }

        [Fact]
        public void PulseMeterOverTheDongleSendsTheRestOfAnApplyWithItsNewKey()
        {
            OnUiThread(() =>
            {
                device = new Device(DeviceKind.PulseMeter, "87654321");
                Show(new EnapiDongleCommunicator(new StandInTransport(new SerialSide { Device = new Device(DeviceKind.Dongle), IsDongle = true, Remotes = { device } })));
                Until(() => Mode == "Disconnected", "the form");
                Get<TextBox>("txtConfigPulseMeterID").Text = device.Id;
                Click("btnConnectPulseMeter_Click");
                Until(() => !Worker("bgwConfigPulseMeterConnect").IsBusy && Mode != "Busy", "the pulse meter connect");
                Assert.Equal("PulseMeterConnected", Mode);
                // The meter's own telegrams give the fabrication id that an apply is sent to.
                Get<TextBox>("txtConfigPulseMeterFabricationId").Text = device.Id;

                // The pulse goes out after the key, so the meter takes it only under the new key.
                Get<TextBox>("txtConfigPulseMeterNewAesKey").Text = "01529110E9A61CC35789427C9336AFD3";
                // The meter starts without a key, so the key set goes out unencrypted. Every later
                // command of the same apply must then be encrypted with the new key, or the meter
                // refuses it.
                Get<TextBox>("txtConfigPulseMeterPulse").Text = "42";
                Click("btnConfigPulseMeterApplyChanges_Click");
                Finished("bgwConfigPulseMeterApplyChanges", "ChangesAppliedSuccessfully");
                Assert.NotNull(device.AesKey);
            });
        }

        [Fact]
        public void PulseCounterNodeTypeIsReadAndAChangeApplied()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.PulseCounter, "87654321");
                // Both values lie past the enumeration's aliases, where its members and the combo's items part.
                device.Values[Device.Cmd(B.ENAPI_NODE_TYPE).ToString()] = new[] { (byte)MbusDeviceType.U_REPEATER };
                // Unlike the repeater and pulse meter tabs, this connect sets no id first.
                Click("btnConfigPulseCounterConnect_Click");
                Until(() => !Worker("bgwConfigPulseCounterConnect").IsBusy && Mode != "Busy", "the pulse counter connect");
                Assert.Empty(dialogs);
                var nodeType = Get<ComboBox>("comboConfigPulseCounterNodeType");
                Assert.Equal("Unidirectional repeater", nodeType.Text);

                // The new value must reach the device as one byte and the combo must show its
                // name.
                nodeType.SelectedValue = MbusDeviceType.RADIO_CONVERTER_METER;
                Click("btnConfigPulseCounterApplyChanges_Click");
                Finished("bgwConfigPulseCounterApplyChanges", "ChangesAppliedSuccessfully");
                Assert.Equal(new[] { (byte)MbusDeviceType.RADIO_CONVERTER_METER }, device.Value(B.ENAPI_NODE_TYPE));
                Assert.Equal("Radio converter (meter side)", nodeType.Text);
            });
        }

        [Fact]
        public void ModbusMasterTabRefusesAnotherDeviceOfTheMastersVersion()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.PulseCounter);
                // 20 is the version number the Device constructor gives a Modbus master. A pulse
                // counter carrying it must still be refused: the form shows a message and stays
                // Disconnected.
                device.VersionNumber = 20;
                Get<TextBox>("txtConfigModbusMasterId").Text = device.Id;
                Click("btnConfigModbusMasterConnect_Click");
                Until(() => !Worker("bgwConfigModbusMasterConnect").IsBusy && Mode != "Busy" && dialogs.Count > 0, "the Modbus master connect");
                Assert.Equal("Disconnected", Mode);
            });
        }

        [Fact]
        public void CustomQueryShowsTheDevicesAnswer()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.Repeater);
                device.Values[Device.Cmd(B.ENAPI_MIN_RSSI).ToString()] = new byte[] { 0x4D };
                Get<TextBox>("txtCustomControlDeviceId").Text = device.Id;
                // Text that is not hex shows why beside the box.
                Get<TextBox>("txtCustomControlRequestCommand").Text = "4G";
                // "4G" is not hex, and the label beside the box must say so at once.
                Assert.StartsWith("Invalid argument", Get<Label>("lblCustomControlRequestIdentifiedCommand").Text);
                // The MIN_RSSI command byte as two hex digits, the form the box expects.
                Get<TextBox>("txtCustomControlRequestCommand").Text = ((byte)B.ENAPI_MIN_RSSI).ToString("X2");
                Click("btnCustomControlSendRequest_Click");
                var payload = Get<TextBox>("txtCustomControlResultReceivedPayload");
                // Either the payload box or a dialog ends the wait, so an error shows up in the
                // assertion below.
                Until(() => payload.Text != "" || dialogs.Count > 0, "the answer");
                Assert.Empty(dialogs);
                // The stored 0x4D comes back as the hex text "4D".
                Assert.Equal("4D", payload.Text);
                Assert.Contains(((byte)B.ENAPI_MIN_RSSI).ToString("X2"), Get<TextBox>("txtCustomControlResultReceivedCommand").Text);
            });
        }

        [Fact]
        public void SnifferDecodesATelegramWithTheKeyFromTheKeyTable()
        {
            var meter = Radio.Meters.Single(m => m.Key != null);
            fileToOpen = Path.GetTempFileName();
            // One "id;key" line. BitConverter gives "01-02-...", so the dashes come out to leave
            // the plain 32 hex digits.
            File.WriteAllText(fileToOpen, $"{meter.Id};{BitConverter.ToString(meter.Key).Replace("-", "")}\n");
            try
            {
                OnUiThread(() =>
                {
                    // A dongle with no remotes, whose telegrams the test injects through the
                    // transport.
                    var transport = new StandInTransport(new SerialSide { Device = new Device(DeviceKind.Dongle), IsDongle = true });
                    Show(new EnapiDongleCommunicator(transport));
                    Click("btnLoadAndAddEncryptionKeys_Click");
                    Until(() => ((DataTable)Prop("EncryptionKeysDataTable")).Rows.Count == 1, "the key table");
                    Click("btnSnifferStartStop_Click");
                    // Telegram 0 makes the meter appear in the meter list before it can be ticked.
                    transport.Send(SerialSide.DonglePacket(Radio.Telegram(meter, 0), -70));
                    var meters = Get<DataGridView>("dataGridMeters");
                    Until(() => meters.Rows.Count == 1, "the meter list");

                    // The user ticks the meter and turns the meter filter on: its telegrams are decoded.
                    meters.Rows[0].Cells["Filtered"].Value = true;
                    // The click handler is called with the grid and the cell, as the grid itself
                    // would raise it, since setting the cell value alone doesn't run it.
                    Click("dataGridMeters_CellContentClick", meters, new DataGridViewCellEventArgs(meters.Columns["Filtered"].Index, 0));
                    Get<CheckBox>("chkBoxFilterMeterData").Checked = true;
                    // Telegram 1 comes after the filter is on, so the form must decrypt it with
                    // the key from the table.
                    transport.Send(SerialSide.DonglePacket(Radio.Telegram(meter, 1), -70));
                    var log = (DataTable)Prop("AllReceivedDataPacketsDataTable");
                    // Both telegrams must be logged; the second is checked.
                    Until(() => log.Rows.Count == 2, "the log");
                    // The stand-in's second reading of this meter: 19.81 °C (1981 = 07BD), humidity 520.
                    Assert.Equal(new object[] { "07BD", "0208" }, new[] { log.Rows[1]["DR1"], log.Rows[1]["DR2"] });
                    var decoded = ((IList)Prop("ReceivedDataPackets"))[1];
                    // The decoded packet must carry exactly the key loaded from the file.
                    Assert.Equal(meter.Key, decoded.GetType().GetProperty("KeyBytes").GetValue(decoded));
                    Assert.Empty(dialogs);
                });
            }
            finally { File.Delete(fileToOpen); }
        }
    }
}
