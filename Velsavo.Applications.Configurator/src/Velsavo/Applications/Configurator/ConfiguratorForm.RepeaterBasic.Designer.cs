using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
namespace Velsavo.Applications.Configurator
{
public partial class ConfiguratorForm : System.Windows.Forms.Form
{
	private void InitializeComponentPart2()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfiguratorForm));
		this.comboConfigPulseCounterEncryptionMode = new System.Windows.Forms.ComboBox();
		this.label100 = new System.Windows.Forms.Label();
		this.btnConfigPulseCounterApplyChanges = new System.Windows.Forms.Button();
		this.comboConfigPulseCounterMbusInput = new System.Windows.Forms.ComboBox();
		this.comboConfigPulseCounterMbusOutput = new System.Windows.Forms.ComboBox();
		this.comboConfigPulseCounterMbusFrameFormatOutput = new System.Windows.Forms.ComboBox();
		this.label120 = new System.Windows.Forms.Label();
		this.label101 = new System.Windows.Forms.Label();
		this.label103 = new System.Windows.Forms.Label();
		this.label107 = new System.Windows.Forms.Label();
		this.label108 = new System.Windows.Forms.Label();
		this.label110 = new System.Windows.Forms.Label();
		this.txtConfigPulseCounterAesKey = new System.Windows.Forms.TextBox();
		this.label111 = new System.Windows.Forms.Label();
		this.btnConfigPulseCounterConnect = new System.Windows.Forms.Button();
		this.btnConfigPulseCounterDisconnect = new System.Windows.Forms.Button();
		this.btnConfigPulseCounterRestart = new System.Windows.Forms.Button();
		this.tabConfigModbusMaster = new System.Windows.Forms.TabPage();
		this.label121 = new System.Windows.Forms.Label();
		this.btnConfigModbusMasterApplyChanges = new System.Windows.Forms.Button();
		this.dataGridConfigModbusMasterSettings = new ConfiguratorForm.CustomDataGridView();
		this.comboConfigModbusMasterMbusInput = new System.Windows.Forms.ComboBox();
		this.comboConfigModbusMasterMbusOutput = new System.Windows.Forms.ComboBox();
		this.comboConfigModbusMasterMbusFrameFormatOutput = new System.Windows.Forms.ComboBox();
		this.lblConfigModbusMasterVersion = new System.Windows.Forms.Label();
		this.label102 = new System.Windows.Forms.Label();
		this.label104 = new System.Windows.Forms.Label();
		this.label105 = new System.Windows.Forms.Label();
		this.label106 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label65 = new System.Windows.Forms.Label();
		this.txtConfigModbusMasterAesKey = new System.Windows.Forms.TextBox();
		this.label97 = new System.Windows.Forms.Label();
		this.txtConfigModbusMasterId = new System.Windows.Forms.TextBox();
		this.btnConfigModbusMasterConnect = new System.Windows.Forms.Button();
		this.btnConfigModbusMasterDisconnect = new System.Windows.Forms.Button();
		this.btnConfigModbusMasterRestart = new System.Windows.Forms.Button();
		this.tabPacketSnifferV2 = new System.Windows.Forms.TabPage();
		this.btnSnifferStartStop = new System.Windows.Forms.Button();
		this.dataGridCompleteLog = new ConfiguratorForm.CustomDataGridView();
		this.btnSnifferClearAll = new System.Windows.Forms.Button();
		this.chkBoxFilterRepeaterData = new System.Windows.Forms.CheckBox();
		this.chkBoxOnlyLastPacket = new System.Windows.Forms.CheckBox();
		this.tabFiltering = new System.Windows.Forms.TabControl();
		this.tabPage2 = new System.Windows.Forms.TabPage();
		this.dataGridMeters = new ConfiguratorForm.CustomDataGridView();
		this.tabPage3 = new System.Windows.Forms.TabPage();
		this.chkBoxListRepeaters = new System.Windows.Forms.CheckedListBox();
		this.tabPage1 = new System.Windows.Forms.TabPage();
		this.chkBoxListColumns = new System.Windows.Forms.CheckedListBox();
		this.tabPage4 = new System.Windows.Forms.TabPage();
		this.btnClearEncryptionKeys = new System.Windows.Forms.Button();
		this.btnLoadAndAddEncryptionKeys = new System.Windows.Forms.Button();
		this.dataGridEncryptionKeys = new ConfiguratorForm.CustomDataGridView();
		this.chkAutoscroll = new System.Windows.Forms.CheckBox();
		this.chkBoxFilterMeterData = new System.Windows.Forms.CheckBox();
		this.tabCustomControl = new System.Windows.Forms.TabPage();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.label83 = new System.Windows.Forms.Label();
		this.txtCustomControlResultReceivedPacket = new System.Windows.Forms.TextBox();
		this.label80 = new System.Windows.Forms.Label();
		this.txtCustomControlResultSentPacket = new System.Windows.Forms.TextBox();
		this.txtCustomControlResultDeviceId = new System.Windows.Forms.TextBox();
		this.label86 = new System.Windows.Forms.Label();
		this.lblCustomControlRequestResultIdentifiedResponse = new System.Windows.Forms.Label();
		this.label84 = new System.Windows.Forms.Label();
		this.txtCustomControlResultReceivedPayload = new System.Windows.Forms.TextBox();
		this.label85 = new System.Windows.Forms.Label();
		this.txtCustomControlResultReceivedCommand = new System.Windows.Forms.TextBox();
		this.lblCustomControlRequestResultIdentifiedRequest = new System.Windows.Forms.Label();
		this.label81 = new System.Windows.Forms.Label();
		this.txtCustomControlResultSentPayload = new System.Windows.Forms.TextBox();
		this.label82 = new System.Windows.Forms.Label();
		this.txtCustomControlResultSentCommand = new System.Windows.Forms.TextBox();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.lblCustomControlRequestIdentifiedCommand = new System.Windows.Forms.Label();
		this.label75 = new System.Windows.Forms.Label();
		this.btnCustomControlSendRequest = new System.Windows.Forms.Button();
		this.txtCustomControlDeviceId = new System.Windows.Forms.TextBox();
		this.label76 = new System.Windows.Forms.Label();
		this.label73 = new System.Windows.Forms.Label();
		this.txtCustomControlAesKey = new System.Windows.Forms.TextBox();
		this.txtCustomControlRequestPayload = new System.Windows.Forms.TextBox();
		this.label67 = new System.Windows.Forms.Label();
		this.label74 = new System.Windows.Forms.Label();
		this.label34 = new System.Windows.Forms.Label();
		this.txtCustomControlRequestCommand = new System.Windows.Forms.TextBox();
		this.tabExtendedDebug = new System.Windows.Forms.TabPage();
		this.buttonExtendedDebugClearAll = new System.Windows.Forms.Button();
		this.label60 = new System.Windows.Forms.Label();
		this.tabControl1 = new System.Windows.Forms.TabControl();
		this.tabPage9 = new System.Windows.Forms.TabPage();
		this.chkBoxListExtendedDebugCommands = new System.Windows.Forms.CheckedListBox();
		this.comboExtendedDebugDebug = new System.Windows.Forms.ComboBox();
		this.dataGridExtendedDebugLog = new ConfiguratorForm.CustomDataGridView();
		this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
		this.lblConnectedTransport = new System.Windows.Forms.Label();
		this.btnBrowse = new System.Windows.Forms.Button();
		this.logfile_textbox = new System.Windows.Forms.TextBox();
		this.chkLogToFile = new System.Windows.Forms.CheckBox();
		this.btnStartLogging = new System.Windows.Forms.Button();
		this.bgwDongleConnect = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterConnect = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterExtendUptime = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterRestart = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterFactoryReset = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterLoginWithAccessPassword = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterChangeAccessPassword = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterApplyChanges = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterSyncClock = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterRefreshEthernetSettings = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterManualMetersGetAll = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterManualMetersAdd = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterManualMetersDeleteSelected = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterManualMetersDeleteAll = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterDeviceTypeSuppressionTimersGetAll = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterDeviceTypeSuppressionTimersAdd = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteAll = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterCustomMeterSuppressionTimersAdd = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterAddCertificate = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterApplyCertificates = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterMiotyTestPacket = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterUpgradeBridge = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterUpgradeBridgeModem = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterRefreshAntennaGain = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigRepeaterDisconnect = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigPulseMeterConnect = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigPulseMeterRestart = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigPulseMeterApplyChanges = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigPulseMeterSyncClock = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigPulseCounterConnect = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigPulseCounterRestart = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigPulseCounterApplyChanges = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigModbusMasterConnect = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigModbusMasterApplyChanges = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigModbusMasterRestart = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigExtendedDebugCheck = new System.ComponentModel.BackgroundWorker();
		this.bgwConfigExtendedDebugChange = new System.ComponentModel.BackgroundWorker();
		this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		this.tabControl.SuspendLayout();
		this.tabConfigRepeater.SuspendLayout();
		this.tabControlConfigRepeater.SuspendLayout();
		this.tabConfigRepeaterBasic.SuspendLayout();
		this.tabControlConfigRepeaterAccessGroups.SuspendLayout();
		this.tabPage5.SuspendLayout();
		this.tabPage6.SuspendLayout();
		this.tabConfigRepeaterTimers.SuspendLayout();
		this.tabControlConfigRepeaterSuppressionTimers.SuspendLayout();
		this.tabConfigRepeaterListenTimers.SuspendLayout();
		this.tabConfigRepeaterSuppressionTimerGlobal.SuspendLayout();
		this.tabConfigRepeaterSuppressionTimerIndexes.SuspendLayout();
		this.tabConfigRepeaterSuppressionTimerDeviceTypes.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridConfigRepeaterDeviceTypeSuppressionTimers)).BeginInit();
		this.tabConfigRepeaterSuppressionTimerCustomMeters.SuspendLayout();
		this.tabConfigRepeaterRouting.SuspendLayout();
		this.tabControlConfigRepeaterRouting.SuspendLayout();
		this.tabConfigRepeaterRoutingGeneral.SuspendLayout();
		this.tabConfigRepeaterRoutingManufacturerSettings.SuspendLayout();
		this.tabConfigRepeaterManualMeters.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridConfigRepeaterManualMeters)).BeginInit();
		this.tabConfigRepeaterClock.SuspendLayout();
		this.tabConfigRepeaterModemComm.SuspendLayout();
		this.tabControlConfigRepeaterModemComm.SuspendLayout();
		this.tabPageConfigRepeaterModemCommSettings.SuspendLayout();
		this.tabPageConfigRepeaterModemCommTimers.SuspendLayout();
		this.tabPageConfigRepeaterModemCommEthernet.SuspendLayout();
		this.tabPageConfigRepeaterModemCommCertificates.SuspendLayout();
		this.groupConfigRepeaterBridgeCertificateAdd.SuspendLayout();
		this.groupConfigRepeaterBridgeCertificateStatus.SuspendLayout();
		this.tabPageConfigRepeaterModemCommFirmware.SuspendLayout();
		this.tabPageConfigRepeaterModemCommExtensionCard.SuspendLayout();
		this.tabControlConfigRepeaterBridgeExtensionCardPulse.SuspendLayout();
		this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.SuspendLayout();
		this.groupConfigRepeaterBridgeExtensionCardPulsePort1.SuspendLayout();
		this.groupConfigRepeaterBridgeExtensionCardPulsePort0.SuspendLayout();
		this.tabConfigRepeaterMioty.SuspendLayout();
		this.tabConfigPulseMeter.SuspendLayout();
		this.tabConfigPulseCounter.SuspendLayout();
		this.tabConfigModbusMaster.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridConfigModbusMasterSettings)).BeginInit();
		this.tabPacketSnifferV2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridCompleteLog)).BeginInit();
		this.tabFiltering.SuspendLayout();
		this.tabPage2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridMeters)).BeginInit();
		this.tabPage3.SuspendLayout();
		this.tabPage1.SuspendLayout();
		this.tabPage4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridEncryptionKeys)).BeginInit();
		this.tabCustomControl.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.groupBox1.SuspendLayout();
		this.tabExtendedDebug.SuspendLayout();
		this.tabControl1.SuspendLayout();
		this.tabPage9.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridExtendedDebugLog)).BeginInit();
		this.SuspendLayout();
		// 
		// label1
		// 
		resources.ApplyResources(this.label1, "label1");
		this.label1.Name = "label1";
		// 
		// txtConfigRepeaterID
		// 
		resources.ApplyResources(this.txtConfigRepeaterID, "txtConfigRepeaterID");
		this.txtConfigRepeaterID.Name = "txtConfigRepeaterID";
		this.txtConfigRepeaterID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConfigureRepeaterID_KeyDown);
		// 
		// btnConfigRepeaterConnect
		// 
		resources.ApplyResources(this.btnConfigRepeaterConnect, "btnConfigRepeaterConnect");
		this.btnConfigRepeaterConnect.Name = "btnConfigRepeaterConnect";
		this.btnConfigRepeaterConnect.UseVisualStyleBackColor = true;
		this.btnConfigRepeaterConnect.Click += new System.EventHandler(this.btnConnectRepeater_Click);
		// 
		// label6
		// 
		resources.ApplyResources(this.label6, "label6");
		this.label6.Name = "label6";
		// 
		// label7
		// 
		resources.ApplyResources(this.label7, "label7");
		this.label7.Name = "label7";
		// 
		// label8
		// 
		resources.ApplyResources(this.label8, "label8");
		this.label8.Name = "label8";
		// 
		// label12
		// 
		resources.ApplyResources(this.label12, "label12");
		this.label12.BackColor = System.Drawing.Color.Transparent;
		this.label12.Name = "label12";
		// 
		// lblConfigRepeaterStartupReedTimer
		// 
		resources.ApplyResources(this.lblConfigRepeaterStartupReedTimer, "lblConfigRepeaterStartupReedTimer");
		this.lblConfigRepeaterStartupReedTimer.Name = "lblConfigRepeaterStartupReedTimer";
		// 
		// label10
		// 
		resources.ApplyResources(this.label10, "label10");
		this.label10.Name = "label10";
		// 
		// label11
		// 
		resources.ApplyResources(this.label11, "label11");
		this.label11.Name = "label11";
		// 
		// label14
		// 
		resources.ApplyResources(this.label14, "label14");
		this.label14.Name = "label14";
		// 
		// label16
		// 
		resources.ApplyResources(this.label16, "label16");
		this.label16.Name = "label16";
		// 
		// label17
		// 
		resources.ApplyResources(this.label17, "label17");
		this.label17.Name = "label17";
		// 
		// txtConfigRepeaterListenTimer
		// 
		resources.ApplyResources(this.txtConfigRepeaterListenTimer, "txtConfigRepeaterListenTimer");
		this.txtConfigRepeaterListenTimer.Name = "txtConfigRepeaterListenTimer";
		this.txtConfigRepeaterListenTimer.TextChanged += new System.EventHandler(this.txtConfigRepeaterListenTimer_TextChanged);
		// 
		// txtConfigRepeaterPauseTimer
		// 
		resources.ApplyResources(this.txtConfigRepeaterPauseTimer, "txtConfigRepeaterPauseTimer");
		this.txtConfigRepeaterPauseTimer.Name = "txtConfigRepeaterPauseTimer";
		this.txtConfigRepeaterPauseTimer.TextChanged += new System.EventHandler(this.txtConfigRepeaterPauseTimer_TextChanged);
		// 
		// txtConfigRepeaterStartupReedTimer
		// 
		resources.ApplyResources(this.txtConfigRepeaterStartupReedTimer, "txtConfigRepeaterStartupReedTimer");
		this.txtConfigRepeaterStartupReedTimer.Name = "txtConfigRepeaterStartupReedTimer";
		// 
		// txtConfigRepeaterMinRSSI
		// 
		resources.ApplyResources(this.txtConfigRepeaterMinRSSI, "txtConfigRepeaterMinRSSI");
		this.txtConfigRepeaterMinRSSI.Name = "txtConfigRepeaterMinRSSI";
		// 
		// txtConfigRepeaterAcceptedRepeaterId3
		// 
		resources.ApplyResources(this.txtConfigRepeaterAcceptedRepeaterId3, "txtConfigRepeaterAcceptedRepeaterId3");
		this.txtConfigRepeaterAcceptedRepeaterId3.Name = "txtConfigRepeaterAcceptedRepeaterId3";
		// 
		// txtConfigRepeaterAcceptedRepeaterId2
		// 
		resources.ApplyResources(this.txtConfigRepeaterAcceptedRepeaterId2, "txtConfigRepeaterAcceptedRepeaterId2");
		this.txtConfigRepeaterAcceptedRepeaterId2.Name = "txtConfigRepeaterAcceptedRepeaterId2";
		// 
		// txtConfigRepeaterAcceptedRepeaterId1
		// 
		resources.ApplyResources(this.txtConfigRepeaterAcceptedRepeaterId1, "txtConfigRepeaterAcceptedRepeaterId1");
		this.txtConfigRepeaterAcceptedRepeaterId1.Name = "txtConfigRepeaterAcceptedRepeaterId1";
		// 
		// txtConfigRepeaterAcceptedRepeaterId0
		// 
		resources.ApplyResources(this.txtConfigRepeaterAcceptedRepeaterId0, "txtConfigRepeaterAcceptedRepeaterId0");
		this.txtConfigRepeaterAcceptedRepeaterId0.Name = "txtConfigRepeaterAcceptedRepeaterId0";
		// 
		// txtConfigRepeaterNextHopRepeaterId
		// 
		resources.ApplyResources(this.txtConfigRepeaterNextHopRepeaterId, "txtConfigRepeaterNextHopRepeaterId");
		this.txtConfigRepeaterNextHopRepeaterId.Name = "txtConfigRepeaterNextHopRepeaterId";
		this.txtConfigRepeaterNextHopRepeaterId.TextChanged += new System.EventHandler(this.txtConfigRepeaterNextHopRepeaterId_TextChanged);
		// 
		// checkConfigRepeaterAppendRssi
		// 
		resources.ApplyResources(this.checkConfigRepeaterAppendRssi, "checkConfigRepeaterAppendRssi");
		this.checkConfigRepeaterAppendRssi.Name = "checkConfigRepeaterAppendRssi";
		this.checkConfigRepeaterAppendRssi.UseVisualStyleBackColor = true;
		// 
		// btnConfigRepeaterRestart
		// 
		resources.ApplyResources(this.btnConfigRepeaterRestart, "btnConfigRepeaterRestart");
		this.btnConfigRepeaterRestart.Name = "btnConfigRepeaterRestart";
		this.btnConfigRepeaterRestart.UseVisualStyleBackColor = true;
		this.btnConfigRepeaterRestart.Click += new System.EventHandler(this.btnRestartRepeater_Click);
		// 
		// label2
		// 
		resources.ApplyResources(this.label2, "label2");
		this.label2.Name = "label2";
		// 
		// lblConfigRepeaterStartupReedTimerDescription
		// 
		resources.ApplyResources(this.lblConfigRepeaterStartupReedTimerDescription, "lblConfigRepeaterStartupReedTimerDescription");
		this.lblConfigRepeaterStartupReedTimerDescription.Name = "lblConfigRepeaterStartupReedTimerDescription";
		// 
		// lblConfigRepeaterListenPauseTimerDescription
		// 
		resources.ApplyResources(this.lblConfigRepeaterListenPauseTimerDescription, "lblConfigRepeaterListenPauseTimerDescription");
		this.lblConfigRepeaterListenPauseTimerDescription.Name = "lblConfigRepeaterListenPauseTimerDescription";
		// 
		// lblAppendRSSI
		// 
		resources.ApplyResources(this.lblAppendRSSI, "lblAppendRSSI");
		this.lblAppendRSSI.Name = "lblAppendRSSI";
		// 
		// btnConfigRepeaterApplyChanges
		// 
		resources.ApplyResources(this.btnConfigRepeaterApplyChanges, "btnConfigRepeaterApplyChanges");
		this.btnConfigRepeaterApplyChanges.Name = "btnConfigRepeaterApplyChanges";
		this.btnConfigRepeaterApplyChanges.UseVisualStyleBackColor = true;
		this.btnConfigRepeaterApplyChanges.Click += new System.EventHandler(this.btnConfigRepeaterApplyChanges_Click);
		// 
		// btnConfigRepeaterDisconnect
		// 
		resources.ApplyResources(this.btnConfigRepeaterDisconnect, "btnConfigRepeaterDisconnect");
		this.btnConfigRepeaterDisconnect.Name = "btnConfigRepeaterDisconnect";
		this.btnConfigRepeaterDisconnect.UseVisualStyleBackColor = true;
		this.btnConfigRepeaterDisconnect.Click += new System.EventHandler(this.btnDisconnectRepeater_Click);
		// 
		// comboConfigRepeaterMbusFrameFormatOutput
		// 
		this.comboConfigRepeaterMbusFrameFormatOutput.FormattingEnabled = true;
		resources.ApplyResources(this.comboConfigRepeaterMbusFrameFormatOutput, "comboConfigRepeaterMbusFrameFormatOutput");
		this.comboConfigRepeaterMbusFrameFormatOutput.Name = "comboConfigRepeaterMbusFrameFormatOutput";
		// 
		// comboConfigRepeaterMbusInput
		// 
		this.comboConfigRepeaterMbusInput.FormattingEnabled = true;
		resources.ApplyResources(this.comboConfigRepeaterMbusInput, "comboConfigRepeaterMbusInput");
		this.comboConfigRepeaterMbusInput.Name = "comboConfigRepeaterMbusInput";
		// 
		// comboConfigRepeaterMbusOutput
		// 
		this.comboConfigRepeaterMbusOutput.FormattingEnabled = true;
		resources.ApplyResources(this.comboConfigRepeaterMbusOutput, "comboConfigRepeaterMbusOutput");
		this.comboConfigRepeaterMbusOutput.Name = "comboConfigRepeaterMbusOutput";
		// 
		// tabControl
		// 
		this.tabControl.Controls.Add(this.tabConfigRepeater);
		this.tabControl.Controls.Add(this.tabConfigPulseMeter);
		this.tabControl.Controls.Add(this.tabConfigPulseCounter);
		this.tabControl.Controls.Add(this.tabConfigModbusMaster);
		this.tabControl.Controls.Add(this.tabPacketSnifferV2);
		this.tabControl.Controls.Add(this.tabCustomControl);
		this.tabControl.Controls.Add(this.tabExtendedDebug);
		resources.ApplyResources(this.tabControl, "tabControl");
		this.tabControl.Name = "tabControl";
		this.tabControl.SelectedIndex = 0;
		this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
		this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
		// 
		// tabConfigRepeater
		// 
		this.tabConfigRepeater.Controls.Add(this.lblConfigRepeaterConnectStatus);
		this.tabConfigRepeater.Controls.Add(this.lblConfigRepeaterModemConfigUptime);
		this.tabConfigRepeater.Controls.Add(this.lblConfigRepeaterModemConfigUptimeUnit);
		this.tabConfigRepeater.Controls.Add(this.txtConfigRepeaterModemConfigUptime);
		this.tabConfigRepeater.Controls.Add(this.tabControlConfigRepeater);
		this.tabConfigRepeater.Controls.Add(this.label70);
		this.tabConfigRepeater.Controls.Add(this.lblAes_info2);
		this.tabConfigRepeater.Controls.Add(this.lblAes_info);
		this.tabConfigRepeater.Controls.Add(this.txtConfigRepeaterAesKey);
		this.tabConfigRepeater.Controls.Add(this.label1);
		this.tabConfigRepeater.Controls.Add(this.txtConfigRepeaterID);
		this.tabConfigRepeater.Controls.Add(this.btnConfigRepeaterConnect);
		this.tabConfigRepeater.Controls.Add(this.lblConfigRepeaterVersion);
		this.tabConfigRepeater.Controls.Add(this.btnConfigRepeaterDisconnect);
		this.tabConfigRepeater.Controls.Add(this.lblConfigRepeaterExpectedBatteryLife);
		this.tabConfigRepeater.Controls.Add(this.btnConfigRepeaterApplyChanges);
		resources.ApplyResources(this.tabConfigRepeater, "tabConfigRepeater");
		this.tabConfigRepeater.Name = "tabConfigRepeater";
		this.tabConfigRepeater.UseVisualStyleBackColor = true;
		// 
		// lblConfigRepeaterConnectStatus
		// 
		resources.ApplyResources(this.lblConfigRepeaterConnectStatus, "lblConfigRepeaterConnectStatus");
		this.lblConfigRepeaterConnectStatus.Name = "lblConfigRepeaterConnectStatus";
		// 
		// lblConfigRepeaterModemConfigUptime
		// 
		resources.ApplyResources(this.lblConfigRepeaterModemConfigUptime, "lblConfigRepeaterModemConfigUptime");
		this.lblConfigRepeaterModemConfigUptime.Name = "lblConfigRepeaterModemConfigUptime";
		// 
		// lblConfigRepeaterModemConfigUptimeUnit
		// 
		resources.ApplyResources(this.lblConfigRepeaterModemConfigUptimeUnit, "lblConfigRepeaterModemConfigUptimeUnit");
		this.lblConfigRepeaterModemConfigUptimeUnit.Name = "lblConfigRepeaterModemConfigUptimeUnit";
		// 
		// txtConfigRepeaterModemConfigUptime
		// 
		resources.ApplyResources(this.txtConfigRepeaterModemConfigUptime, "txtConfigRepeaterModemConfigUptime");
		this.txtConfigRepeaterModemConfigUptime.Name = "txtConfigRepeaterModemConfigUptime";
		// 
		// tabControlConfigRepeater
		// 
		this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterBasic);
		this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterTimers);
		this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterRouting);
		this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterManualMeters);
		this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterClock);
		this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterModemComm);
		this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterMioty);
		this.tabControlConfigRepeater.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
		resources.ApplyResources(this.tabControlConfigRepeater, "tabControlConfigRepeater");
		this.tabControlConfigRepeater.Name = "tabControlConfigRepeater";
		this.tabControlConfigRepeater.SelectedIndex = 0;
		this.tabControlConfigRepeater.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControlConfigRepeater_DrawItem);
		// 
		// tabConfigRepeaterBasic
		// 
		this.tabConfigRepeaterBasic.Controls.Add(this.lblConfigRepeaterSoundIndicationsNotSupported);
		this.tabConfigRepeaterBasic.Controls.Add(this.checkConfigRepeaterSoundIndications);
		this.tabConfigRepeaterBasic.Controls.Add(this.label186);
		this.tabConfigRepeaterBasic.Controls.Add(this.tabControlConfigRepeaterAccessGroups);
		this.tabConfigRepeaterBasic.Controls.Add(this.label178);
		this.tabConfigRepeaterBasic.Controls.Add(this.lblConfigRepeaterModemAntennaNotSupported);
		this.tabConfigRepeaterBasic.Controls.Add(this.comboConfigRepeaterModemAntenna);
		this.tabConfigRepeaterBasic.Controls.Add(this.label174);
		this.tabConfigRepeaterBasic.Controls.Add(this.lblConfigRepeaterWmbusAntennaNotSupported);
		this.tabConfigRepeaterBasic.Controls.Add(this.comboConfigRepeaterWmbusAntenna);
		this.tabConfigRepeaterBasic.Controls.Add(this.label171);
		this.tabConfigRepeaterBasic.Controls.Add(this.label123);
		this.tabConfigRepeaterBasic.Controls.Add(this.checkConfigRepeaterMbusInputModeAdvanced);
		this.tabConfigRepeaterBasic.Controls.Add(this.label18);
		this.tabConfigRepeaterBasic.Controls.Add(this.label9);
		this.tabConfigRepeaterBasic.Controls.Add(this.lblEncryptionInfo);
		this.tabConfigRepeaterBasic.Controls.Add(this.comboConfigRepeaterMbusFrameFormatOutput);
		this.tabConfigRepeaterBasic.Controls.Add(this.comboConfigRepeaterEncryptionMode);
		this.tabConfigRepeaterBasic.Controls.Add(this.lblConfigRepeaterAntennaGainNotSupportedByDevice);
		this.tabConfigRepeaterBasic.Controls.Add(this.lblAesInfo_3);
		this.tabConfigRepeaterBasic.Controls.Add(this.lblConfigRepeaterAntennaGainNotSupported);
		this.tabConfigRepeaterBasic.Controls.Add(this.comboConfigRepeaterAntennaGain);
		this.tabConfigRepeaterBasic.Controls.Add(this.label88);
		this.tabConfigRepeaterBasic.Controls.Add(this.label6);
		this.tabConfigRepeaterBasic.Controls.Add(this.comboConfigRepeaterMbusInput);
		this.tabConfigRepeaterBasic.Controls.Add(this.comboConfigRepeaterMbusOutput);
		this.tabConfigRepeaterBasic.Controls.Add(this.lblAntennaGain);
		this.tabConfigRepeaterBasic.Controls.Add(this.btnConfigRepeaterRestart);
		this.tabConfigRepeaterBasic.Controls.Add(this.lblMinInstallRssi);
		this.tabConfigRepeaterBasic.Controls.Add(this.lblMBusMode);
		this.tabConfigRepeaterBasic.Controls.Add(this.label12);
		this.tabConfigRepeaterBasic.Controls.Add(this.txtConfigRepeaterMinRSSI);
		this.tabConfigRepeaterBasic.Controls.Add(this.label2);
		resources.ApplyResources(this.tabConfigRepeaterBasic, "tabConfigRepeaterBasic");
		this.tabConfigRepeaterBasic.Name = "tabConfigRepeaterBasic";
		this.tabConfigRepeaterBasic.UseVisualStyleBackColor = true;
		// 
		// lblConfigRepeaterSoundIndicationsNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterSoundIndicationsNotSupported, "lblConfigRepeaterSoundIndicationsNotSupported");
		this.lblConfigRepeaterSoundIndicationsNotSupported.Name = "lblConfigRepeaterSoundIndicationsNotSupported";
		// 
		// checkConfigRepeaterSoundIndications
		// 
		resources.ApplyResources(this.checkConfigRepeaterSoundIndications, "checkConfigRepeaterSoundIndications");
		this.checkConfigRepeaterSoundIndications.Name = "checkConfigRepeaterSoundIndications";
		this.checkConfigRepeaterSoundIndications.UseVisualStyleBackColor = true;
		// 
		// label186
		// 
		resources.ApplyResources(this.label186, "label186");
		this.label186.Name = "label186";
		// 
		// tabControlConfigRepeaterAccessGroups
		// 
		this.tabControlConfigRepeaterAccessGroups.Controls.Add(this.tabPage5);
		this.tabControlConfigRepeaterAccessGroups.Controls.Add(this.tabPage6);
		resources.ApplyResources(this.tabControlConfigRepeaterAccessGroups, "tabControlConfigRepeaterAccessGroups");
		this.tabControlConfigRepeaterAccessGroups.Name = "tabControlConfigRepeaterAccessGroups";
		this.tabControlConfigRepeaterAccessGroups.SelectedIndex = 0;
		// 
		// tabPage5
		// 
		this.tabPage5.Controls.Add(this.lblConfigRepeaterCurrentAccessGroupsNotSupported);
		this.tabPage5.Controls.Add(this.lblConfigRepeaterCurrentAccessGroups);
		this.tabPage5.Controls.Add(this.label181);
		this.tabPage5.Controls.Add(this.btnConfigRepeaterAccessPasswordLogin);
		this.tabPage5.Controls.Add(this.lblConfigRepeaterAccessPasswordLoginNotSupported);
		this.tabPage5.Controls.Add(this.txtConfigRepeaterAccessPasswordLogin);
		this.tabPage5.Controls.Add(this.label180);
		resources.ApplyResources(this.tabPage5, "tabPage5");
		this.tabPage5.Name = "tabPage5";
		this.tabPage5.UseVisualStyleBackColor = true;
		// 
		// lblConfigRepeaterCurrentAccessGroupsNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterCurrentAccessGroupsNotSupported, "lblConfigRepeaterCurrentAccessGroupsNotSupported");
		this.lblConfigRepeaterCurrentAccessGroupsNotSupported.Name = "lblConfigRepeaterCurrentAccessGroupsNotSupported";
		// 
		// lblConfigRepeaterCurrentAccessGroups
		// 
		resources.ApplyResources(this.lblConfigRepeaterCurrentAccessGroups, "lblConfigRepeaterCurrentAccessGroups");
		this.lblConfigRepeaterCurrentAccessGroups.Name = "lblConfigRepeaterCurrentAccessGroups";
		// 
		// label181
		// 
		resources.ApplyResources(this.label181, "label181");
		this.label181.BackColor = System.Drawing.Color.Transparent;
		this.label181.Name = "label181";
		// 
		// btnConfigRepeaterAccessPasswordLogin
		// 
		resources.ApplyResources(this.btnConfigRepeaterAccessPasswordLogin, "btnConfigRepeaterAccessPasswordLogin");
		this.btnConfigRepeaterAccessPasswordLogin.Name = "btnConfigRepeaterAccessPasswordLogin";
		this.btnConfigRepeaterAccessPasswordLogin.UseVisualStyleBackColor = true;
		this.btnConfigRepeaterAccessPasswordLogin.Click += new System.EventHandler(this.btnLoginAccessPasswordRepeater_Click);
		// 
		// lblConfigRepeaterAccessPasswordLoginNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterAccessPasswordLoginNotSupported, "lblConfigRepeaterAccessPasswordLoginNotSupported");
		this.lblConfigRepeaterAccessPasswordLoginNotSupported.Name = "lblConfigRepeaterAccessPasswordLoginNotSupported";
		// 
		// txtConfigRepeaterAccessPasswordLogin
		// 
		resources.ApplyResources(this.txtConfigRepeaterAccessPasswordLogin, "txtConfigRepeaterAccessPasswordLogin");
		this.txtConfigRepeaterAccessPasswordLogin.Name = "txtConfigRepeaterAccessPasswordLogin";
		// 
		// label180
		// 
		resources.ApplyResources(this.label180, "label180");
		this.label180.BackColor = System.Drawing.Color.Transparent;
		this.label180.Name = "label180";
		// 
		// tabPage6
		// 
		this.tabPage6.Controls.Add(this.lblConfigRepeaterOldAccessPasswordNotSupported);
		this.tabPage6.Controls.Add(this.lblConfigRepeaterNewAccessPasswordNotSupported);
		this.tabPage6.Controls.Add(this.txtConfigRepeaterOldAccessPassword);
		this.tabPage6.Controls.Add(this.label172);
		this.tabPage6.Controls.Add(this.comboConfigRepeaterNewAccessPasswordNumber);
		this.tabPage6.Controls.Add(this.btnConfigRepeaterChangeAccessPassword);
		this.tabPage6.Controls.Add(this.label170);
		this.tabPage6.Controls.Add(this.txtConfigRepeaterNewAccessPassword);
		resources.ApplyResources(this.tabPage6, "tabPage6");
		this.tabPage6.Name = "tabPage6";
		this.tabPage6.UseVisualStyleBackColor = true;
		// 
		// lblConfigRepeaterOldAccessPasswordNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterOldAccessPasswordNotSupported, "lblConfigRepeaterOldAccessPasswordNotSupported");
		this.lblConfigRepeaterOldAccessPasswordNotSupported.Name = "lblConfigRepeaterOldAccessPasswordNotSupported";
		// 
		// lblConfigRepeaterNewAccessPasswordNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterNewAccessPasswordNotSupported, "lblConfigRepeaterNewAccessPasswordNotSupported");
		this.lblConfigRepeaterNewAccessPasswordNotSupported.Name = "lblConfigRepeaterNewAccessPasswordNotSupported";
		// 
		// txtConfigRepeaterOldAccessPassword
		// 
		resources.ApplyResources(this.txtConfigRepeaterOldAccessPassword, "txtConfigRepeaterOldAccessPassword");
		this.txtConfigRepeaterOldAccessPassword.Name = "txtConfigRepeaterOldAccessPassword";
		// 
		// label172
		// 
		resources.ApplyResources(this.label172, "label172");
		this.label172.BackColor = System.Drawing.Color.Transparent;
		this.label172.Name = "label172";
		// 
		// comboConfigRepeaterNewAccessPasswordNumber
		// 
		this.comboConfigRepeaterNewAccessPasswordNumber.FormattingEnabled = true;
		resources.ApplyResources(this.comboConfigRepeaterNewAccessPasswordNumber, "comboConfigRepeaterNewAccessPasswordNumber");
		this.comboConfigRepeaterNewAccessPasswordNumber.Name = "comboConfigRepeaterNewAccessPasswordNumber";
		// 
		// btnConfigRepeaterChangeAccessPassword
		// 
		resources.ApplyResources(this.btnConfigRepeaterChangeAccessPassword, "btnConfigRepeaterChangeAccessPassword");
		this.btnConfigRepeaterChangeAccessPassword.Name = "btnConfigRepeaterChangeAccessPassword";
		this.btnConfigRepeaterChangeAccessPassword.UseVisualStyleBackColor = true;
		this.btnConfigRepeaterChangeAccessPassword.Click += new System.EventHandler(this.btnChangeAccessPasswordRepeater_Click);
		// 
		// label170
		// 
		resources.ApplyResources(this.label170, "label170");
		this.label170.BackColor = System.Drawing.Color.Transparent;
		this.label170.Name = "label170";
		// 
		// txtConfigRepeaterNewAccessPassword
		// 
		resources.ApplyResources(this.txtConfigRepeaterNewAccessPassword, "txtConfigRepeaterNewAccessPassword");
		this.txtConfigRepeaterNewAccessPassword.Name = "txtConfigRepeaterNewAccessPassword";
		// 
		// label178
		// 
		resources.ApplyResources(this.label178, "label178");
		this.label178.BackColor = System.Drawing.Color.WhiteSmoke;
		this.label178.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.label178.Name = "label178";
		// 
		// lblConfigRepeaterModemAntennaNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterModemAntennaNotSupported, "lblConfigRepeaterModemAntennaNotSupported");
		this.lblConfigRepeaterModemAntennaNotSupported.Name = "lblConfigRepeaterModemAntennaNotSupported";
		// 
		// comboConfigRepeaterModemAntenna
		// 
		this.comboConfigRepeaterModemAntenna.FormattingEnabled = true;
		resources.ApplyResources(this.comboConfigRepeaterModemAntenna, "comboConfigRepeaterModemAntenna");
		this.comboConfigRepeaterModemAntenna.Name = "comboConfigRepeaterModemAntenna";
		// 
		// label174
		// 
		resources.ApplyResources(this.label174, "label174");
		this.label174.Name = "label174";
		// 
		// lblConfigRepeaterWmbusAntennaNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterWmbusAntennaNotSupported, "lblConfigRepeaterWmbusAntennaNotSupported");
		this.lblConfigRepeaterWmbusAntennaNotSupported.Name = "lblConfigRepeaterWmbusAntennaNotSupported";
		// 
		// comboConfigRepeaterWmbusAntenna
		// 
		this.comboConfigRepeaterWmbusAntenna.FormattingEnabled = true;
		resources.ApplyResources(this.comboConfigRepeaterWmbusAntenna, "comboConfigRepeaterWmbusAntenna");
		this.comboConfigRepeaterWmbusAntenna.Name = "comboConfigRepeaterWmbusAntenna";
		this.comboConfigRepeaterWmbusAntenna.SelectedIndexChanged += new System.EventHandler(this.comboConfigRepeaterWmbusAntenna_SelectedIndexChanged);
		// 
		// label171
		// 
		resources.ApplyResources(this.label171, "label171");
		this.label171.Name = "label171";
		// 
		// label123
		// 
		resources.ApplyResources(this.label123, "label123");
		this.label123.Name = "label123";
		// 
		// checkConfigRepeaterMbusInputModeAdvanced
		// 
		resources.ApplyResources(this.checkConfigRepeaterMbusInputModeAdvanced, "checkConfigRepeaterMbusInputModeAdvanced");
		this.checkConfigRepeaterMbusInputModeAdvanced.Name = "checkConfigRepeaterMbusInputModeAdvanced";
		this.checkConfigRepeaterMbusInputModeAdvanced.UseVisualStyleBackColor = true;
		this.checkConfigRepeaterMbusInputModeAdvanced.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterMbusInputModeAdvanced_CheckedChanged);
		// 
		// label18
		// 
		resources.ApplyResources(this.label18, "label18");
		this.label18.Name = "label18";
		// 
		// label9
		// 
		resources.ApplyResources(this.label9, "label9");
		this.label9.Name = "label9";
		// 
		// lblEncryptionInfo
		// 
		resources.ApplyResources(this.lblEncryptionInfo, "lblEncryptionInfo");
		this.lblEncryptionInfo.BackColor = System.Drawing.Color.WhiteSmoke;
		this.lblEncryptionInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblEncryptionInfo.Name = "lblEncryptionInfo";
		// 
		// comboConfigRepeaterEncryptionMode
		// 
		this.comboConfigRepeaterEncryptionMode.FormattingEnabled = true;
		this.comboConfigRepeaterEncryptionMode.Items.AddRange(new object[] {
            resources.GetString("comboConfigRepeaterEncryptionMode.Items"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items1"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items2"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items3"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items4"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items5"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items6"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items7"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items8"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items9"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items10"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items11"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items12"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items13"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items14"),
            resources.GetString("comboConfigRepeaterEncryptionMode.Items15")});
		resources.ApplyResources(this.comboConfigRepeaterEncryptionMode, "comboConfigRepeaterEncryptionMode");
		this.comboConfigRepeaterEncryptionMode.Name = "comboConfigRepeaterEncryptionMode";
		// 
		// lblConfigRepeaterAntennaGainNotSupportedByDevice
		// 
		resources.ApplyResources(this.lblConfigRepeaterAntennaGainNotSupportedByDevice, "lblConfigRepeaterAntennaGainNotSupportedByDevice");
		this.lblConfigRepeaterAntennaGainNotSupportedByDevice.Name = "lblConfigRepeaterAntennaGainNotSupportedByDevice";
		// 
		// lblAesInfo_3
		// 
		resources.ApplyResources(this.lblAesInfo_3, "lblAesInfo_3");
		this.lblAesInfo_3.Name = "lblAesInfo_3";
		// 
		// lblConfigRepeaterAntennaGainNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterAntennaGainNotSupported, "lblConfigRepeaterAntennaGainNotSupported");
		this.lblConfigRepeaterAntennaGainNotSupported.Name = "lblConfigRepeaterAntennaGainNotSupported";
		// 
		// comboConfigRepeaterAntennaGain
		// 
		this.comboConfigRepeaterAntennaGain.FormattingEnabled = true;
		resources.ApplyResources(this.comboConfigRepeaterAntennaGain, "comboConfigRepeaterAntennaGain");
		this.comboConfigRepeaterAntennaGain.Name = "comboConfigRepeaterAntennaGain";
		// 
		// label88
		// 
		resources.ApplyResources(this.label88, "label88");
		this.label88.Name = "label88";
		// 
		// lblAntennaGain
		// 
		resources.ApplyResources(this.lblAntennaGain, "lblAntennaGain");
		this.lblAntennaGain.BackColor = System.Drawing.Color.WhiteSmoke;
		this.lblAntennaGain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblAntennaGain.Name = "lblAntennaGain";
		// 
		// lblMinInstallRssi
		// 
		resources.ApplyResources(this.lblMinInstallRssi, "lblMinInstallRssi");
		this.lblMinInstallRssi.BackColor = System.Drawing.Color.WhiteSmoke;
		this.lblMinInstallRssi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblMinInstallRssi.Name = "lblMinInstallRssi";
		// 
		// lblMBusMode
		// 
		resources.ApplyResources(this.lblMBusMode, "lblMBusMode");
		this.lblMBusMode.BackColor = System.Drawing.Color.WhiteSmoke;
		this.lblMBusMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblMBusMode.Name = "lblMBusMode";
		// 
		// tabConfigRepeaterTimers
		// 
		this.tabConfigRepeaterTimers.Controls.Add(this.tabControlConfigRepeaterSuppressionTimers);
		resources.ApplyResources(this.tabConfigRepeaterTimers, "tabConfigRepeaterTimers");
		this.tabConfigRepeaterTimers.Name = "tabConfigRepeaterTimers";
		this.tabConfigRepeaterTimers.UseVisualStyleBackColor = true;
		// 
		// tabControlConfigRepeaterSuppressionTimers
		// 
		this.tabControlConfigRepeaterSuppressionTimers.Controls.Add(this.tabConfigRepeaterListenTimers);
		this.tabControlConfigRepeaterSuppressionTimers.Controls.Add(this.tabConfigRepeaterSuppressionTimerGlobal);
		this.tabControlConfigRepeaterSuppressionTimers.Controls.Add(this.tabConfigRepeaterSuppressionTimerIndexes);
		this.tabControlConfigRepeaterSuppressionTimers.Controls.Add(this.tabConfigRepeaterSuppressionTimerDeviceTypes);
		this.tabControlConfigRepeaterSuppressionTimers.Controls.Add(this.tabConfigRepeaterSuppressionTimerCustomMeters);
		resources.ApplyResources(this.tabControlConfigRepeaterSuppressionTimers, "tabControlConfigRepeaterSuppressionTimers");
		this.tabControlConfigRepeaterSuppressionTimers.Name = "tabControlConfigRepeaterSuppressionTimers";
		this.tabControlConfigRepeaterSuppressionTimers.SelectedIndex = 0;
		// 
		// tabConfigRepeaterListenTimers
		// 
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterListenTimerSettingsMaxValueLegend);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterListenTimerSettingsMinIntervalLegend);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterListenTimerSettingsMaxValueNotSupported);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.label184);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.txtConfigRepeaterListenTimerSettingsMaxValue);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterListenTimerSettingsMinIntervalNotSupported);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.label179);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.txtConfigRepeaterListenTimerSettingsMinInterval);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.btnConfigRepeaterStartTimeRepeatWeeklyDaysClear);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.label175);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterStartTimeRepeatWeeklyNotSupported);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.label13);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterMonthlyReadingStartDaySuffix);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterStartTimeRepeatWeekly);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.comboConfigureRepeaterMonthlyReadingStartDay);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblStartTime);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterMonthlyReadingStartDayPrefix);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.label33);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays31);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdayThursday);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.txtConfigRepeaterMonthlyReadingListenTimer);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays30);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterMonthlyReadingListenTimerExplanation);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdayWednesday);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigureRepeaterMonthlyReadingListen);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays29);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigureRepeaterMonthlyReadingStart);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdayFriday);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.datePickerConfigRepeaterMonthlyReadingStartTime);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays28);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdayTuesday);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterStartupReedTimerDescription);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblMagnetReedTime);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.txtConfigRepeaterStartupReedTimer);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays27);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterStartupReedTimer);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblListen);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblMonthly);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.label87);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdaySaturday);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.txtConfigRepeaterPauseTimer);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays26);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.txtConfigRepeaterListenTimer);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdayMonday);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterListenPauseTimerDescription);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays25);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.label8);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdaySunday);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.comboConfigureRepeaterStartTimePeriod);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays24);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays23);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.datePickerConfigRepeaterStartTime);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays22);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterStartTimeWeekday);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays21);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.comboConfigRepeaterStartTimeRepeatWeekly);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays20);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.lblConfigRepeaterStartTimeRepeatWeeklyDays);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays19);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays1);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays18);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays2);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays17);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays3);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays16);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays4);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays15);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays5);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays14);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays6);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays13);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays7);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays12);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays8);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays11);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays9);
		this.tabConfigRepeaterListenTimers.Controls.Add(this.checkConfigRepeaterStartTimeRepeatWeeklyDays10);
		resources.ApplyResources(this.tabConfigRepeaterListenTimers, "tabConfigRepeaterListenTimers");
		this.tabConfigRepeaterListenTimers.Name = "tabConfigRepeaterListenTimers";
		this.tabConfigRepeaterListenTimers.UseVisualStyleBackColor = true;
		// 
		// lblConfigRepeaterListenTimerSettingsMaxValueLegend
		// 
		resources.ApplyResources(this.lblConfigRepeaterListenTimerSettingsMaxValueLegend, "lblConfigRepeaterListenTimerSettingsMaxValueLegend");
		this.lblConfigRepeaterListenTimerSettingsMaxValueLegend.Name = "lblConfigRepeaterListenTimerSettingsMaxValueLegend";
		// 
		// lblConfigRepeaterListenTimerSettingsMinIntervalLegend
		// 
		resources.ApplyResources(this.lblConfigRepeaterListenTimerSettingsMinIntervalLegend, "lblConfigRepeaterListenTimerSettingsMinIntervalLegend");
		this.lblConfigRepeaterListenTimerSettingsMinIntervalLegend.Name = "lblConfigRepeaterListenTimerSettingsMinIntervalLegend";
		// 
		// lblConfigRepeaterListenTimerSettingsMaxValueNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterListenTimerSettingsMaxValueNotSupported, "lblConfigRepeaterListenTimerSettingsMaxValueNotSupported");
		this.lblConfigRepeaterListenTimerSettingsMaxValueNotSupported.Name = "lblConfigRepeaterListenTimerSettingsMaxValueNotSupported";
		// 
		// label184
		// 
		resources.ApplyResources(this.label184, "label184");
		this.label184.Name = "label184";
		// 
		// txtConfigRepeaterListenTimerSettingsMaxValue
		// 
		resources.ApplyResources(this.txtConfigRepeaterListenTimerSettingsMaxValue, "txtConfigRepeaterListenTimerSettingsMaxValue");
		this.txtConfigRepeaterListenTimerSettingsMaxValue.Name = "txtConfigRepeaterListenTimerSettingsMaxValue";
		// 
		// lblConfigRepeaterListenTimerSettingsMinIntervalNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterListenTimerSettingsMinIntervalNotSupported, "lblConfigRepeaterListenTimerSettingsMinIntervalNotSupported");
		this.lblConfigRepeaterListenTimerSettingsMinIntervalNotSupported.Name = "lblConfigRepeaterListenTimerSettingsMinIntervalNotSupported";
		// 
		// label179
		// 
		resources.ApplyResources(this.label179, "label179");
		this.label179.Name = "label179";
		// 
		// txtConfigRepeaterListenTimerSettingsMinInterval
		// 
		resources.ApplyResources(this.txtConfigRepeaterListenTimerSettingsMinInterval, "txtConfigRepeaterListenTimerSettingsMinInterval");
		this.txtConfigRepeaterListenTimerSettingsMinInterval.Name = "txtConfigRepeaterListenTimerSettingsMinInterval";
		// 
		// btnConfigRepeaterStartTimeRepeatWeeklyDaysClear
		// 
		resources.ApplyResources(this.btnConfigRepeaterStartTimeRepeatWeeklyDaysClear, "btnConfigRepeaterStartTimeRepeatWeeklyDaysClear");
		this.btnConfigRepeaterStartTimeRepeatWeeklyDaysClear.Name = "btnConfigRepeaterStartTimeRepeatWeeklyDaysClear";
		this.btnConfigRepeaterStartTimeRepeatWeeklyDaysClear.UseVisualStyleBackColor = true;
		this.btnConfigRepeaterStartTimeRepeatWeeklyDaysClear.Click += new System.EventHandler(this.btnConfigRepeaterStartTimeRepeatWeeklyDaysClear_Click);
		// 
		// btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll
		// 
		resources.ApplyResources(this.btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll, "btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll");
		this.btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll.Name = "btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll";
		this.btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll.UseVisualStyleBackColor = true;
		this.btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll.Click += new System.EventHandler(this.btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll_Click);
		// 
		// label175
		// 
		resources.ApplyResources(this.label175, "label175");
		this.label175.BackColor = System.Drawing.Color.WhiteSmoke;
		this.label175.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.label175.Name = "label175";
		// 
		// lblConfigRepeaterStartTimeRepeatWeeklyNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterStartTimeRepeatWeeklyNotSupported, "lblConfigRepeaterStartTimeRepeatWeeklyNotSupported");
		this.lblConfigRepeaterStartTimeRepeatWeeklyNotSupported.Name = "lblConfigRepeaterStartTimeRepeatWeeklyNotSupported";
		// 
		// label13
		// 
		resources.ApplyResources(this.label13, "label13");
		this.label13.Name = "label13";
		// 
		// lblConfigRepeaterMonthlyReadingStartDaySuffix
		// 
		resources.ApplyResources(this.lblConfigRepeaterMonthlyReadingStartDaySuffix, "lblConfigRepeaterMonthlyReadingStartDaySuffix");
		this.lblConfigRepeaterMonthlyReadingStartDaySuffix.Name = "lblConfigRepeaterMonthlyReadingStartDaySuffix";
		// 
		// lblConfigRepeaterStartTimeRepeatWeekly
		// 
		resources.ApplyResources(this.lblConfigRepeaterStartTimeRepeatWeekly, "lblConfigRepeaterStartTimeRepeatWeekly");
		this.lblConfigRepeaterStartTimeRepeatWeekly.Name = "lblConfigRepeaterStartTimeRepeatWeekly";
		// 
		// comboConfigureRepeaterMonthlyReadingStartDay
		// 
		this.comboConfigureRepeaterMonthlyReadingStartDay.FormattingEnabled = true;
		this.comboConfigureRepeaterMonthlyReadingStartDay.Items.AddRange(new object[] {
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items1"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items2"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items3"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items4"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items5"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items6"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items7"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items8"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items9"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items10"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items11"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items12"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items13"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items14"),
            resources.GetString("comboConfigureRepeaterMonthlyReadingStartDay.Items15")});
		resources.ApplyResources(this.comboConfigureRepeaterMonthlyReadingStartDay, "comboConfigureRepeaterMonthlyReadingStartDay");
		this.comboConfigureRepeaterMonthlyReadingStartDay.Name = "comboConfigureRepeaterMonthlyReadingStartDay";
		// 
		// lblStartTime
		// 
		resources.ApplyResources(this.lblStartTime, "lblStartTime");
		this.lblStartTime.BackColor = System.Drawing.Color.WhiteSmoke;
		this.lblStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblStartTime.Name = "lblStartTime";
		// 
		// lblConfigRepeaterMonthlyReadingStartDayPrefix
		// 
		resources.ApplyResources(this.lblConfigRepeaterMonthlyReadingStartDayPrefix, "lblConfigRepeaterMonthlyReadingStartDayPrefix");
		this.lblConfigRepeaterMonthlyReadingStartDayPrefix.Name = "lblConfigRepeaterMonthlyReadingStartDayPrefix";
		// 
		// label33
		// 
		resources.ApplyResources(this.label33, "label33");
		this.label33.Name = "label33";
		// 
		// lblConfigRepeaterMonthlyReadingStartTimeNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported, "lblConfigRepeaterMonthlyReadingStartTimeNotSupported");
		this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Name = "lblConfigRepeaterMonthlyReadingStartTimeNotSupported";
		// 
		// checkConfigRepeaterStartTimeRepeatWeeklyDays31
		// 
		resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays31, "checkConfigRepeaterStartTimeRepeatWeeklyDays31");
		this.checkConfigRepeaterStartTimeRepeatWeeklyDays31.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays31";
		this.checkConfigRepeaterStartTimeRepeatWeeklyDays31.UseVisualStyleBackColor = true;
		// 
		// lblConfigRepeaterMonthlyReadingListenTimerNotSupported
		// 
		resources.ApplyResources(this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported, "lblConfigRepeaterMonthlyReadingListenTimerNotSupported");
		this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Name = "lblConfigRepeaterMonthlyReadingListenTimerNotSupported";
		// 
		// checkConfigRepeaterStartTimeWeekdayThursday
		// 
		resources.ApplyResources(this.checkConfigRepeaterStartTimeWeekdayThursday, "checkConfigRepeaterStartTimeWeekdayThursday");
		this.checkConfigRepeaterStartTimeWeekdayThursday.Name = "checkConfigRepeaterStartTimeWeekdayThursday";
	}
}
}
