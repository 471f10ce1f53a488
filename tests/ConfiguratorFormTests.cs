using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Velsavo.Applications.Configurator;
using Velsavo.DeviceStandIn;
using Velsavo.Enapi;
using Velsavo.Serial;
using Xunit;
using B = Velsavo.Enapi.Models.EnapiBaseCommand;

namespace Velsavo.Tests
{
    /// <summary>
    /// The Configurator's windows (issue 12), under Xvfb: they open with every resource, and each job's
    /// own handler works against the device stand-in (wired communicator, in-process transport).
    /// </summary>
    public class ConfiguratorFormTests
    {
        /// <summary>Texts of the dialogs the form showed (closed at once by the test's timer).</summary>
        private readonly List<string> dialogs = new List<string>();
        private ConfiguratorForm form;
        private Device device;

        /// <summary>Runs the body on its own STA thread with a WinForms context and a dialog closer.</summary>
        private void OnUiThread(Action body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        closer.Tick += (s, e) => CloseDialogs();
                        closer.Start();
                        try { body(); }
                        finally { closer.Stop(); form?.Dispose(); }
                    }
                }
                catch (Exception x) { failure = x; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        private void CloseDialogs()
        {
            foreach (var f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is ConfiguratorForm || f is ConnectionForm || !f.Modal) continue;
                var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
                dialogs.Add($"{f.Text}: {text}");
                f.Close();
            }
        }

        /// <summary>Pumps messages until the condition holds (at most 10 s).</summary>
        private static void Until(Func<bool> condition, string what)
        {
            var deadline = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, $"Timed out waiting for: {what}");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private T Get<T>(string name) => (T)typeof(ConfiguratorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        private object Prop(string name) => typeof(ConfiguratorForm).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>Calls a handler of the form as its button would (with its tab page selected, as under Mono).</summary>
        private void Click(string handler, TabPage page = null)
        {
            if (page != null) Get<TabControl>("tabControl").SelectedTab = page;
            typeof(ConfiguratorForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        private string Mode => Prop("Mode").ToString();

        /// <summary>The form on a wired communicator that talks to a stand-in device, shown.</summary>
        private void OpenForm(DeviceKind kind, string id = "12345678")
        {
            device = new Device(kind, id);
            var communicator = new EnapiWiredCommunicator(new StandInTransport(device)) { TimeoutMillis = 2000 };
            Assert.True(communicator.Connect(new SerialConfiguration("/dev/ttyStandIn")).Result);
            form = new ConfiguratorForm(communicator);
            form.Show();
            Application.DoEvents();
        }

        /// <summary>Job 2: connect to the repeater by id; the worker reads it and the tabs show its settings.</summary>
        private void ConnectRepeater()
        {
            Get<TextBox>("txtConfigRepeaterID").Text = device.Id;
            Click("btnConnectRepeater_Click", Get<TabPage>("tabConfigRepeater"));
            Until(() => Mode != "RepeaterConnecting", "the repeater connect");
            Assert.Empty(dialogs);
            Assert.Equal("RepeaterConnected", Mode);
        }

        [Fact]
        public void WindowsOpenWithEveryResource()
        {
            OnUiThread(() =>
            {
                var strings = typeof(ConfiguratorForm).Assembly.GetType("Velsavo.Applications.Configurator.Resources.Configurator")
                    .GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .Where(p => p.PropertyType == typeof(string)).ToArray();
                Assert.True(strings.Length >= 200);
                Assert.All(strings, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));

                using (var connection = new ConnectionForm())
                {
                    connection.Show();
                    Application.DoEvents();
                    Assert.True(connection.Visible);
                }
                OpenForm(DeviceKind.Repeater);
                Assert.True(form.Visible);
                Assert.Equal("Disconnected", Mode);
                Assert.Empty(dialogs);
            });
        }

        [Fact]
        public void ConnectReadsTheRepeaterIntoTheTabs()
        {
            OnUiThread(() =>
            {
                OpenForm(DeviceKind.Bridge);
                device.Values[Device.Cmd(B.ENAPI_MIN_RSSI).ToString()] = new byte[] { 77 };
                ConnectRepeater();
                Assert.Equal("77", Get<TextBox>("txtConfigRepeaterMinRSSI").Text);
                Assert.Contains("31", Get<Label>("lblConfigRepeaterVersion").Text);
            });
        }
    }
}
