/*
 * Drives the connection window: the user picks a UART link (dongle or wired) or an MQTT broker,
 * and the form builds a connection configuration from its controls and connects on a background
 * worker. Each worker's DoWork runs an async Connect and blocks on it. On success it merges the
 * used settings into the persisted last-connection file. Its RunWorkerCompleted handler then
 * either shows an error and re-enables the inputs, or hides this form and opens a ConfiguratorForm
 * with the connected communicator. The constructor fills the combo boxes, lists the serial ports
 * and restores the last saved settings. The remaining handlers keep the MQTT topics, port, PFX
 * fields and UI language consistent with the user's choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using log4net;

using Velsavo.Serial.NetFramwork;
using Velsavo.Serial;
using Velsavo.Enapi.Models;
using Velsavo.Enapi;
using Velsavo.Dongle;
using Velsavo.Mqtt;
using Velsavo.Helpers;
using System.Diagnostics;
using System.Threading;
using System.Globalization;


namespace Velsavo.Applications.Configurator
{
    public partial class ConnectionForm : Form
    {
        /// <summary>
        /// Logger named by the class's short name; every connection step and failure below is
        /// logged through it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConnectionForm).Name);

        /// <summary>
        /// File name handed to PersistentSettingsManager for both loading and saving the
        /// last-connection settings, so reads and writes always target the same store.
        /// </summary>
        private const string LastConnectionConfigurationFile = "lastconnectionconf.json";

        /// <summary>
        /// Opened with the system's default handler when a connected dongle reports a version in
        /// the upgrade range and the user confirms.
        /// </summary>
        private const string DongleUpgradeUrl = "https://www.dongle-vendor.example/upgrade-usb-dongle/";

        /// <summary>
        /// Holds the mode most recently applied by SetUxMode; the constructor starts it at
        /// Interactive.
        /// </summary>
        private VelsavoConnectionUxMode Mode { get; set; }

        /// <summary>
        /// Setup order matters: combos get their data sources first, then the port list is built,
        /// then the saved settings are restored into those populated controls, and the
        /// TLS-dependent controls are enabled last from whatever TLS value ended up selected.
        /// </summary>
        public ConnectionForm()
        {
            Logger.Info(message: "Creating connection form");
            InitializeComponent();


            // Populate combo boxes if we need to
            if (this.comboUartType.DataSource == null)
            {
                // Each enum combo binds Description for display and Value for SelectedValue; later
                // code reads SelectedValue back with Enum.Parse on its string form.
                this.comboUartType.DisplayMember = "Description";
                this.comboUartType.ValueMember = "Value";
                this.comboUartType.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(VelsavoConnectionUartType));
            }

            if (this.comboMqttTls.DataSource == null)
            {
                this.comboMqttTls.DisplayMember = "Description";
                this.comboMqttTls.ValueMember = "Value";
                this.comboMqttTls.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(MqttConfigurationTls));
            }

            if (this.comboMqttQoS.DataSource == null)
            {
                this.comboMqttQoS.DisplayMember = "Description";
                this.comboMqttQoS.ValueMember = "Value";
                this.comboMqttQoS.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(MqttConfigurationQoS));
            }

            // Last, because Mono raises SelectedIndexChanged when DataSource is set, and the
            // language handler reads comboMqttTls.
            if (this.comboLanguage.DataSource == null)
            {
                // Keys are culture names passed to CultureInfo in
                // comboLanguage_SelectedIndexChanged; values are the names shown to the user.
                Dictionary<string, string> cultures = new Dictionary<string, string>();
                cultures.Add("en", "English");
                cultures.Add("de", "Deutsch");
                // Binding a Dictionary through BindingSource makes each item a
                // KeyValuePair<string, string>, which is the type the language handler checks for.
                this.comboLanguage.DataSource = new BindingSource(cultures, null);
                this.comboLanguage.DisplayMember = "Value";
                this.comboLanguage.ValueMember = "Key";
            }


            // The three workers are set up the same way; none can be cancelled, so a connect
            // attempt runs until its Connect call returns or throws.
            this.bgwConnectWired.WorkerSupportsCancellation = false;
            this.bgwConnectWired.WorkerReportsProgress = true;
            this.bgwConnectWired.DoWork += new DoWorkEventHandler(this.BgwConnectWired_DoWork);
            this.bgwConnectWired.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BgwConnectWired_RunWorkerCompleted);

            this.bgwConnectDongle.WorkerSupportsCancellation = false;
            this.bgwConnectDongle.WorkerReportsProgress = true;
            this.bgwConnectDongle.DoWork += new DoWorkEventHandler(this.BgwConnectDongle_DoWork);
            this.bgwConnectDongle.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BgwConnectDongle_RunWorkerCompleted);

            this.bgwConnectMqtt.WorkerSupportsCancellation = false;
            this.bgwConnectMqtt.WorkerReportsProgress = true;
            this.bgwConnectMqtt.DoWork += new DoWorkEventHandler(this.BgwConnectMqtt_DoWork);
            this.bgwConnectMqtt.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BgwConnectMqtt_RunWorkerCompleted);



            // Interactive matches the initial designer state, in which all inputs are enabled.
            this.Mode = VelsavoConnectionUxMode.Interactive;

            // Blocking on this task makes the port list complete before the saved port name is
            // looked up below with Items.Contains.
            Task.Run(async () =>
            {
                string[] ports = await new SerialTransport().GetAllPortNames();
                // The auto-detect entry goes first, so index 0 selects it by default and it stays
                // selected when a saved port is no longer listed.
                this.comboUartPorts.Items.Add(SerialConfiguration.AUTO_DETECT);
                foreach (string port in ports)
                {
                    this.comboUartPorts.Items.Add(port);
                }
                this.comboUartPorts.SelectedIndex = 0;

            }).Wait();

            // Returns null when the file cannot be loaded, in which case the controls keep their
            // defaults.
            LastConnectionConfiguration lastConnectionConfiguration = this.ExtractPersistentLastConnectionConfiguration();
            if (lastConnectionConfiguration != null)
            {
                if (lastConnectionConfiguration.LastUsedMqttConfiguration != null)
                {
                    this.comboMqttTls.SelectedIndexChanged -= this.comboMqttTls_SelectedIndexChanged;   // Hack to overcome broken onchange event on comboboxes -- remove handler. Forces manually setting of textbox later
                    this.txtMqttHost.Text = lastConnectionConfiguration.LastUsedMqttConfiguration.Host;
                    this.txtMqttPort.Text = $"{lastConnectionConfiguration.LastUsedMqttConfiguration.Port}";
                    this.comboMqttTls.SelectedValue = lastConnectionConfiguration.LastUsedMqttConfiguration.Tls;
                    this.comboMqttQoS.SelectedValue = lastConnectionConfiguration.LastUsedMqttConfiguration.QoS;
                    this.txtMqttIdentificationNumber.Text = lastConnectionConfiguration.LastUsedMqttConfiguration.IdentificationNumber;
                    this.txtMqttUsername.Text = lastConnectionConfiguration.LastUsedMqttConfiguration.Username;
                    this.txtMqttPassword.Text = lastConnectionConfiguration.LastUsedMqttConfiguration.Password;
                    // The PFX file and password are restored here, but they stay disabled or
                    // enabled according to the TLS check at the end of the constructor.
                    this.txtMqttTlsPfxCertificateFilename.Text = lastConnectionConfiguration.LastUsedMqttConfiguration.CertificatePfxFile;
                    this.txtMqttTlsPfxCertificatePassword.Text = lastConnectionConfiguration.LastUsedMqttConfiguration.CertificatePfxPassword;
                    this.comboMqttTls.SelectedIndexChanged += this.comboMqttTls_SelectedIndexChanged;   // Hack to overcome broken onchange event on comboboxes -- restore handler. Forces manually setting of textbox later
                }

                // Dongle and wired entries are applied in that order, so when both are saved, the
                // wired type and port win.
                if (lastConnectionConfiguration.LastUsedDongleSerialConfiguration != null)
                {
                    this.comboUartType.SelectedItem = VelsavoConnectionUartType.Dongle;
                    // comboUartPorts is filled through Items, not a DataSource, so the port is
                    // selected as an item; a port that is gone leaves Auto selected.
                    if (this.comboUartPorts.Items.Contains(lastConnectionConfiguration.LastUsedDongleSerialConfiguration.PortName)) this.comboUartPorts.SelectedItem = lastConnectionConfiguration.LastUsedDongleSerialConfiguration.PortName;
                }

                if (lastConnectionConfiguration.LastUsedWiredSerialConfiguration != null)
                {
                    this.comboUartType.SelectedItem = VelsavoConnectionUartType.Wired;
                    if (this.comboUartPorts.Items.Contains(lastConnectionConfiguration.LastUsedWiredSerialConfiguration.PortName)) this.comboUartPorts.SelectedItem = lastConnectionConfiguration.LastUsedWiredSerialConfiguration.PortName;
                }

                // Restores the user's last choice; the designer default is checked.
                this.checkConnectSaveCredentials.Checked = lastConnectionConfiguration.SaveCredentials;
            }

            // The PFX controls' enabled state is derived here once for the restored or default TLS
            // value, because the TLS change handler was detached while the values were restored.
            MqttConfigurationTls selectedTls = (MqttConfigurationTls)Enum.Parse(typeof(MqttConfigurationTls), this.comboMqttTls.SelectedValue?.ToString() ?? "");
            bool tlsEnabled = selectedTls != MqttConfigurationTls.None;
            this.txtMqttTlsPfxCertificatePassword.Enabled = tlsEnabled;
            this.txtMqttTlsPfxCertificateFilename.Enabled = tlsEnabled;
            this.btnMqttTlsPfxCertificateBrowse.Enabled = tlsEnabled;
        }

        /// <summary>
        /// Never returns null: a missing or unreadable file yields a fresh
        /// LastConnectionConfiguration, so callers can set one transport's entry and save without
        /// losing the others'.
        /// </summary>
        internal LastConnectionConfiguration GetLastConnectionConfigurationOrDefaults()
        {
            LastConnectionConfiguration configuration = this.ExtractPersistentLastConnectionConfiguration();
            if (configuration == null)
            {
                configuration = new LastConnectionConfiguration();
            }
            return configuration;
        }

        /// <summary>
        /// Any exception while loading is logged as a warning and turned into a null result, so a
        /// corrupt or absent file never stops the form from opening.
        /// </summary>
        internal LastConnectionConfiguration ExtractPersistentLastConnectionConfiguration()
        {
            LastConnectionConfiguration configuration = null;
            try
            {
                PersistentSettingsManager<LastConnectionConfiguration> settingsManager = new PersistentSettingsManager<LastConnectionConfiguration>(LastConnectionConfigurationFile);
                configuration = settingsManager.LoadSettings();
            }
            catch (Exception ex)
            {
                Logger.Warn("Failed extracting connection conf from file", ex);
            }
            return configuration;
        }

        /// <summary>
        /// A null configuration is ignored, and save failures are only logged, so a successful
        /// connection proceeds even when the settings cannot be written.
        /// </summary>
        internal void StorePersistentConnectionConfiguration(LastConnectionConfiguration configuration)
        {
            if (configuration != null)
            {
                try
                {
                    PersistentSettingsManager<LastConnectionConfiguration> settingsManager = new PersistentSettingsManager<LastConnectionConfiguration>(LastConnectionConfigurationFile);
                    settingsManager.SaveSettings(configuration);
                }
                catch (Exception ex)
                {
                    Logger.Warn("Failed storing connection conf to file", ex);
                }
            }
        }

        /// <summary>
        /// Dispatches on the selected tab. For UART it disables the inputs first and starts the
        /// matching worker. For MQTT it validates and confirms before disabling anything. Any path
        /// that does not start a worker leaves or puts the form back in Interactive mode.
        /// </summary>
        private void btnConnectTransport_Click(object sender, EventArgs e)
        {
            if (this.tabControlTransports.SelectedTab == this.tabUart)
            {
                this.SetUxMode(VelsavoConnectionUxMode.Busy);
                // The auto-detect entry is passed as the port name like any other item.
                string portName = this.comboUartPorts.SelectedItem as string;
                VelsavoConnectionUartType uartType = (VelsavoConnectionUartType)Enum.Parse(typeof(VelsavoConnectionUartType), this.comboUartType.SelectedValue?.ToString() ?? "");
                switch (uartType)
                {
                    case VelsavoConnectionUartType.Dongle:
                        // Dongle and wired links use the same fixed line settings of 115200 baud,
                        // no parity and one stop bit; only the worker, and so the communicator
                        // type, differs.
                        this.bgwConnectDongle.RunWorkerAsync(new SerialConfiguration(portName, 115200, SerialConfiguration.SerialParity.None, SerialConfiguration.SerialStopBits.One));
                        return;
                    case VelsavoConnectionUartType.Wired:
                        this.bgwConnectWired.RunWorkerAsync(new SerialConfiguration(portName, 115200, SerialConfiguration.SerialParity.None, SerialConfiguration.SerialStopBits.One));
                        return;
                    // Reached when the parsed UART type is neither Dongle nor Wired; the inputs
                    // are re-enabled because Busy was already set above.
                    default:
                        this.showErrorDialog(Resources.Configurator.UnknownUartType);
                        this.SetUxMode(VelsavoConnectionUxMode.Interactive);
                        return;
                }
            }
            else if (this.tabControlTransports.SelectedTab == this.tabMqtt)
            {
                MqttConfigurationTls tls = (MqttConfigurationTls)Enum.Parse(typeof(MqttConfigurationTls), this.comboMqttTls.SelectedValue?.ToString() ?? "");
                MqttConfigurationQoS qos = (MqttConfigurationQoS)Enum.Parse(typeof(MqttConfigurationQoS), this.comboMqttQoS.SelectedValue?.ToString() ?? "");
                // The insecure-connection prompt is shown only when TLS is None; choosing Cancel
                // there returns without changing anything.
                if (tls != MqttConfigurationTls.None || this.showConfirmDialog(Resources.Configurator.InsecureConnection, Resources.Configurator.ConfirmInsecureTlsConnection))
                {
                    int port;
                    try
                    {
                        // The port text must be a whole number within the range of an int; for
                        // example "abc" raises FormatException and "99999999999" raises
                        // OverflowException. Both show an error and return before Busy is set.
                        port = Convert.ToInt32(this.txtMqttPort.Text);
                    }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                    {
                        this.showErrorDialog(Resources.Configurator.Error, ex);
                        return;
                    }
                    this.SetUxMode(VelsavoConnectionUxMode.Busy);
                    // Topics are taken from the text boxes as they stand, whether they were
                    // generated from the identification number or typed in custom.
                    this.bgwConnectMqtt.RunWorkerAsync(new MqttConfiguration()
                    {
                        Host = this.txtMqttHost.Text,
                        Port = port,
                        Tls = tls,
                        QoS = qos,
                        IdentificationNumber = this.txtMqttIdentificationNumber.Text,
                        Username = this.txtMqttUsername.Text,
                        Password = this.txtMqttPassword.Text,
                        DataTopic = this.txtMqttTopicData.Text,
                        IndicationTopic = this.txtMqttTopicIndication.Text,
                        ConfigTopic = this.txtMqttTopicConfig.Text,
                        ResponseTopic = this.txtMqttTopicResponse.Text,
                        CertificatePfxFile = this.txtMqttTlsPfxCertificateFilename.Text,
                        CertificatePfxPassword = this.txtMqttTlsPfxCertificatePassword.Text
                    });
                }
            }
            else
            {
                this.showErrorDialog(Resources.Configurator.UnknownTransportType);
                this.SetUxMode(VelsavoConnectionUxMode.Interactive);
            }
        }

        /// <summary>
        /// The async connect runs inside Task.Run and is waited on, so the worker thread stays busy
        /// until it finishes. An exception thrown in the task reaches the worker wrapped in an
        /// AggregateException and becomes e.Error in the completed handler.
        /// </summary>
        private void BgwConnectWired_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                Logger.Info("Starting async wired UART connect");
                EnapiWiredCommunicator communicator = null;
                SerialConfiguration configuration = e.Argument as SerialConfiguration;
                if (configuration != null)
                {
                    Logger.Info("Attempting port: " + configuration?.ToString());
                    try
                    {
                        // Any exception from building or connecting the communicator is swallowed,
                        // so every wired failure, thrown or a false result, ends in the same
                        // FailedFindingWiredDevice error below.
                        EnapiWiredCommunicator potentialCommunicator = new EnapiWiredCommunicator(new SerialTransport());
                        if (await potentialCommunicator.Connect(configuration))
                        {
                            communicator = potentialCommunicator;
                            // The file is reloaded here, so the saved dongle and MQTT entries are
                            // kept and only the wired entry and the save-credentials flag are
                            // replaced.
                            LastConnectionConfiguration lastConnectionConfiguration = this.GetLastConnectionConfigurationOrDefaults();
                            lastConnectionConfiguration.LastUsedWiredSerialConfiguration = configuration;
                            lastConnectionConfiguration.SaveCredentials = this.checkConnectSaveCredentials.Checked;
                            this.StorePersistentConnectionConfiguration(lastConnectionConfiguration);
                        }
                    }
                    catch
                    {
                        // A failed attempt is reported below
                    }
                }

                if (communicator == null)
                {
                    Logger.Error("Failed connecting to wired device to work with...");
                    throw new Exception(Resources.Configurator.FailedFindingWiredDevice);
                }

                // Only set when a connection succeeded; the completed handler casts it back to
                // EnapiWiredCommunicator.
                e.Result = communicator;
            }).Wait();
        }

        /// <summary>
        /// Runs after DoWork finishes. On failure it shows the unwrapped error text and re-enables
        /// the inputs. On success the form is hidden rather than closed and the configurator takes
        /// over the communicator.
        /// </summary>
        private void BgwConnectWired_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Error("Failed wired UART connect", e.Error);
                this.showErrorDialog(Resources.Configurator.ConnectWiredError, e.Error);
                this.SetUxMode(VelsavoConnectionUxMode.Interactive);
                return;
            }

            EnapiWiredCommunicator communicator = e.Result as EnapiWiredCommunicator;
            this.Hide();
            ConfiguratorForm configuratorForm = new ConfiguratorForm(communicator);
            configuratorForm.Show();
        }

        /// <summary>
        /// Same shape as the wired worker, but it builds an EnapiDongleCommunicator and stores the
        /// settings as the last dongle configuration.
        /// </summary>
        private void BgwConnectDongle_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                Logger.Info("Starting async connect & detect dongle process");
                EnapiDongleCommunicator communicator = null;
                SerialConfiguration configuration = e.Argument as SerialConfiguration;
                if (configuration != null)
                {
                    Logger.Info("Attempting port: " + configuration?.ToString());
                    try
                    {
                        EnapiDongleCommunicator potentialCommunicator = new EnapiDongleCommunicator(new SerialTransport());
                        if (await potentialCommunicator.Connect(configuration))
                        {
                            communicator = potentialCommunicator;
                            // Reloading first keeps the stored wired and MQTT entries untouched.
                            LastConnectionConfiguration lastConnectionConfiguration = this.GetLastConnectionConfigurationOrDefaults();
                            lastConnectionConfiguration.LastUsedDongleSerialConfiguration = configuration;
                            lastConnectionConfiguration.SaveCredentials = this.checkConnectSaveCredentials.Checked;
                            this.StorePersistentConnectionConfiguration(lastConnectionConfiguration);
                        }
                    }
                    catch
                    {
                        // A failed attempt is reported below
                    }
                }

                if (communicator == null)
                {
                    Logger.Error("Failed connecting to dongle to work with...");
                    // Every dongle failure, thrown or a false Connect result, is reported with
                    // this one message.
                    throw new Exception(Resources.Configurator.FailedFindingDongleOnPorts);
                }

                e.Result = communicator;
            }).Wait();
        }

        /// <summary>
        /// Besides the shared error path, this checks the connected dongle's version before opening
        /// the configurator.
        /// </summary>
        private void BgwConnectDongle_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Error("Failed connecting to USB dongle", e.Error);
                this.showErrorDialog(Resources.Configurator.ConnectDongleError, e.Error);
                this.SetUxMode(VelsavoConnectionUxMode.Interactive);
                return;
            }

            EnapiDongleCommunicator communicator = e.Result as EnapiDongleCommunicator;
            bool openConfigurator = true;
            EnapiVersion version = communicator.Version;
            // The lifted comparisons are false when version is null, so only a reported version
            // strictly between 8 and 11 prompts; for example 10 prompts, while 11 or 8 goes
            // straight to the configurator.
            if (version?.Version < 11 && version?.Version > 8)
            {
                string message = string.Format(Resources.Configurator.DongleUpgradeMessage, version.ToString(), Environment.NewLine);
                if (this.showConfirmDialog(Resources.Configurator.DongleUpgradeNeeded, message))
                {
                    // When the user accepts the upgrade, the configurator is not opened and
                    // SetUxMode is not called, so this form stays shown with its inputs disabled.
                    openConfigurator = false;
                    Process.Start(new ProcessStartInfo(DongleUpgradeUrl));
                }
            }

            if (openConfigurator)
            {
                this.Hide();
                ConfiguratorForm configuratorForm = new ConfiguratorForm(communicator);
                configuratorForm.Show();
            }
        }

        /// <summary>
        /// Unlike the serial workers, there is no try/catch around Connect here. An exception from
        /// it surfaces with its own message, while a false result produces the ConnectMqttError
        /// message below.
        /// </summary>
        private void BgwConnectMqtt_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                Logger.Info("Starting async connect to MQTT");
                EnapiMqttCommunicator communicator = null;
                MqttConfiguration configuration = e.Argument as MqttConfiguration;
                if (configuration != null)
                {
                    Logger.Info("Attempting config: " + configuration?.ToString());
                    EnapiMqttCommunicator potentialCommunicator = new EnapiMqttCommunicator();
                    if (await potentialCommunicator.Connect(configuration))
                    {
                        communicator = potentialCommunicator;
                        // Reloading first keeps the stored serial entries; the MQTT entry is
                        // replaced as a whole.
                        LastConnectionConfiguration lastConnectionConfiguration = this.GetLastConnectionConfigurationOrDefaults();
                        lastConnectionConfiguration.SaveCredentials = this.checkConnectSaveCredentials.Checked;
                        // With SaveCredentials off, the username, password and PFX password are
                        // nulled on the same object that was just used to connect, before it is
                        // persisted.
                        if (!lastConnectionConfiguration.SaveCredentials)
                        {
                            configuration.Username = null;
                            configuration.Password = null;
                            configuration.CertificatePfxPassword = null;
                        }
                        lastConnectionConfiguration.LastUsedMqttConfiguration = configuration;
                        this.StorePersistentConnectionConfiguration(lastConnectionConfiguration);
                    }
                }

                if (communicator == null)
                {
                    Logger.Error("Failed connecting to MQTT");
                    throw new Exception(Resources.Configurator.ConnectMqttError);
                }

                e.Result = communicator;
            }).Wait();
        }

        /// <summary>
        /// Mirrors the wired completion: the error path shows the flattened message and re-enables
        /// input, and the success path hides this form and opens the configurator.
        /// </summary>
        private void BgwConnectMqtt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Error("Failed connecting MQTT", e.Error);
                this.showErrorDialog(Resources.Configurator.ConnectMqttError, e.Error);
                this.SetUxMode(VelsavoConnectionUxMode.Interactive);
                return;
            }

            EnapiMqttCommunicator communicator = e.Result as EnapiMqttCommunicator;
            this.Hide();
            ConfiguratorForm configuratorForm = new ConfiguratorForm(communicator);
            configuratorForm.Show();
        }

        /// <summary>
        /// Busy disables the connect button, the tab control and every combo, text box, check box,
        /// date picker and button directly on the two tab pages. Interactive re-enables all of
        /// them, including the topic and PFX fields, whatever the custom-topics or TLS choice had
        /// set. The language combo and save-credentials check box sit on the form itself and are
        /// never touched.
        /// </summary>
        private void SetUxMode(VelsavoConnectionUxMode mode)
        {
            Logger.Debug("Setting Ux-mode; " + mode.ToString());
            this.Mode = mode;
            bool enabled = false;
            switch (mode)
            {
                case VelsavoConnectionUxMode.Interactive:
                    this.btnConnectTransport.Enabled = true;
                    this.tabControlTransports.Enabled = true;
                    enabled = true;
                    break;
                case VelsavoConnectionUxMode.Busy:
                    this.btnConnectTransport.Enabled = false;
                    this.tabControlTransports.Enabled = false;
                    enabled = false;
                    break;
            }

            List<Control.ControlCollection> controlCollections = new List<Control.ControlCollection>();
            controlCollections.Add(this.tabUart.Controls);
            controlCollections.Add(this.tabMqtt.Controls);
            foreach (Control.ControlCollection controls in controlCollections)
            {
                foreach (Control control in controls)
                {
                    if (control is ComboBox || control is TextBox || control is CheckBox || control is DateTimePicker || control is Button)
                    {
                        control.Enabled = enabled;
                    }
                }
            }
        }

        private bool showErrorDialog(string message)
        {
            return this.showErrorDialog(Resources.Configurator.Error, message);
        }

        /// <summary>
        /// Builds a readable message from an exception. For a worker failure, e.Error is an
        /// AggregateException holding the thrown exception, so the text is each inner exception's
        /// message. When an inner exception has its own chain, the deepest message is added on a
        /// new line, and entries are separated by new lines. A non-aggregate exception with an
        /// inner exception shows only that inner message, one level down.
        /// </summary>
        private bool showErrorDialog(string title, Exception exception)
        {
            string message = "";
            AggregateException aggregateException = exception as AggregateException;
            if (aggregateException != null && aggregateException.InnerExceptions.Count > 0)
            {
                for (int i = 0; i < aggregateException.InnerExceptions.Count; i++)
                {
                    Exception innerException = aggregateException.InnerExceptions[i];
                    message += innerException.Message;
                    if (innerException.InnerException != null)
                    {
                        while (innerException.InnerException != null)
                        {
                            innerException = innerException.InnerException;
                        }
                        message += Environment.NewLine;
                        message += innerException.Message;
                    }
                    if (i + 1 < aggregateException.InnerExceptions.Count)
                    {
                        message += Environment.NewLine;
                    }
                }
            }
            else if (exception.InnerException != null)
            {
                message += exception.InnerException.Message;
            }
            else if (exception != null)
            {
                message += exception.Message;
            }
            return this.showErrorDialog(title, message);
        }

        private bool showErrorDialog(string title, string message)
        {
            // Error and information dialogs offer only OK; the bool result is true when the box
            // returns OK.
            return this.showDialog(title, message, MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK;
        }

        private bool showConfirmDialog(string message)
        {
            return this.showConfirmDialog(Resources.Configurator.Confirm, message);
        }

        private bool showConfirmDialog(string title, string message)
        {
            // Returns true only when the user clicks OK; Cancel or closing the box gives false,
            // which callers treat as declining.
            return this.showDialog(title, message, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        private bool showInformationDialog(string message)
        {
            return this.showInformationDialog(Resources.Configurator.Information, message);
        }

        private bool showInformationDialog(string title, string message)
        {
            return this.showDialog(title, message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK;
        }

        private DialogResult showDialog(string title, string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(message, title, buttons, icon);
        }

        /// <summary>
        /// Builds the four fixed-prefix topics from the identification number; for example "123"
        /// gives "LAS/W/D/123", "LAS/W/I/123", "LAS/W/C/123" and "LAS/W/R/123", overwriting
        /// whatever the boxes held.
        /// </summary>
        private void GenerateDefaultTopics()
        {
            string identificationNumber = this.txtMqttIdentificationNumber.Text;
            this.txtMqttTopicData.Text = "LAS/W/D/" + identificationNumber;
            this.txtMqttTopicIndication.Text = "LAS/W/I/" + identificationNumber;
            this.txtMqttTopicConfig.Text = "LAS/W/C/" + identificationNumber;
            this.txtMqttTopicResponse.Text = "LAS/W/R/" + identificationNumber;
        }

        /// <summary>
        /// Only acts when the chosen culture differs from the thread's current UI culture. It then
        /// switches both culture and UI culture and reloads every control's localized resources.
        /// </summary>
        private void comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            object selectedItem = this.comboLanguage.SelectedItem;
            if (selectedItem is KeyValuePair<string, string>)
            {
                KeyValuePair<string, string> language = (KeyValuePair<string, string>)selectedItem;
                Logger.Info("Language changed:" + language.Value + " (" + language.Key + ")");
                CultureInfo culture = new CultureInfo(language.Key);
                Logger.Info("Selected culture: " + culture?.ToString());
                Logger.Info("Current culture: " + Thread.CurrentThread.CurrentUICulture?.ToString());
                if (!culture.Equals(Thread.CurrentThread.CurrentUICulture))
                {
                    Logger.Info("Differnt! -- apply new culture!");
                    // The TLS selection is read before resources are reapplied so it can be put
                    // back afterwards.
                    MqttConfigurationTls tls = (MqttConfigurationTls)Enum.Parse(typeof(MqttConfigurationTls), this.comboMqttTls.SelectedValue?.ToString() ?? "");
                    Thread.CurrentThread.CurrentCulture = culture;
                    Thread.CurrentThread.CurrentUICulture = culture;
                    this.ApplyResourceToControl(this, new ComponentResourceManager(this.GetType()), culture);
                    // Setting None and then the saved value makes the selection change when the
                    // saved value is not None, so comboMqttTls_SelectedIndexChanged runs again and
                    // re-derives the PFX enabled state and the port.
                    this.comboMqttTls.SelectedValue = MqttConfigurationTls.None;
                    this.comboMqttTls.SelectedValue = tls;
                }
            }
        }

        /// <summary>
        /// Recurses depth-first over the control tree, looking up each control's resources under
        /// its Name in the given culture, so nested controls inside the tab pages are relocalized
        /// too.
        /// </summary>
        private void ApplyResourceToControl(Control control, ComponentResourceManager cmp, CultureInfo cultureInfo)
        {
            cmp.ApplyResources(control, control.Name, cultureInfo);
            foreach (Control child in control.Controls)
            {
                this.ApplyResourceToControl(child, cmp, cultureInfo);
            }
        }

        /// <summary>
        /// Checked lets the user edit all four topics. Unchecked locks them and immediately
        /// regenerates them from the identification number, discarding any custom values.
        /// </summary>
        private void checkMqttCustomTopics_CheckedChanged(object sender, EventArgs e)
        {
            Logger.Debug("Changed custom topics checkbox");
            if (this.checkMqttCustomTopics.Checked)
            {
                this.txtMqttTopicData.Enabled = true;
                this.txtMqttTopicIndication.Enabled = true;
                this.txtMqttTopicConfig.Enabled = true;
                this.txtMqttTopicResponse.Enabled = true;
                return;
            }

            this.txtMqttTopicData.Enabled = false;
            this.txtMqttTopicIndication.Enabled = false;
            this.txtMqttTopicConfig.Enabled = false;
            this.txtMqttTopicResponse.Enabled = false;
            this.GenerateDefaultTopics();
        }

        /// <summary>
        /// Keeps generated topics in step with every edit of the identification number, but leaves
        /// custom topics alone.
        /// </summary>
        private void txtMqttSerial_TextChanged(object sender, EventArgs e)
        {
            if (!this.checkMqttCustomTopics.Checked)
            {
                this.GenerateDefaultTopics();
            }
        }

        /// <summary>
        /// Switches the port between the standard MQTT ports when it still holds the other
        /// protocol's default. Choosing TLS turns 1883 into 8883, while choosing None turns any
        /// non-1883 port, 8883 or a custom one, into 1883. An empty port box is left empty.
        /// </summary>
        private void comboMqttTls_SelectedIndexChanged(object sender, EventArgs e)
        {
            MqttConfigurationTls tls = (MqttConfigurationTls)Enum.Parse(typeof(MqttConfigurationTls), this.comboMqttTls.SelectedValue?.ToString() ?? "");
            // Parsed as unsigned so the comparisons below work on the numeric value rather than
            // the text.
            uint? port = null;
            if (!string.IsNullOrEmpty(this.txtMqttPort.Text))
            {
                port = Convert.ToUInt32(this.txtMqttPort.Text);
            }

            if (tls != MqttConfigurationTls.None)
            {
                this.txtMqttTlsPfxCertificatePassword.Enabled = true;
                this.txtMqttTlsPfxCertificateFilename.Enabled = true;
                this.btnMqttTlsPfxCertificateBrowse.Enabled = true;
                if (port.HasValue && port.Value == 1883)
                {
                    this.txtMqttPort.Text = "8883";
                }
            }
            else
            {
                this.txtMqttTlsPfxCertificatePassword.Enabled = false;
                this.txtMqttTlsPfxCertificateFilename.Enabled = false;
                this.btnMqttTlsPfxCertificateBrowse.Enabled = false;
                if (port.HasValue && port.Value != 1883)
                {
                    this.txtMqttPort.Text = "1883";
                }
            }
        }

        /// <summary>
        /// Sets the filter on each click because the dialog is shared; cancelling the dialog leaves
        /// the current file name unchanged.
        /// </summary>
        private void btnMqttPfxCertificateBrowse_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = "PFX files (*.pfx)|*.pfx|All files (*.*)|*.*";
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtMqttTlsPfxCertificateFilename.Text = this.openFileDialog.FileName;
            }
        }
    }
}
