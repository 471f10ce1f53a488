namespace GalveZa
{
    partial class GalveZa
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalveZa));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.txtConfigRepeaterID = new System.Windows.Forms.TextBox();
            this.btnConfigRepeaterConnect = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtConfigRepeaterListenTimer = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterPauseTimer = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterStartupReedTimer = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterMinRSSI = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterAcceptedRepeaterId3 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterAcceptedRepeaterId2 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterAcceptedRepeaterId1 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterAcceptedRepeaterId0 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterNextHopRepeaterId = new System.Windows.Forms.TextBox();
            this.checkConfigRepeaterAppendRssi = new System.Windows.Forms.CheckBox();
            this.btnConfigRepeaterRestart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblAppendRSSI = new System.Windows.Forms.Label();
            this.btnConfigRepeaterApplyChanges = new System.Windows.Forms.Button();
            this.btnConfigRepeaterDisconnect = new System.Windows.Forms.Button();
            this.comboConfigRepeaterMbusFrameFormatOutput = new System.Windows.Forms.ComboBox();
            this.comboConfigRepeaterMbusInput = new System.Windows.Forms.ComboBox();
            this.comboConfigRepeaterMbusOutput = new System.Windows.Forms.ComboBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabConfigRepeater = new System.Windows.Forms.TabPage();
            this.tabControlConfigRepeater = new System.Windows.Forms.TabControl();
            this.tabConfigRepeaterBasic = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblEncryptionInfo = new System.Windows.Forms.Label();
            this.comboConfigRepeaterEncryptionMode = new System.Windows.Forms.ComboBox();
            this.lblConfigRepeaterAntennaGainNotSupportedByDevice = new System.Windows.Forms.Label();
            this.lblAesInfo_3 = new System.Windows.Forms.Label();
            this.lblConfigRepeaterAntennaGainNotSupported = new System.Windows.Forms.Label();
            this.comboConfigRepeaterAntennaGain = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.lblAntennaGain = new System.Windows.Forms.Label();
            this.lblMinInstallRssi = new System.Windows.Forms.Label();
            this.lblMBusMode = new System.Windows.Forms.Label();
            this.tabConfigRepeaterTimers = new System.Windows.Forms.TabPage();
            this.lblConfigRepeaterMonthlyReadingStartDaySuffix = new System.Windows.Forms.Label();
            this.comboConfigureRepeaterMonthlyReadingStartDay = new System.Windows.Forms.ComboBox();
            this.lblConfigRepeaterMonthlyReadingStartDayPrefix = new System.Windows.Forms.Label();
            this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported = new System.Windows.Forms.Label();
            this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported = new System.Windows.Forms.Label();
            this.txtConfigRepeaterMonthlyReadingListenTimer = new System.Windows.Forms.TextBox();
            this.lblConfigRepeaterMonthlyReadingListenTimerExplanation = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.datePickerConfigRepeaterMonthlyReadingStartTime = new System.Windows.Forms.DateTimePicker();
            this.checkConfigRepeaterMonthlyReading = new System.Windows.Forms.CheckBox();
            this.comboConfigRepeaterSupressionTimer = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblConfigRepeaterStartTimeWeekday = new System.Windows.Forms.Label();
            this.comboConfigureRepeaterPeriod = new System.Windows.Forms.ComboBox();
            this.datePickerConfigRepeaterStartTime = new System.Windows.Forms.DateTimePicker();
            this.checkConfigRepeaterStartTime = new System.Windows.Forms.CheckBox();
            this.checkConfigRepeaterStartTimeWeekdaySunday = new System.Windows.Forms.CheckBox();
            this.lblMagnetReedTime = new System.Windows.Forms.Label();
            this.lblSupression = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.checkConfigRepeaterStartTimeWeekdayMonday = new System.Windows.Forms.CheckBox();
            this.lblListen = new System.Windows.Forms.Label();
            this.checkConfigRepeaterStartTimeWeekdaySaturday = new System.Windows.Forms.CheckBox();
            this.lblMonthly = new System.Windows.Forms.Label();
            this.checkConfigRepeaterStartTimeWeekdayTuesday = new System.Windows.Forms.CheckBox();
            this.checkConfigRepeaterStartTimeWeekdayFriday = new System.Windows.Forms.CheckBox();
            this.checkConfigRepeaterStartTimeWeekdayWednesday = new System.Windows.Forms.CheckBox();
            this.checkConfigRepeaterStartTimeWeekdayThursday = new System.Windows.Forms.CheckBox();
            this.tabConfigRepeaterRouting = new System.Windows.Forms.TabPage();
            this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported = new System.Windows.Forms.Label();
            this.lblNextHop = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblRetransmitt = new System.Windows.Forms.Label();
            this.lblConfigRepeaterRouteAllMessagesNotSupported = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.comboConfigRepeaterRouteAllMessages = new System.Windows.Forms.ComboBox();
            this.lblConfigRepeaterRouteAllMessages = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtConfigRepeaterAcceptedManufacturerID11 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterAcceptedManufacturerID10 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtConfigRepeaterAcceptedManufacturerID9 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterAcceptedManufacturerID0 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtConfigRepeaterAcceptedManufacturerID1 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterAcceptedManufacturerID2 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterAcceptedManufacturerID8 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterMaxHops = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterAcceptedManufacturerID7 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtConfigRepeaterAcceptedManufacturerID6 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtConfigRepeaterAcceptedManufacturerID5 = new System.Windows.Forms.TextBox();
            this.checkConfigRepeaterOnlyRouteLongPackets = new System.Windows.Forms.CheckBox();
            this.txtConfigRepeaterAcceptedManufacturerID4 = new System.Windows.Forms.TextBox();
            this.lblConfigRepeaterRouteOnlyLongPackets = new System.Windows.Forms.Label();
            this.txtConfigRepeaterAcceptedManufacturerID3 = new System.Windows.Forms.TextBox();
            this.lblRouteMessages = new System.Windows.Forms.Label();
            this.lblLongestPackets = new System.Windows.Forms.Label();
            this.lblConfigRepeaterManufacturerNotSupported = new System.Windows.Forms.Label();
            this.tabConfigRepeaterManualMeters = new System.Windows.Forms.TabPage();
            this.label92 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtConfigRepeaterManualMetersAddIdentificationNumber5 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterManualMetersAddManufacturingCode5 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterManualMetersAddIdentificationNumber4 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterManualMetersAddManufacturingCode4 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterManualMetersAddIdentificationNumber3 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterManualMetersAddManufacturingCode3 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterManualMetersAddIdentificationNumber2 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterManualMetersAddManufacturingCode2 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterManualMetersAddIdentificationNumber1 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterManualMetersAddManufacturingCode1 = new System.Windows.Forms.TextBox();
            this.dataGridConfigRepeaterManualMeters = new GalveZa.CustomDataGridView();
            this.label99 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.lblAddManual = new System.Windows.Forms.Label();
            this.lblConfigRepeaterAutomaticMeterInstallationNotSupported = new System.Windows.Forms.Label();
            this.lblAutomaticInstallation = new System.Windows.Forms.Label();
            this.lblLoadAllMeter = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.btnConfigRepeaterManualMetersAdd = new System.Windows.Forms.Button();
            this.checkConfigRepeaterAutomaticMeterInstallation = new System.Windows.Forms.CheckBox();
            this.txtConfigRepeaterManualMetersAddIdentificationNumber0 = new System.Windows.Forms.TextBox();
            this.txtConfigRepeaterManualMetersAddManufacturingCode0 = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.lblConfigRepeaterMetersNumberOfAvailableSlots = new System.Windows.Forms.Label();
            this.txtConfigRepeaterManualMetersNumberOfSlotsUsed = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btnConfigRepeaterManualMetersGetAll = new System.Windows.Forms.Button();
            this.btnConfigRepeaterManualMetersDeleteSelected = new System.Windows.Forms.Button();
            this.btnConfigRepeaterManualMetersDeleteAll = new System.Windows.Forms.Button();
            this.tabConfigRepeaterClock = new System.Windows.Forms.TabPage();
            this.txtConfigRepeaterCurrentTime = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtConfigRepeaterClockDiff = new System.Windows.Forms.TextBox();
            this.btnConfigRepeaterSyncClock = new System.Windows.Forms.Button();
            this.lblClockSync = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.lblAes_info2 = new System.Windows.Forms.Label();
            this.lblAes_info = new System.Windows.Forms.Label();
            this.txtConfigRepeaterAesKey = new System.Windows.Forms.TextBox();
            this.lblConfigRepeaterVersion = new System.Windows.Forms.Label();
            this.lblConfigRepeaterExpectedBatteryLife = new System.Windows.Forms.Label();
            this.tabConfigPulseMeter = new System.Windows.Forms.TabPage();
            this.label59 = new System.Windows.Forms.Label();
            this.txtConfigPulseMeterFabricationId = new System.Windows.Forms.TextBox();
            this.txtConfigPulseMeterPulseFactorDenominator = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.txtConfigPulseMeterPulseFactorNumerator = new System.Windows.Forms.TextBox();
            this.datePickerConfigPulseMeterDueTime2 = new System.Windows.Forms.DateTimePicker();
            this.datePickerConfigPulseMeterDueDate2 = new System.Windows.Forms.DateTimePicker();
            this.comboConfigPulseMeterDueDateType2 = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.datePickerConfigPulseMeterDueTime1 = new System.Windows.Forms.DateTimePicker();
            this.datePickerConfigPulseMeterDueDate1 = new System.Windows.Forms.DateTimePicker();
            this.comboConfigPulseMeterDueDateType1 = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.datePickerConfigPulseMeterDueTime0 = new System.Windows.Forms.DateTimePicker();
            this.datePickerConfigPulseMeterDueDate0 = new System.Windows.Forms.DateTimePicker();
            this.comboConfigPulseMeterDueDateType0 = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.txtConfigPulseMeterPulse = new System.Windows.Forms.TextBox();
            this.btnConfigPulseMeterSyncClock = new System.Windows.Forms.Button();
            this.txtConfigPulseMeterClockDiff = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtConfigPulseMeterCurrentTime = new System.Windows.Forms.TextBox();
            this.comboConfigPulseMeterNodeType = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.lblConfigPulseMeterVifUnit = new System.Windows.Forms.Label();
            this.comboConfigPulseMeterVifType = new System.Windows.Forms.ComboBox();
            this.comboConfigPulseMeterVifValue = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.lblConfigPulseMeterVifValue = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtConfigPulseMeterNewAesKey = new System.Windows.Forms.TextBox();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtConfigPulseMeterAesKey = new System.Windows.Forms.TextBox();
            this.comboConfigPulseMeterMbusInput = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.comboConfigPulseMeterMbusOutput = new System.Windows.Forms.ComboBox();
            this.txtConfigPulseMeterID = new System.Windows.Forms.TextBox();
            this.btnConfigPulseMeterConnect = new System.Windows.Forms.Button();
            this.comboConfigPulseMeterMbusFrameFormatOutput = new System.Windows.Forms.ComboBox();
            this.lblConfigPulseMeterVersion = new System.Windows.Forms.Label();
            this.btnConfigPulseMeterDisconnect = new System.Windows.Forms.Button();
            this.label55 = new System.Windows.Forms.Label();
            this.btnConfigPulseMeterApplyChanges = new System.Windows.Forms.Button();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.btnConfigPulseMeterRestart = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.txtConfigPulseMeterMeterId = new System.Windows.Forms.TextBox();
            this.txtConfigPulseMeterTxInterval = new System.Windows.Forms.TextBox();
            this.tabPacketSnifferV2 = new System.Windows.Forms.TabPage();
            this.dataGridCompleteLog = new GalveZa.CustomDataGridView();
            this.chkBoxSnifferLogToFile = new System.Windows.Forms.CheckBox();
            this.bClearLog = new System.Windows.Forms.Button();
            this.chkBoxFilterRepeaterData = new System.Windows.Forms.CheckBox();
            this.chkBoxOnlyLastPacket = new System.Windows.Forms.CheckBox();
            this.tabFiltering = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridMeters = new GalveZa.CustomDataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chkBoxListRepeaters = new System.Windows.Forms.CheckedListBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkBoxListColumns = new System.Windows.Forms.CheckedListBox();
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
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label3 = new System.Windows.Forms.Label();
            this.btnControlDongle = new System.Windows.Forms.Button();
            this.lblIdentifiedDongle = new System.Windows.Forms.Label();
            this.comboComPorts = new System.Windows.Forms.ComboBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.logfile_textbox = new System.Windows.Forms.TextBox();
            this.chkLogToFile = new System.Windows.Forms.CheckBox();
            this.btnStartLogging = new System.Windows.Forms.Button();
            this.bgwDongleConnect = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigRepeaterConnect = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigRepeaterRestart = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigRepeaterApplyChanges = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigRepeaterSyncClock = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigRepeaterManualMetersGetAll = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigRepeaterManualMetersAdd = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigRepeaterManualMetersDeleteSelected = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigRepeaterManualMetersDeleteAll = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigPulseMeterConnect = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigPulseMeterRestart = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigPulseMeterApplyChanges = new System.ComponentModel.BackgroundWorker();
            this.bgwConfigPulseMeterSyncClock = new System.ComponentModel.BackgroundWorker();
            this.tabControl.SuspendLayout();
            this.tabConfigRepeater.SuspendLayout();
            this.tabControlConfigRepeater.SuspendLayout();
            this.tabConfigRepeaterBasic.SuspendLayout();
            this.tabConfigRepeaterTimers.SuspendLayout();
            this.tabConfigRepeaterRouting.SuspendLayout();
            this.tabConfigRepeaterManualMeters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridConfigRepeaterManualMeters)).BeginInit();
            this.tabConfigRepeaterClock.SuspendLayout();
            this.tabConfigPulseMeter.SuspendLayout();
            this.tabPacketSnifferV2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCompleteLog)).BeginInit();
            this.tabFiltering.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMeters)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabCustomControl.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Configure Repeater ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtConfigRepeaterID
            // 
            this.txtConfigRepeaterID.Location = new System.Drawing.Point(190, 14);
            this.txtConfigRepeaterID.MaxLength = 8;
            this.txtConfigRepeaterID.Name = "txtConfigRepeaterID";
            this.txtConfigRepeaterID.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterID.TabIndex = 1;
            this.txtConfigRepeaterID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConfigureRepeaterID_KeyDown);
            // 
            // btnConfigRepeaterConnect
            // 
            this.btnConfigRepeaterConnect.Location = new System.Drawing.Point(332, 12);
            this.btnConfigRepeaterConnect.Name = "btnConfigRepeaterConnect";
            this.btnConfigRepeaterConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConfigRepeaterConnect.TabIndex = 2;
            this.btnConfigRepeaterConnect.Text = "Connect";
            this.btnConfigRepeaterConnect.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterConnect.Click += new System.EventHandler(this.btnConnectRepeater_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "MBUS input mode:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Supression timer:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Listen/pause timers:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(24, 145);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Min install RSSI:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(34, 264);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 13);
            this.label13.TabIndex = 11;
            this.label13.Text = "Magnet/reed timer:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 241);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Append RSSI:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 129);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 13);
            this.label11.TabIndex = 17;
            this.label11.Text = "Retransmitt repeater:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 100);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(105, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = "Retransmitt repeater:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(105, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "Retransmitt repeater:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(18, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(95, 13);
            this.label17.TabIndex = 13;
            this.label17.Text = "Next hop repeater:";
            // 
            // txtConfigRepeaterListenTimer
            // 
            this.txtConfigRepeaterListenTimer.Location = new System.Drawing.Point(164, 77);
            this.txtConfigRepeaterListenTimer.MaxLength = 5;
            this.txtConfigRepeaterListenTimer.Name = "txtConfigRepeaterListenTimer";
            this.txtConfigRepeaterListenTimer.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterListenTimer.TabIndex = 21;
            this.txtConfigRepeaterListenTimer.TextChanged += new System.EventHandler(this.txtConfigRepeaterListenTimer_TextChanged);
            // 
            // txtConfigRepeaterPauseTimer
            // 
            this.txtConfigRepeaterPauseTimer.Location = new System.Drawing.Point(281, 77);
            this.txtConfigRepeaterPauseTimer.MaxLength = 5;
            this.txtConfigRepeaterPauseTimer.Name = "txtConfigRepeaterPauseTimer";
            this.txtConfigRepeaterPauseTimer.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterPauseTimer.TabIndex = 22;
            this.txtConfigRepeaterPauseTimer.TextChanged += new System.EventHandler(this.txtConfigRepeaterPauseTimer_TextChanged);
            // 
            // txtConfigRepeaterStartupReedTimer
            // 
            this.txtConfigRepeaterStartupReedTimer.Location = new System.Drawing.Point(184, 264);
            this.txtConfigRepeaterStartupReedTimer.MaxLength = 5;
            this.txtConfigRepeaterStartupReedTimer.Name = "txtConfigRepeaterStartupReedTimer";
            this.txtConfigRepeaterStartupReedTimer.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterStartupReedTimer.TabIndex = 23;
            // 
            // txtConfigRepeaterMinRSSI
            // 
            this.txtConfigRepeaterMinRSSI.Location = new System.Drawing.Point(169, 144);
            this.txtConfigRepeaterMinRSSI.Name = "txtConfigRepeaterMinRSSI";
            this.txtConfigRepeaterMinRSSI.Size = new System.Drawing.Size(121, 20);
            this.txtConfigRepeaterMinRSSI.TabIndex = 24;
            // 
            // txtConfigRepeaterAcceptedRepeaterId3
            // 
            this.txtConfigRepeaterAcceptedRepeaterId3.Location = new System.Drawing.Point(168, 127);
            this.txtConfigRepeaterAcceptedRepeaterId3.MaxLength = 8;
            this.txtConfigRepeaterAcceptedRepeaterId3.Name = "txtConfigRepeaterAcceptedRepeaterId3";
            this.txtConfigRepeaterAcceptedRepeaterId3.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterAcceptedRepeaterId3.TabIndex = 29;
            // 
            // txtConfigRepeaterAcceptedRepeaterId2
            // 
            this.txtConfigRepeaterAcceptedRepeaterId2.Location = new System.Drawing.Point(168, 98);
            this.txtConfigRepeaterAcceptedRepeaterId2.MaxLength = 8;
            this.txtConfigRepeaterAcceptedRepeaterId2.Name = "txtConfigRepeaterAcceptedRepeaterId2";
            this.txtConfigRepeaterAcceptedRepeaterId2.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterAcceptedRepeaterId2.TabIndex = 28;
            // 
            // txtConfigRepeaterAcceptedRepeaterId1
            // 
            this.txtConfigRepeaterAcceptedRepeaterId1.Location = new System.Drawing.Point(168, 74);
            this.txtConfigRepeaterAcceptedRepeaterId1.MaxLength = 8;
            this.txtConfigRepeaterAcceptedRepeaterId1.Name = "txtConfigRepeaterAcceptedRepeaterId1";
            this.txtConfigRepeaterAcceptedRepeaterId1.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterAcceptedRepeaterId1.TabIndex = 27;
            // 
            // txtConfigRepeaterAcceptedRepeaterId0
            // 
            this.txtConfigRepeaterAcceptedRepeaterId0.Location = new System.Drawing.Point(168, 46);
            this.txtConfigRepeaterAcceptedRepeaterId0.MaxLength = 8;
            this.txtConfigRepeaterAcceptedRepeaterId0.Name = "txtConfigRepeaterAcceptedRepeaterId0";
            this.txtConfigRepeaterAcceptedRepeaterId0.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterAcceptedRepeaterId0.TabIndex = 26;
            // 
            // txtConfigRepeaterNextHopRepeaterId
            // 
            this.txtConfigRepeaterNextHopRepeaterId.Location = new System.Drawing.Point(168, 18);
            this.txtConfigRepeaterNextHopRepeaterId.MaxLength = 8;
            this.txtConfigRepeaterNextHopRepeaterId.Name = "txtConfigRepeaterNextHopRepeaterId";
            this.txtConfigRepeaterNextHopRepeaterId.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterNextHopRepeaterId.TabIndex = 25;
            this.txtConfigRepeaterNextHopRepeaterId.TextChanged += new System.EventHandler(this.txtConfigRepeaterNextHopRepeaterId_TextChanged);
            // 
            // checkConfigRepeaterAppendRssi
            // 
            this.checkConfigRepeaterAppendRssi.AutoSize = true;
            this.checkConfigRepeaterAppendRssi.Location = new System.Drawing.Point(168, 239);
            this.checkConfigRepeaterAppendRssi.Name = "checkConfigRepeaterAppendRssi";
            this.checkConfigRepeaterAppendRssi.Size = new System.Drawing.Size(47, 17);
            this.checkConfigRepeaterAppendRssi.TabIndex = 32;
            this.checkConfigRepeaterAppendRssi.Text = "YES";
            this.checkConfigRepeaterAppendRssi.UseVisualStyleBackColor = true;
            // 
            // btnConfigRepeaterRestart
            // 
            this.btnConfigRepeaterRestart.Enabled = false;
            this.btnConfigRepeaterRestart.Location = new System.Drawing.Point(494, 12);
            this.btnConfigRepeaterRestart.Name = "btnConfigRepeaterRestart";
            this.btnConfigRepeaterRestart.Size = new System.Drawing.Size(75, 23);
            this.btnConfigRepeaterRestart.TabIndex = 38;
            this.btnConfigRepeaterRestart.Text = "Restart";
            this.btnConfigRepeaterRestart.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterRestart.Click += new System.EventHandler(this.btnRestartRepeater_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(305, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(191, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "Value: [0 .. 100], Empty or 0 = not used";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(293, 267);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Minutes: [1 .. 1000]";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(396, 78);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(171, 13);
            this.label22.TabIndex = 42;
            this.label22.Text = "Minutes: [0 .. 65000]. 0 = Not used";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(273, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(44, 13);
            this.label24.TabIndex = 40;
            this.label24.Text = "Minutes";
            // 
            // lblAppendRSSI
            // 
            this.lblAppendRSSI.AutoSize = true;
            this.lblAppendRSSI.Location = new System.Drawing.Point(304, 239);
            this.lblAppendRSSI.Name = "lblAppendRSSI";
            this.lblAppendRSSI.Size = new System.Drawing.Size(352, 13);
            this.lblAppendRSSI.TabIndex = 50;
            this.lblAppendRSSI.Text = "RSSI value is added by the repeater to all data, refer manual for more info";
            // 
            // btnConfigRepeaterApplyChanges
            // 
            this.btnConfigRepeaterApplyChanges.Location = new System.Drawing.Point(22, 619);
            this.btnConfigRepeaterApplyChanges.Name = "btnConfigRepeaterApplyChanges";
            this.btnConfigRepeaterApplyChanges.Size = new System.Drawing.Size(131, 23);
            this.btnConfigRepeaterApplyChanges.TabIndex = 51;
            this.btnConfigRepeaterApplyChanges.Text = "Apply Changes";
            this.btnConfigRepeaterApplyChanges.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterApplyChanges.Click += new System.EventHandler(this.btnConfigRepeaterApplyChanges_Click);
            // 
            // btnConfigRepeaterDisconnect
            // 
            this.btnConfigRepeaterDisconnect.AutoSize = true;
            this.btnConfigRepeaterDisconnect.Enabled = false;
            this.btnConfigRepeaterDisconnect.Location = new System.Drawing.Point(413, 12);
            this.btnConfigRepeaterDisconnect.Name = "btnConfigRepeaterDisconnect";
            this.btnConfigRepeaterDisconnect.Size = new System.Drawing.Size(75, 23);
            this.btnConfigRepeaterDisconnect.TabIndex = 53;
            this.btnConfigRepeaterDisconnect.Text = "Disconnect";
            this.btnConfigRepeaterDisconnect.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterDisconnect.Click += new System.EventHandler(this.btnDisconnectRepeater_Click);
            // 
            // comboConfigRepeaterMbusFrameFormatOutput
            // 
            this.comboConfigRepeaterMbusFrameFormatOutput.FormattingEnabled = true;
            this.comboConfigRepeaterMbusFrameFormatOutput.Location = new System.Drawing.Point(169, 113);
            this.comboConfigRepeaterMbusFrameFormatOutput.Name = "comboConfigRepeaterMbusFrameFormatOutput";
            this.comboConfigRepeaterMbusFrameFormatOutput.Size = new System.Drawing.Size(121, 21);
            this.comboConfigRepeaterMbusFrameFormatOutput.TabIndex = 54;
            // 
            // comboConfigRepeaterMbusInput
            // 
            this.comboConfigRepeaterMbusInput.FormattingEnabled = true;
            this.comboConfigRepeaterMbusInput.Location = new System.Drawing.Point(169, 62);
            this.comboConfigRepeaterMbusInput.Name = "comboConfigRepeaterMbusInput";
            this.comboConfigRepeaterMbusInput.Size = new System.Drawing.Size(121, 21);
            this.comboConfigRepeaterMbusInput.TabIndex = 55;
            this.comboConfigRepeaterMbusInput.Visible = false;
            // 
            // comboConfigRepeaterMbusOutput
            // 
            this.comboConfigRepeaterMbusOutput.FormattingEnabled = true;
            this.comboConfigRepeaterMbusOutput.Location = new System.Drawing.Point(169, 88);
            this.comboConfigRepeaterMbusOutput.Name = "comboConfigRepeaterMbusOutput";
            this.comboConfigRepeaterMbusOutput.Size = new System.Drawing.Size(120, 21);
            this.comboConfigRepeaterMbusOutput.TabIndex = 56;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabConfigRepeater);
            this.tabControl.Controls.Add(this.tabConfigPulseMeter);
            this.tabControl.Controls.Add(this.tabPacketSnifferV2);
            this.tabControl.Controls.Add(this.tabCustomControl);
            this.tabControl.Location = new System.Drawing.Point(3, 42);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1389, 690);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl.TabIndex = 57;
            // 
            // tabConfigRepeater
            // 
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
            this.tabConfigRepeater.Controls.Add(this.btnConfigRepeaterRestart);
            this.tabConfigRepeater.Location = new System.Drawing.Point(4, 22);
            this.tabConfigRepeater.Name = "tabConfigRepeater";
            this.tabConfigRepeater.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfigRepeater.Size = new System.Drawing.Size(1381, 664);
            this.tabConfigRepeater.TabIndex = 0;
            this.tabConfigRepeater.Text = "Config Repeater";
            this.tabConfigRepeater.UseVisualStyleBackColor = true;
            // 
            // tabControlConfigRepeater
            // 
            this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterBasic);
            this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterTimers);
            this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterRouting);
            this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterManualMeters);
            this.tabControlConfigRepeater.Controls.Add(this.tabConfigRepeaterClock);
            this.tabControlConfigRepeater.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlConfigRepeater.Location = new System.Drawing.Point(18, 98);
            this.tabControlConfigRepeater.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlConfigRepeater.Name = "tabControlConfigRepeater";
            this.tabControlConfigRepeater.SelectedIndex = 0;
            this.tabControlConfigRepeater.Size = new System.Drawing.Size(1336, 516);
            this.tabControlConfigRepeater.TabIndex = 235;
            this.tabControlConfigRepeater.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControlConfigRepeater_DrawItem);
            // 
            // tabConfigRepeaterBasic
            // 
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
            this.tabConfigRepeaterBasic.Controls.Add(this.lblMinInstallRssi);
            this.tabConfigRepeaterBasic.Controls.Add(this.lblMBusMode);
            this.tabConfigRepeaterBasic.Controls.Add(this.label12);
            this.tabConfigRepeaterBasic.Controls.Add(this.txtConfigRepeaterMinRSSI);
            this.tabConfigRepeaterBasic.Controls.Add(this.label2);
            this.tabConfigRepeaterBasic.Location = new System.Drawing.Point(4, 22);
            this.tabConfigRepeaterBasic.Margin = new System.Windows.Forms.Padding(2);
            this.tabConfigRepeaterBasic.Name = "tabConfigRepeaterBasic";
            this.tabConfigRepeaterBasic.Padding = new System.Windows.Forms.Padding(2);
            this.tabConfigRepeaterBasic.Size = new System.Drawing.Size(1328, 490);
            this.tabConfigRepeaterBasic.TabIndex = 0;
            this.tabConfigRepeaterBasic.Text = "Basic";
            this.tabConfigRepeaterBasic.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(24, 114);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(135, 13);
            this.label18.TabIndex = 236;
            this.label18.Text = "MBUS output frame format:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(103, 13);
            this.label9.TabIndex = 235;
            this.label9.Text = "MBUS output mode:";
            // 
            // lblEncryptionInfo
            // 
            this.lblEncryptionInfo.AutoSize = true;
            this.lblEncryptionInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblEncryptionInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEncryptionInfo.Location = new System.Drawing.Point(683, 15);
            this.lblEncryptionInfo.Name = "lblEncryptionInfo";
            this.lblEncryptionInfo.Size = new System.Drawing.Size(338, 28);
            this.lblEncryptionInfo.TabIndex = 211;
            this.lblEncryptionInfo.Text = "Enter AES key here if encryption have been enabled on the repeater. \r\nAES key is " +
    "also needed to enable/disable encryption. ";
            // 
            // comboConfigRepeaterEncryptionMode
            // 
            this.comboConfigRepeaterEncryptionMode.FormattingEnabled = true;
            this.comboConfigRepeaterEncryptionMode.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30"});
            this.comboConfigRepeaterEncryptionMode.Location = new System.Drawing.Point(168, 20);
            this.comboConfigRepeaterEncryptionMode.Name = "comboConfigRepeaterEncryptionMode";
            this.comboConfigRepeaterEncryptionMode.Size = new System.Drawing.Size(461, 21);
            this.comboConfigRepeaterEncryptionMode.TabIndex = 209;
            this.comboConfigRepeaterEncryptionMode.Visible = false;
            // 
            // lblConfigRepeaterAntennaGainNotSupportedByDevice
            // 
            this.lblConfigRepeaterAntennaGainNotSupportedByDevice.AutoSize = true;
            this.lblConfigRepeaterAntennaGainNotSupportedByDevice.Location = new System.Drawing.Point(307, 174);
            this.lblConfigRepeaterAntennaGainNotSupportedByDevice.Name = "lblConfigRepeaterAntennaGainNotSupportedByDevice";
            this.lblConfigRepeaterAntennaGainNotSupportedByDevice.Size = new System.Drawing.Size(123, 13);
            this.lblConfigRepeaterAntennaGainNotSupportedByDevice.TabIndex = 234;
            this.lblConfigRepeaterAntennaGainNotSupportedByDevice.Text = "Not supported by device";
            this.lblConfigRepeaterAntennaGainNotSupportedByDevice.Visible = false;
            // 
            // lblAesInfo_3
            // 
            this.lblAesInfo_3.AutoSize = true;
            this.lblAesInfo_3.Location = new System.Drawing.Point(24, 21);
            this.lblAesInfo_3.Name = "lblAesInfo_3";
            this.lblAesInfo_3.Size = new System.Drawing.Size(60, 13);
            this.lblAesInfo_3.TabIndex = 208;
            this.lblAesInfo_3.Text = "Encryption:";
            this.lblAesInfo_3.Visible = false;
            // 
            // lblConfigRepeaterAntennaGainNotSupported
            // 
            this.lblConfigRepeaterAntennaGainNotSupported.AutoSize = true;
            this.lblConfigRepeaterAntennaGainNotSupported.Location = new System.Drawing.Point(168, 176);
            this.lblConfigRepeaterAntennaGainNotSupported.Name = "lblConfigRepeaterAntennaGainNotSupported";
            this.lblConfigRepeaterAntennaGainNotSupported.Size = new System.Drawing.Size(74, 13);
            this.lblConfigRepeaterAntennaGainNotSupported.TabIndex = 233;
            this.lblConfigRepeaterAntennaGainNotSupported.Text = "Not supported";
            this.lblConfigRepeaterAntennaGainNotSupported.Visible = false;
            // 
            // comboConfigRepeaterAntennaGain
            // 
            this.comboConfigRepeaterAntennaGain.FormattingEnabled = true;
            this.comboConfigRepeaterAntennaGain.Location = new System.Drawing.Point(170, 174);
            this.comboConfigRepeaterAntennaGain.Name = "comboConfigRepeaterAntennaGain";
            this.comboConfigRepeaterAntennaGain.Size = new System.Drawing.Size(120, 21);
            this.comboConfigRepeaterAntennaGain.TabIndex = 232;
            this.comboConfigRepeaterAntennaGain.Visible = false;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(26, 175);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(73, 13);
            this.label88.TabIndex = 231;
            this.label88.Text = "Antenna gain:";
            // 
            // lblAntennaGain
            // 
            this.lblAntennaGain.AutoSize = true;
            this.lblAntennaGain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAntennaGain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAntennaGain.Location = new System.Drawing.Point(682, 174);
            this.lblAntennaGain.Name = "lblAntennaGain";
            this.lblAntennaGain.Size = new System.Drawing.Size(536, 41);
            this.lblAntennaGain.TabIndex = 211;
            this.lblAntennaGain.Text = resources.GetString("lblAntennaGain.Text");
            // 
            // lblMinInstallRssi
            // 
            this.lblMinInstallRssi.AutoSize = true;
            this.lblMinInstallRssi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMinInstallRssi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMinInstallRssi.Location = new System.Drawing.Point(682, 130);
            this.lblMinInstallRssi.Name = "lblMinInstallRssi";
            this.lblMinInstallRssi.Size = new System.Drawing.Size(556, 41);
            this.lblMinInstallRssi.TabIndex = 211;
            this.lblMinInstallRssi.Text = resources.GetString("lblMinInstallRssi.Text");
            // 
            // lblMBusMode
            // 
            this.lblMBusMode.AutoSize = true;
            this.lblMBusMode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMBusMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMBusMode.Location = new System.Drawing.Point(682, 63);
            this.lblMBusMode.Name = "lblMBusMode";
            this.lblMBusMode.Size = new System.Drawing.Size(380, 54);
            this.lblMBusMode.TabIndex = 211;
            this.lblMBusMode.Text = "Note: The repeater accepts C and T mode simultaneous.  \r\nDon´t set S mode for outp" +
    "ut.\r\nOMS compatible modes are T mode Frameformat A and C mode Frameformat A\r\nKams" +
    "trup system use C mode Frameformat B";
            // 
            // tabConfigRepeaterTimers
            // 
            this.tabConfigRepeaterTimers.Controls.Add(this.lblConfigRepeaterMonthlyReadingStartDaySuffix);
            this.tabConfigRepeaterTimers.Controls.Add(this.comboConfigureRepeaterMonthlyReadingStartDay);
            this.tabConfigRepeaterTimers.Controls.Add(this.lblConfigRepeaterMonthlyReadingStartDayPrefix);
            this.tabConfigRepeaterTimers.Controls.Add(this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported);
            this.tabConfigRepeaterTimers.Controls.Add(this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported);
            this.tabConfigRepeaterTimers.Controls.Add(this.txtConfigRepeaterMonthlyReadingListenTimer);
            this.tabConfigRepeaterTimers.Controls.Add(this.lblConfigRepeaterMonthlyReadingListenTimerExplanation);
            this.tabConfigRepeaterTimers.Controls.Add(this.label89);
            this.tabConfigRepeaterTimers.Controls.Add(this.label90);
            this.tabConfigRepeaterTimers.Controls.Add(this.datePickerConfigRepeaterMonthlyReadingStartTime);
            this.tabConfigRepeaterTimers.Controls.Add(this.checkConfigRepeaterMonthlyReading);
            this.tabConfigRepeaterTimers.Controls.Add(this.comboConfigRepeaterSupressionTimer);
            this.tabConfigRepeaterTimers.Controls.Add(this.label87);
            this.tabConfigRepeaterTimers.Controls.Add(this.txtConfigRepeaterPauseTimer);
            this.tabConfigRepeaterTimers.Controls.Add(this.txtConfigRepeaterListenTimer);
            this.tabConfigRepeaterTimers.Controls.Add(this.label24);
            this.tabConfigRepeaterTimers.Controls.Add(this.label22);
            this.tabConfigRepeaterTimers.Controls.Add(this.label8);
            this.tabConfigRepeaterTimers.Controls.Add(this.label33);
            this.tabConfigRepeaterTimers.Controls.Add(this.lblConfigRepeaterStartTimeWeekday);
            this.tabConfigRepeaterTimers.Controls.Add(this.label7);
            this.tabConfigRepeaterTimers.Controls.Add(this.comboConfigureRepeaterPeriod);
            this.tabConfigRepeaterTimers.Controls.Add(this.datePickerConfigRepeaterStartTime);
            this.tabConfigRepeaterTimers.Controls.Add(this.checkConfigRepeaterStartTime);
            this.tabConfigRepeaterTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdaySunday);
            this.tabConfigRepeaterTimers.Controls.Add(this.lblMagnetReedTime);
            this.tabConfigRepeaterTimers.Controls.Add(this.lblSupression);
            this.tabConfigRepeaterTimers.Controls.Add(this.lblStartTime);
            this.tabConfigRepeaterTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdayMonday);
            this.tabConfigRepeaterTimers.Controls.Add(this.lblListen);
            this.tabConfigRepeaterTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdaySaturday);
            this.tabConfigRepeaterTimers.Controls.Add(this.lblMonthly);
            this.tabConfigRepeaterTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdayTuesday);
            this.tabConfigRepeaterTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdayFriday);
            this.tabConfigRepeaterTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdayWednesday);
            this.tabConfigRepeaterTimers.Controls.Add(this.checkConfigRepeaterStartTimeWeekdayThursday);
            this.tabConfigRepeaterTimers.Controls.Add(this.label5);
            this.tabConfigRepeaterTimers.Controls.Add(this.txtConfigRepeaterStartupReedTimer);
            this.tabConfigRepeaterTimers.Controls.Add(this.label13);
            this.tabConfigRepeaterTimers.Location = new System.Drawing.Point(4, 22);
            this.tabConfigRepeaterTimers.Margin = new System.Windows.Forms.Padding(2);
            this.tabConfigRepeaterTimers.Name = "tabConfigRepeaterTimers";
            this.tabConfigRepeaterTimers.Padding = new System.Windows.Forms.Padding(2);
            this.tabConfigRepeaterTimers.Size = new System.Drawing.Size(1328, 490);
            this.tabConfigRepeaterTimers.TabIndex = 1;
            this.tabConfigRepeaterTimers.Text = "Timers";
            this.tabConfigRepeaterTimers.UseVisualStyleBackColor = true;
            // 
            // lblConfigRepeaterMonthlyReadingStartDaySuffix
            // 
            this.lblConfigRepeaterMonthlyReadingStartDaySuffix.AutoSize = true;
            this.lblConfigRepeaterMonthlyReadingStartDaySuffix.Location = new System.Drawing.Point(400, 345);
            this.lblConfigRepeaterMonthlyReadingStartDaySuffix.Name = "lblConfigRepeaterMonthlyReadingStartDaySuffix";
            this.lblConfigRepeaterMonthlyReadingStartDaySuffix.Size = new System.Drawing.Size(75, 13);
            this.lblConfigRepeaterMonthlyReadingStartDaySuffix.TabIndex = 239;
            this.lblConfigRepeaterMonthlyReadingStartDaySuffix.Text = "of each month";
            // 
            // comboConfigureRepeaterMonthlyReadingStartDay
            // 
            this.comboConfigureRepeaterMonthlyReadingStartDay.FormattingEnabled = true;
            this.comboConfigureRepeaterMonthlyReadingStartDay.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30"});
            this.comboConfigureRepeaterMonthlyReadingStartDay.Location = new System.Drawing.Point(338, 345);
            this.comboConfigureRepeaterMonthlyReadingStartDay.Name = "comboConfigureRepeaterMonthlyReadingStartDay";
            this.comboConfigureRepeaterMonthlyReadingStartDay.Size = new System.Drawing.Size(58, 21);
            this.comboConfigureRepeaterMonthlyReadingStartDay.TabIndex = 238;
            this.comboConfigureRepeaterMonthlyReadingStartDay.Visible = false;
            // 
            // lblConfigRepeaterMonthlyReadingStartDayPrefix
            // 
            this.lblConfigRepeaterMonthlyReadingStartDayPrefix.AutoSize = true;
            this.lblConfigRepeaterMonthlyReadingStartDayPrefix.Location = new System.Drawing.Point(293, 345);
            this.lblConfigRepeaterMonthlyReadingStartDayPrefix.Name = "lblConfigRepeaterMonthlyReadingStartDayPrefix";
            this.lblConfigRepeaterMonthlyReadingStartDayPrefix.Size = new System.Drawing.Size(40, 13);
            this.lblConfigRepeaterMonthlyReadingStartDayPrefix.TabIndex = 237;
            this.lblConfigRepeaterMonthlyReadingStartDayPrefix.Text = "on the ";
            // 
            // lblConfigRepeaterMonthlyReadingStartTimeNotSupported
            // 
            this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported.AutoSize = true;
            this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Location = new System.Drawing.Point(190, 345);
            this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Name = "lblConfigRepeaterMonthlyReadingStartTimeNotSupported";
            this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Size = new System.Drawing.Size(74, 13);
            this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported.TabIndex = 236;
            this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Text = "Not supported";
            this.lblConfigRepeaterMonthlyReadingStartTimeNotSupported.Visible = false;
            // 
            // lblConfigRepeaterMonthlyReadingListenTimerNotSupported
            // 
            this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported.AutoSize = true;
            this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Location = new System.Drawing.Point(190, 375);
            this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Name = "lblConfigRepeaterMonthlyReadingListenTimerNotSupported";
            this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Size = new System.Drawing.Size(74, 13);
            this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported.TabIndex = 235;
            this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Text = "Not supported";
            this.lblConfigRepeaterMonthlyReadingListenTimerNotSupported.Visible = false;
            // 
            // txtConfigRepeaterMonthlyReadingListenTimer
            // 
            this.txtConfigRepeaterMonthlyReadingListenTimer.Location = new System.Drawing.Point(188, 374);
            this.txtConfigRepeaterMonthlyReadingListenTimer.MaxLength = 5;
            this.txtConfigRepeaterMonthlyReadingListenTimer.Name = "txtConfigRepeaterMonthlyReadingListenTimer";
            this.txtConfigRepeaterMonthlyReadingListenTimer.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterMonthlyReadingListenTimer.TabIndex = 230;
            // 
            // lblConfigRepeaterMonthlyReadingListenTimerExplanation
            // 
            this.lblConfigRepeaterMonthlyReadingListenTimerExplanation.AutoSize = true;
            this.lblConfigRepeaterMonthlyReadingListenTimerExplanation.Location = new System.Drawing.Point(293, 376);
            this.lblConfigRepeaterMonthlyReadingListenTimerExplanation.Name = "lblConfigRepeaterMonthlyReadingListenTimerExplanation";
            this.lblConfigRepeaterMonthlyReadingListenTimerExplanation.Size = new System.Drawing.Size(171, 13);
            this.lblConfigRepeaterMonthlyReadingListenTimerExplanation.TabIndex = 232;
            this.lblConfigRepeaterMonthlyReadingListenTimerExplanation.Text = "Minutes: [0 .. 65000]. 0 = Not used";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(34, 375);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(134, 13);
            this.label89.TabIndex = 228;
            this.label89.Text = "Monthly reading listen time:";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(34, 345);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(130, 13);
            this.label90.TabIndex = 229;
            this.label90.Text = "Monthly reading start time:";
            // 
            // datePickerConfigRepeaterMonthlyReadingStartTime
            // 
            this.datePickerConfigRepeaterMonthlyReadingStartTime.CustomFormat = "HH:mm";
            this.datePickerConfigRepeaterMonthlyReadingStartTime.Enabled = false;
            this.datePickerConfigRepeaterMonthlyReadingStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigRepeaterMonthlyReadingStartTime.Location = new System.Drawing.Point(214, 345);
            this.datePickerConfigRepeaterMonthlyReadingStartTime.Margin = new System.Windows.Forms.Padding(2);
            this.datePickerConfigRepeaterMonthlyReadingStartTime.Name = "datePickerConfigRepeaterMonthlyReadingStartTime";
            this.datePickerConfigRepeaterMonthlyReadingStartTime.ShowUpDown = true;
            this.datePickerConfigRepeaterMonthlyReadingStartTime.Size = new System.Drawing.Size(74, 20);
            this.datePickerConfigRepeaterMonthlyReadingStartTime.TabIndex = 233;
            // 
            // checkConfigRepeaterMonthlyReading
            // 
            this.checkConfigRepeaterMonthlyReading.AutoSize = true;
            this.checkConfigRepeaterMonthlyReading.Location = new System.Drawing.Point(188, 345);
            this.checkConfigRepeaterMonthlyReading.Name = "checkConfigRepeaterMonthlyReading";
            this.checkConfigRepeaterMonthlyReading.Size = new System.Drawing.Size(15, 14);
            this.checkConfigRepeaterMonthlyReading.TabIndex = 234;
            this.checkConfigRepeaterMonthlyReading.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterMonthlyReading.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterMonthlyReading_CheckedChanged);
            // 
            // comboConfigRepeaterSupressionTimer
            // 
            this.comboConfigRepeaterSupressionTimer.FormattingEnabled = true;
            this.comboConfigRepeaterSupressionTimer.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30"});
            this.comboConfigRepeaterSupressionTimer.Location = new System.Drawing.Point(164, 18);
            this.comboConfigRepeaterSupressionTimer.Name = "comboConfigRepeaterSupressionTimer";
            this.comboConfigRepeaterSupressionTimer.Size = new System.Drawing.Size(100, 21);
            this.comboConfigRepeaterSupressionTimer.TabIndex = 57;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(268, 78);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(12, 13);
            this.label87.TabIndex = 223;
            this.label87.Text = "/";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(14, 48);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(54, 13);
            this.label33.TabIndex = 9;
            this.label33.Text = "Start time:";
            // 
            // lblConfigRepeaterStartTimeWeekday
            // 
            this.lblConfigRepeaterStartTimeWeekday.AutoSize = true;
            this.lblConfigRepeaterStartTimeWeekday.Location = new System.Drawing.Point(348, 50);
            this.lblConfigRepeaterStartTimeWeekday.Name = "lblConfigRepeaterStartTimeWeekday";
            this.lblConfigRepeaterStartTimeWeekday.Size = new System.Drawing.Size(19, 13);
            this.lblConfigRepeaterStartTimeWeekday.TabIndex = 227;
            this.lblConfigRepeaterStartTimeWeekday.Text = "on";
            this.lblConfigRepeaterStartTimeWeekday.Visible = false;
            // 
            // comboConfigureRepeaterPeriod
            // 
            this.comboConfigureRepeaterPeriod.FormattingEnabled = true;
            this.comboConfigureRepeaterPeriod.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30"});
            this.comboConfigureRepeaterPeriod.Location = new System.Drawing.Point(276, 48);
            this.comboConfigureRepeaterPeriod.Name = "comboConfigureRepeaterPeriod";
            this.comboConfigureRepeaterPeriod.Size = new System.Drawing.Size(68, 21);
            this.comboConfigureRepeaterPeriod.TabIndex = 225;
            this.comboConfigureRepeaterPeriod.Visible = false;
            this.comboConfigureRepeaterPeriod.SelectedIndexChanged += new System.EventHandler(this.comboConfigureRepeaterPeriod_SelectedIndexChanged);
            // 
            // datePickerConfigRepeaterStartTime
            // 
            this.datePickerConfigRepeaterStartTime.CustomFormat = "HH:mm";
            this.datePickerConfigRepeaterStartTime.Enabled = false;
            this.datePickerConfigRepeaterStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigRepeaterStartTime.Location = new System.Drawing.Point(194, 48);
            this.datePickerConfigRepeaterStartTime.Margin = new System.Windows.Forms.Padding(2);
            this.datePickerConfigRepeaterStartTime.Name = "datePickerConfigRepeaterStartTime";
            this.datePickerConfigRepeaterStartTime.ShowUpDown = true;
            this.datePickerConfigRepeaterStartTime.Size = new System.Drawing.Size(74, 20);
            this.datePickerConfigRepeaterStartTime.TabIndex = 206;
            // 
            // checkConfigRepeaterStartTime
            // 
            this.checkConfigRepeaterStartTime.AutoSize = true;
            this.checkConfigRepeaterStartTime.Location = new System.Drawing.Point(168, 48);
            this.checkConfigRepeaterStartTime.Name = "checkConfigRepeaterStartTime";
            this.checkConfigRepeaterStartTime.Size = new System.Drawing.Size(15, 14);
            this.checkConfigRepeaterStartTime.TabIndex = 207;
            this.checkConfigRepeaterStartTime.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeWeekdaySunday
            // 
            this.checkConfigRepeaterStartTimeWeekdaySunday.AutoSize = true;
            this.checkConfigRepeaterStartTimeWeekdaySunday.Location = new System.Drawing.Point(622, 48);
            this.checkConfigRepeaterStartTimeWeekdaySunday.Name = "checkConfigRepeaterStartTimeWeekdaySunday";
            this.checkConfigRepeaterStartTimeWeekdaySunday.Size = new System.Drawing.Size(39, 17);
            this.checkConfigRepeaterStartTimeWeekdaySunday.TabIndex = 213;
            this.checkConfigRepeaterStartTimeWeekdaySunday.Text = "Su";
            this.checkConfigRepeaterStartTimeWeekdaySunday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdaySunday.Visible = false;
            this.checkConfigRepeaterStartTimeWeekdaySunday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // lblMagnetReedTime
            // 
            this.lblMagnetReedTime.AutoSize = true;
            this.lblMagnetReedTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMagnetReedTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMagnetReedTime.Location = new System.Drawing.Point(681, 261);
            this.lblMagnetReedTime.Name = "lblMagnetReedTime";
            this.lblMagnetReedTime.Size = new System.Drawing.Size(477, 28);
            this.lblMagnetReedTime.TabIndex = 211;
            this.lblMagnetReedTime.Text = "Reed Time: Is the number of minutes the repeater is listening for data after a m" +
    "agnet\r\nwas used to wake the device.During this period the supression timer is ig" +
    "nored for the first 4 minutes";
            // 
            // lblSupression
            // 
            this.lblSupression.AutoSize = true;
            this.lblSupression.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSupression.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSupression.Location = new System.Drawing.Point(682, 11);
            this.lblSupression.Name = "lblSupression";
            this.lblSupression.Size = new System.Drawing.Size(530, 67);
            this.lblSupression.TabIndex = 211;
            this.lblSupression.Text = resources.GetString("lblSupression.Text");
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStartTime.Location = new System.Drawing.Point(682, 91);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(498, 54);
            this.lblStartTime.TabIndex = 211;
            this.lblStartTime.Text = resources.GetString("lblStartTime.Text");
            // 
            // checkConfigRepeaterStartTimeWeekdayMonday
            // 
            this.checkConfigRepeaterStartTimeWeekdayMonday.AccessibleDescription = "Monday";
            this.checkConfigRepeaterStartTimeWeekdayMonday.AutoSize = true;
            this.checkConfigRepeaterStartTimeWeekdayMonday.Location = new System.Drawing.Point(372, 49);
            this.checkConfigRepeaterStartTimeWeekdayMonday.Name = "checkConfigRepeaterStartTimeWeekdayMonday";
            this.checkConfigRepeaterStartTimeWeekdayMonday.Size = new System.Drawing.Size(41, 17);
            this.checkConfigRepeaterStartTimeWeekdayMonday.TabIndex = 214;
            this.checkConfigRepeaterStartTimeWeekdayMonday.Text = "Mo";
            this.checkConfigRepeaterStartTimeWeekdayMonday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdayMonday.Visible = false;
            this.checkConfigRepeaterStartTimeWeekdayMonday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // lblListen
            // 
            this.lblListen.AutoSize = true;
            this.lblListen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblListen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblListen.Location = new System.Drawing.Point(681, 155);
            this.lblListen.Name = "lblListen";
            this.lblListen.Size = new System.Drawing.Size(545, 93);
            this.lblListen.TabIndex = 211;
            this.lblListen.Text = resources.GetString("lblListen.Text");
            // 
            // checkConfigRepeaterStartTimeWeekdaySaturday
            // 
            this.checkConfigRepeaterStartTimeWeekdaySaturday.AutoSize = true;
            this.checkConfigRepeaterStartTimeWeekdaySaturday.Location = new System.Drawing.Point(580, 48);
            this.checkConfigRepeaterStartTimeWeekdaySaturday.Name = "checkConfigRepeaterStartTimeWeekdaySaturday";
            this.checkConfigRepeaterStartTimeWeekdaySaturday.Size = new System.Drawing.Size(39, 17);
            this.checkConfigRepeaterStartTimeWeekdaySaturday.TabIndex = 219;
            this.checkConfigRepeaterStartTimeWeekdaySaturday.Text = "Sa";
            this.checkConfigRepeaterStartTimeWeekdaySaturday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdaySaturday.Visible = false;
            this.checkConfigRepeaterStartTimeWeekdaySaturday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // lblMonthly
            // 
            this.lblMonthly.AutoSize = true;
            this.lblMonthly.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMonthly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonthly.Location = new System.Drawing.Point(680, 345);
            this.lblMonthly.Name = "lblMonthly";
            this.lblMonthly.Size = new System.Drawing.Size(546, 28);
            this.lblMonthly.TabIndex = 211;
            this.lblMonthly.Text = "Using this setting a extra reading once per month can be added\r\n,this setting is" +
    " not propagated between all repeaters and must therefore be set for all repeater" +
    "s in a multihop system";
            // 
            // checkConfigRepeaterStartTimeWeekdayTuesday
            // 
            this.checkConfigRepeaterStartTimeWeekdayTuesday.AutoSize = true;
            this.checkConfigRepeaterStartTimeWeekdayTuesday.Location = new System.Drawing.Point(416, 48);
            this.checkConfigRepeaterStartTimeWeekdayTuesday.Name = "checkConfigRepeaterStartTimeWeekdayTuesday";
            this.checkConfigRepeaterStartTimeWeekdayTuesday.Size = new System.Drawing.Size(39, 17);
            this.checkConfigRepeaterStartTimeWeekdayTuesday.TabIndex = 215;
            this.checkConfigRepeaterStartTimeWeekdayTuesday.Text = "Tu";
            this.checkConfigRepeaterStartTimeWeekdayTuesday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdayTuesday.Visible = false;
            this.checkConfigRepeaterStartTimeWeekdayTuesday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // checkConfigRepeaterStartTimeWeekdayFriday
            // 
            this.checkConfigRepeaterStartTimeWeekdayFriday.AutoSize = true;
            this.checkConfigRepeaterStartTimeWeekdayFriday.Location = new System.Drawing.Point(542, 48);
            this.checkConfigRepeaterStartTimeWeekdayFriday.Name = "checkConfigRepeaterStartTimeWeekdayFriday";
            this.checkConfigRepeaterStartTimeWeekdayFriday.Size = new System.Drawing.Size(35, 17);
            this.checkConfigRepeaterStartTimeWeekdayFriday.TabIndex = 218;
            this.checkConfigRepeaterStartTimeWeekdayFriday.Text = "Fr";
            this.checkConfigRepeaterStartTimeWeekdayFriday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdayFriday.Visible = false;
            this.checkConfigRepeaterStartTimeWeekdayFriday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // checkConfigRepeaterStartTimeWeekdayWednesday
            // 
            this.checkConfigRepeaterStartTimeWeekdayWednesday.AutoSize = true;
            this.checkConfigRepeaterStartTimeWeekdayWednesday.Location = new System.Drawing.Point(458, 48);
            this.checkConfigRepeaterStartTimeWeekdayWednesday.Name = "checkConfigRepeaterStartTimeWeekdayWednesday";
            this.checkConfigRepeaterStartTimeWeekdayWednesday.Size = new System.Drawing.Size(43, 17);
            this.checkConfigRepeaterStartTimeWeekdayWednesday.TabIndex = 216;
            this.checkConfigRepeaterStartTimeWeekdayWednesday.Text = "We";
            this.checkConfigRepeaterStartTimeWeekdayWednesday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdayWednesday.Visible = false;
            this.checkConfigRepeaterStartTimeWeekdayWednesday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // checkConfigRepeaterStartTimeWeekdayThursday
            // 
            this.checkConfigRepeaterStartTimeWeekdayThursday.AutoSize = true;
            this.checkConfigRepeaterStartTimeWeekdayThursday.Location = new System.Drawing.Point(501, 48);
            this.checkConfigRepeaterStartTimeWeekdayThursday.Name = "checkConfigRepeaterStartTimeWeekdayThursday";
            this.checkConfigRepeaterStartTimeWeekdayThursday.Size = new System.Drawing.Size(39, 17);
            this.checkConfigRepeaterStartTimeWeekdayThursday.TabIndex = 217;
            this.checkConfigRepeaterStartTimeWeekdayThursday.Text = "Th";
            this.checkConfigRepeaterStartTimeWeekdayThursday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdayThursday.Visible = false;
            this.checkConfigRepeaterStartTimeWeekdayThursday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // tabConfigRepeaterRouting
            // 
            this.tabConfigRepeaterRouting.Controls.Add(this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported);
            this.tabConfigRepeaterRouting.Controls.Add(this.lblNextHop);
            this.tabConfigRepeaterRouting.Controls.Add(this.label26);
            this.tabConfigRepeaterRouting.Controls.Add(this.label27);
            this.tabConfigRepeaterRouting.Controls.Add(this.lblRetransmitt);
            this.tabConfigRepeaterRouting.Controls.Add(this.lblConfigRepeaterRouteAllMessagesNotSupported);
            this.tabConfigRepeaterRouting.Controls.Add(this.label21);
            this.tabConfigRepeaterRouting.Controls.Add(this.comboConfigRepeaterRouteAllMessages);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedRepeaterId0);
            this.tabConfigRepeaterRouting.Controls.Add(this.lblConfigRepeaterRouteAllMessages);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedRepeaterId1);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterNextHopRepeaterId);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedRepeaterId2);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedRepeaterId3);
            this.tabConfigRepeaterRouting.Controls.Add(this.checkConfigRepeaterAppendRssi);
            this.tabConfigRepeaterRouting.Controls.Add(this.label32);
            this.tabConfigRepeaterRouting.Controls.Add(this.label10);
            this.tabConfigRepeaterRouting.Controls.Add(this.label31);
            this.tabConfigRepeaterRouting.Controls.Add(this.label11);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID11);
            this.tabConfigRepeaterRouting.Controls.Add(this.label14);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID10);
            this.tabConfigRepeaterRouting.Controls.Add(this.label15);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID9);
            this.tabConfigRepeaterRouting.Controls.Add(this.label16);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID0);
            this.tabConfigRepeaterRouting.Controls.Add(this.label4);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID1);
            this.tabConfigRepeaterRouting.Controls.Add(this.label17);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID2);
            this.tabConfigRepeaterRouting.Controls.Add(this.lblAppendRSSI);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID8);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterMaxHops);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID7);
            this.tabConfigRepeaterRouting.Controls.Add(this.label29);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID6);
            this.tabConfigRepeaterRouting.Controls.Add(this.label28);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID5);
            this.tabConfigRepeaterRouting.Controls.Add(this.checkConfigRepeaterOnlyRouteLongPackets);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID4);
            this.tabConfigRepeaterRouting.Controls.Add(this.lblConfigRepeaterRouteOnlyLongPackets);
            this.tabConfigRepeaterRouting.Controls.Add(this.txtConfigRepeaterAcceptedManufacturerID3);
            this.tabConfigRepeaterRouting.Controls.Add(this.lblRouteMessages);
            this.tabConfigRepeaterRouting.Controls.Add(this.lblLongestPackets);
            this.tabConfigRepeaterRouting.Controls.Add(this.lblConfigRepeaterManufacturerNotSupported);
            this.tabConfigRepeaterRouting.Location = new System.Drawing.Point(4, 22);
            this.tabConfigRepeaterRouting.Margin = new System.Windows.Forms.Padding(2);
            this.tabConfigRepeaterRouting.Name = "tabConfigRepeaterRouting";
            this.tabConfigRepeaterRouting.Size = new System.Drawing.Size(1328, 490);
            this.tabConfigRepeaterRouting.TabIndex = 2;
            this.tabConfigRepeaterRouting.Text = "Routing";
            this.tabConfigRepeaterRouting.UseVisualStyleBackColor = true;
            // 
            // lblConfigRepeaterOnlyRouteLongPacketsNotSupported
            // 
            this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported.AutoSize = true;
            this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported.Location = new System.Drawing.Point(166, 267);
            this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported.Name = "lblConfigRepeaterOnlyRouteLongPacketsNotSupported";
            this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported.Size = new System.Drawing.Size(74, 13);
            this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported.TabIndex = 72;
            this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported.Text = "Not supported";
            this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported.Visible = false;
            // 
            // lblNextHop
            // 
            this.lblNextHop.AutoSize = true;
            this.lblNextHop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNextHop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNextHop.Location = new System.Drawing.Point(683, 18);
            this.lblNextHop.Name = "lblNextHop";
            this.lblNextHop.Size = new System.Drawing.Size(491, 41);
            this.lblNextHop.TabIndex = 211;
            this.lblNextHop.Text = resources.GetString("lblNextHop.Text");
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Location = new System.Drawing.Point(683, 190);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(417, 28);
            this.label26.TabIndex = 211;
            this.label26.Text = "Add the manufacturer code of the meters the repeater shall retransmitt. \r\nIf all" +
    " Accepted Manufacturer ID fields are empty NO manufacturer filtering will be us" +
    "ed. ";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Location = new System.Drawing.Point(683, 161);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(405, 15);
            this.label27.TabIndex = 211;
            this.label27.Text = "Note: Max Hop should be 3 in order for repeater to be usable in multihop installa" +
    "tions\r\n";
            // 
            // lblRetransmitt
            // 
            this.lblRetransmitt.AutoSize = true;
            this.lblRetransmitt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblRetransmitt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRetransmitt.Location = new System.Drawing.Point(683, 68);
            this.lblRetransmitt.Name = "lblRetransmitt";
            this.lblRetransmitt.Size = new System.Drawing.Size(521, 41);
            this.lblRetransmitt.TabIndex = 211;
            this.lblRetransmitt.Text = resources.GetString("lblRetransmitt.Text");
            // 
            // lblConfigRepeaterRouteAllMessagesNotSupported
            // 
            this.lblConfigRepeaterRouteAllMessagesNotSupported.AutoSize = true;
            this.lblConfigRepeaterRouteAllMessagesNotSupported.Location = new System.Drawing.Point(166, 291);
            this.lblConfigRepeaterRouteAllMessagesNotSupported.Name = "lblConfigRepeaterRouteAllMessagesNotSupported";
            this.lblConfigRepeaterRouteAllMessagesNotSupported.Size = new System.Drawing.Size(74, 13);
            this.lblConfigRepeaterRouteAllMessagesNotSupported.TabIndex = 222;
            this.lblConfigRepeaterRouteAllMessagesNotSupported.Text = "Not supported";
            this.lblConfigRepeaterRouteAllMessagesNotSupported.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(304, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(101, 13);
            this.label21.TabIndex = 14;
            this.label21.Text = "Example: 01234567";
            // 
            // comboConfigRepeaterRouteAllMessages
            // 
            this.comboConfigRepeaterRouteAllMessages.FormattingEnabled = true;
            this.comboConfigRepeaterRouteAllMessages.Location = new System.Drawing.Point(168, 289);
            this.comboConfigRepeaterRouteAllMessages.Name = "comboConfigRepeaterRouteAllMessages";
            this.comboConfigRepeaterRouteAllMessages.Size = new System.Drawing.Size(182, 21);
            this.comboConfigRepeaterRouteAllMessages.TabIndex = 221;
            this.comboConfigRepeaterRouteAllMessages.Visible = false;
            // 
            // lblConfigRepeaterRouteAllMessages
            // 
            this.lblConfigRepeaterRouteAllMessages.AutoSize = true;
            this.lblConfigRepeaterRouteAllMessages.Location = new System.Drawing.Point(18, 294);
            this.lblConfigRepeaterRouteAllMessages.Name = "lblConfigRepeaterRouteAllMessages";
            this.lblConfigRepeaterRouteAllMessages.Size = new System.Drawing.Size(89, 13);
            this.lblConfigRepeaterRouteAllMessages.TabIndex = 220;
            this.lblConfigRepeaterRouteAllMessages.Text = "Route messages:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(462, 190);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(73, 13);
            this.label32.TabIndex = 86;
            this.label32.Text = "Example: LAS";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(18, 191);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(132, 13);
            this.label31.TabIndex = 85;
            this.label31.Text = "Accepted Manufactur IDs:";
            // 
            // txtConfigRepeaterAcceptedManufacturerID11
            // 
            this.txtConfigRepeaterAcceptedManufacturerID11.Location = new System.Drawing.Point(364, 190);
            this.txtConfigRepeaterAcceptedManufacturerID11.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID11.Name = "txtConfigRepeaterAcceptedManufacturerID11";
            this.txtConfigRepeaterAcceptedManufacturerID11.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID11.TabIndex = 84;
            // 
            // txtConfigRepeaterAcceptedManufacturerID10
            // 
            this.txtConfigRepeaterAcceptedManufacturerID10.Location = new System.Drawing.Point(314, 211);
            this.txtConfigRepeaterAcceptedManufacturerID10.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID10.Name = "txtConfigRepeaterAcceptedManufacturerID10";
            this.txtConfigRepeaterAcceptedManufacturerID10.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID10.TabIndex = 83;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(18, 76);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = "Retransmitt repeater:";
            // 
            // txtConfigRepeaterAcceptedManufacturerID9
            // 
            this.txtConfigRepeaterAcceptedManufacturerID9.Location = new System.Drawing.Point(266, 211);
            this.txtConfigRepeaterAcceptedManufacturerID9.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID9.Name = "txtConfigRepeaterAcceptedManufacturerID9";
            this.txtConfigRepeaterAcceptedManufacturerID9.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID9.TabIndex = 82;
            // 
            // txtConfigRepeaterAcceptedManufacturerID0
            // 
            this.txtConfigRepeaterAcceptedManufacturerID0.Location = new System.Drawing.Point(168, 190);
            this.txtConfigRepeaterAcceptedManufacturerID0.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID0.Name = "txtConfigRepeaterAcceptedManufacturerID0";
            this.txtConfigRepeaterAcceptedManufacturerID0.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID0.TabIndex = 81;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(304, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Example: 12312312";
            // 
            // txtConfigRepeaterAcceptedManufacturerID1
            // 
            this.txtConfigRepeaterAcceptedManufacturerID1.Location = new System.Drawing.Point(168, 211);
            this.txtConfigRepeaterAcceptedManufacturerID1.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID1.Name = "txtConfigRepeaterAcceptedManufacturerID1";
            this.txtConfigRepeaterAcceptedManufacturerID1.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID1.TabIndex = 80;
            // 
            // txtConfigRepeaterAcceptedManufacturerID2
            // 
            this.txtConfigRepeaterAcceptedManufacturerID2.Location = new System.Drawing.Point(314, 190);
            this.txtConfigRepeaterAcceptedManufacturerID2.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID2.Name = "txtConfigRepeaterAcceptedManufacturerID2";
            this.txtConfigRepeaterAcceptedManufacturerID2.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID2.TabIndex = 79;
            // 
            // txtConfigRepeaterAcceptedManufacturerID8
            // 
            this.txtConfigRepeaterAcceptedManufacturerID8.Location = new System.Drawing.Point(266, 190);
            this.txtConfigRepeaterAcceptedManufacturerID8.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID8.Name = "txtConfigRepeaterAcceptedManufacturerID8";
            this.txtConfigRepeaterAcceptedManufacturerID8.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID8.TabIndex = 78;
            // 
            // txtConfigRepeaterMaxHops
            // 
            this.txtConfigRepeaterMaxHops.Location = new System.Drawing.Point(168, 158);
            this.txtConfigRepeaterMaxHops.Name = "txtConfigRepeaterMaxHops";
            this.txtConfigRepeaterMaxHops.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterMaxHops.TabIndex = 66;
            // 
            // txtConfigRepeaterAcceptedManufacturerID7
            // 
            this.txtConfigRepeaterAcceptedManufacturerID7.Location = new System.Drawing.Point(364, 211);
            this.txtConfigRepeaterAcceptedManufacturerID7.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID7.Name = "txtConfigRepeaterAcceptedManufacturerID7";
            this.txtConfigRepeaterAcceptedManufacturerID7.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID7.TabIndex = 77;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(18, 160);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(56, 13);
            this.label29.TabIndex = 65;
            this.label29.Text = "Max hops:";
            // 
            // txtConfigRepeaterAcceptedManufacturerID6
            // 
            this.txtConfigRepeaterAcceptedManufacturerID6.Location = new System.Drawing.Point(412, 211);
            this.txtConfigRepeaterAcceptedManufacturerID6.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID6.Name = "txtConfigRepeaterAcceptedManufacturerID6";
            this.txtConfigRepeaterAcceptedManufacturerID6.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID6.TabIndex = 76;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(304, 161);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(0, 13);
            this.label28.TabIndex = 67;
            // 
            // txtConfigRepeaterAcceptedManufacturerID5
            // 
            this.txtConfigRepeaterAcceptedManufacturerID5.Location = new System.Drawing.Point(216, 211);
            this.txtConfigRepeaterAcceptedManufacturerID5.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID5.Name = "txtConfigRepeaterAcceptedManufacturerID5";
            this.txtConfigRepeaterAcceptedManufacturerID5.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID5.TabIndex = 75;
            // 
            // checkConfigRepeaterOnlyRouteLongPackets
            // 
            this.checkConfigRepeaterOnlyRouteLongPackets.AutoSize = true;
            this.checkConfigRepeaterOnlyRouteLongPackets.Location = new System.Drawing.Point(168, 265);
            this.checkConfigRepeaterOnlyRouteLongPackets.Name = "checkConfigRepeaterOnlyRouteLongPackets";
            this.checkConfigRepeaterOnlyRouteLongPackets.Size = new System.Drawing.Size(47, 17);
            this.checkConfigRepeaterOnlyRouteLongPackets.TabIndex = 71;
            this.checkConfigRepeaterOnlyRouteLongPackets.Text = "YES";
            this.checkConfigRepeaterOnlyRouteLongPackets.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterOnlyRouteLongPackets.Visible = false;
            // 
            // txtConfigRepeaterAcceptedManufacturerID4
            // 
            this.txtConfigRepeaterAcceptedManufacturerID4.Location = new System.Drawing.Point(216, 190);
            this.txtConfigRepeaterAcceptedManufacturerID4.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID4.Name = "txtConfigRepeaterAcceptedManufacturerID4";
            this.txtConfigRepeaterAcceptedManufacturerID4.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID4.TabIndex = 74;
            // 
            // lblConfigRepeaterRouteOnlyLongPackets
            // 
            this.lblConfigRepeaterRouteOnlyLongPackets.AutoSize = true;
            this.lblConfigRepeaterRouteOnlyLongPackets.Location = new System.Drawing.Point(18, 268);
            this.lblConfigRepeaterRouteOnlyLongPackets.Name = "lblConfigRepeaterRouteOnlyLongPackets";
            this.lblConfigRepeaterRouteOnlyLongPackets.Size = new System.Drawing.Size(136, 13);
            this.lblConfigRepeaterRouteOnlyLongPackets.TabIndex = 70;
            this.lblConfigRepeaterRouteOnlyLongPackets.Text = "Only route longest packets:";
            // 
            // txtConfigRepeaterAcceptedManufacturerID3
            // 
            this.txtConfigRepeaterAcceptedManufacturerID3.Location = new System.Drawing.Point(412, 190);
            this.txtConfigRepeaterAcceptedManufacturerID3.MaxLength = 3;
            this.txtConfigRepeaterAcceptedManufacturerID3.Name = "txtConfigRepeaterAcceptedManufacturerID3";
            this.txtConfigRepeaterAcceptedManufacturerID3.Size = new System.Drawing.Size(43, 20);
            this.txtConfigRepeaterAcceptedManufacturerID3.TabIndex = 73;
            // 
            // lblRouteMessages
            // 
            this.lblRouteMessages.AutoSize = true;
            this.lblRouteMessages.Location = new System.Drawing.Point(681, 292);
            this.lblRouteMessages.Name = "lblRouteMessages";
            this.lblRouteMessages.Size = new System.Drawing.Size(437, 13);
            this.lblRouteMessages.TabIndex = 72;
            this.lblRouteMessages.Text = "Select if only OMS compatible messages or if all messages should be routed by th" +
    "e repeater";
            // 
            // lblLongestPackets
            // 
            this.lblLongestPackets.AutoSize = true;
            this.lblLongestPackets.Location = new System.Drawing.Point(302, 266);
            this.lblLongestPackets.Name = "lblLongestPackets";
            this.lblLongestPackets.Size = new System.Drawing.Size(239, 13);
            this.lblLongestPackets.TabIndex = 72;
            this.lblLongestPackets.Text = "Only route longest packet. Used for Kamstrup etc";
            // 
            // lblConfigRepeaterManufacturerNotSupported
            // 
            this.lblConfigRepeaterManufacturerNotSupported.AutoSize = true;
            this.lblConfigRepeaterManufacturerNotSupported.Location = new System.Drawing.Point(176, 191);
            this.lblConfigRepeaterManufacturerNotSupported.Name = "lblConfigRepeaterManufacturerNotSupported";
            this.lblConfigRepeaterManufacturerNotSupported.Size = new System.Drawing.Size(74, 13);
            this.lblConfigRepeaterManufacturerNotSupported.TabIndex = 72;
            this.lblConfigRepeaterManufacturerNotSupported.Text = "Not supported";
            this.lblConfigRepeaterManufacturerNotSupported.Visible = false;
            // 
            // tabConfigRepeaterManualMeters
            // 
            this.tabConfigRepeaterManualMeters.Controls.Add(this.label92);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.label19);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddIdentificationNumber5);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddManufacturingCode5);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddIdentificationNumber4);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddManufacturingCode4);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddIdentificationNumber3);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddManufacturingCode3);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddIdentificationNumber2);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddManufacturingCode2);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddIdentificationNumber1);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddManufacturingCode1);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.dataGridConfigRepeaterManualMeters);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.label99);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.label98);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.lblAddManual);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.lblConfigRepeaterAutomaticMeterInstallationNotSupported);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.lblAutomaticInstallation);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.lblLoadAllMeter);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.label94);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.label93);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.label23);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.btnConfigRepeaterManualMetersAdd);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.checkConfigRepeaterAutomaticMeterInstallation);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddIdentificationNumber0);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersAddManufacturingCode0);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.label91);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.lblConfigRepeaterMetersNumberOfAvailableSlots);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.txtConfigRepeaterManualMetersNumberOfSlotsUsed);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.label20);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.btnConfigRepeaterManualMetersGetAll);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.btnConfigRepeaterManualMetersDeleteSelected);
            this.tabConfigRepeaterManualMeters.Controls.Add(this.btnConfigRepeaterManualMetersDeleteAll);
            this.tabConfigRepeaterManualMeters.Location = new System.Drawing.Point(4, 22);
            this.tabConfigRepeaterManualMeters.Margin = new System.Windows.Forms.Padding(2);
            this.tabConfigRepeaterManualMeters.Name = "tabConfigRepeaterManualMeters";
            this.tabConfigRepeaterManualMeters.Size = new System.Drawing.Size(1328, 490);
            this.tabConfigRepeaterManualMeters.TabIndex = 4;
            this.tabConfigRepeaterManualMeters.Text = "Meters";
            this.tabConfigRepeaterManualMeters.UseVisualStyleBackColor = true;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(283, 292);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(73, 13);
            this.label92.TabIndex = 321;
            this.label92.Text = "Ex: 01234567";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(209, 292);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 13);
            this.label19.TabIndex = 321;
            this.label19.Text = "Ex: LAS";
            // 
            // txtConfigRepeaterManualMetersAddIdentificationNumber5
            // 
            this.txtConfigRepeaterManualMetersAddIdentificationNumber5.Enabled = false;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber5.Location = new System.Drawing.Point(283, 420);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber5.MaxLength = 8;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber5.Name = "txtConfigRepeaterManualMetersAddIdentificationNumber5";
            this.txtConfigRepeaterManualMetersAddIdentificationNumber5.Size = new System.Drawing.Size(114, 20);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber5.TabIndex = 311;
            // 
            // txtConfigRepeaterManualMetersAddManufacturingCode5
            // 
            this.txtConfigRepeaterManualMetersAddManufacturingCode5.Enabled = false;
            this.txtConfigRepeaterManualMetersAddManufacturingCode5.Location = new System.Drawing.Point(209, 420);
            this.txtConfigRepeaterManualMetersAddManufacturingCode5.MaxLength = 3;
            this.txtConfigRepeaterManualMetersAddManufacturingCode5.Name = "txtConfigRepeaterManualMetersAddManufacturingCode5";
            this.txtConfigRepeaterManualMetersAddManufacturingCode5.Size = new System.Drawing.Size(72, 20);
            this.txtConfigRepeaterManualMetersAddManufacturingCode5.TabIndex = 310;
            // 
            // txtConfigRepeaterManualMetersAddIdentificationNumber4
            // 
            this.txtConfigRepeaterManualMetersAddIdentificationNumber4.Enabled = false;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber4.Location = new System.Drawing.Point(283, 397);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber4.MaxLength = 8;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber4.Name = "txtConfigRepeaterManualMetersAddIdentificationNumber4";
            this.txtConfigRepeaterManualMetersAddIdentificationNumber4.Size = new System.Drawing.Size(114, 20);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber4.TabIndex = 309;
            // 
            // txtConfigRepeaterManualMetersAddManufacturingCode4
            // 
            this.txtConfigRepeaterManualMetersAddManufacturingCode4.Enabled = false;
            this.txtConfigRepeaterManualMetersAddManufacturingCode4.Location = new System.Drawing.Point(209, 397);
            this.txtConfigRepeaterManualMetersAddManufacturingCode4.MaxLength = 3;
            this.txtConfigRepeaterManualMetersAddManufacturingCode4.Name = "txtConfigRepeaterManualMetersAddManufacturingCode4";
            this.txtConfigRepeaterManualMetersAddManufacturingCode4.Size = new System.Drawing.Size(72, 20);
            this.txtConfigRepeaterManualMetersAddManufacturingCode4.TabIndex = 308;
            // 
            // txtConfigRepeaterManualMetersAddIdentificationNumber3
            // 
            this.txtConfigRepeaterManualMetersAddIdentificationNumber3.Enabled = false;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber3.Location = new System.Drawing.Point(283, 375);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber3.MaxLength = 8;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber3.Name = "txtConfigRepeaterManualMetersAddIdentificationNumber3";
            this.txtConfigRepeaterManualMetersAddIdentificationNumber3.Size = new System.Drawing.Size(114, 20);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber3.TabIndex = 307;
            // 
            // txtConfigRepeaterManualMetersAddManufacturingCode3
            // 
            this.txtConfigRepeaterManualMetersAddManufacturingCode3.Enabled = false;
            this.txtConfigRepeaterManualMetersAddManufacturingCode3.Location = new System.Drawing.Point(209, 375);
            this.txtConfigRepeaterManualMetersAddManufacturingCode3.MaxLength = 3;
            this.txtConfigRepeaterManualMetersAddManufacturingCode3.Name = "txtConfigRepeaterManualMetersAddManufacturingCode3";
            this.txtConfigRepeaterManualMetersAddManufacturingCode3.Size = new System.Drawing.Size(72, 20);
            this.txtConfigRepeaterManualMetersAddManufacturingCode3.TabIndex = 306;
            // 
            // txtConfigRepeaterManualMetersAddIdentificationNumber2
            // 
            this.txtConfigRepeaterManualMetersAddIdentificationNumber2.Enabled = false;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber2.Location = new System.Drawing.Point(283, 353);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber2.MaxLength = 8;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber2.Name = "txtConfigRepeaterManualMetersAddIdentificationNumber2";
            this.txtConfigRepeaterManualMetersAddIdentificationNumber2.Size = new System.Drawing.Size(114, 20);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber2.TabIndex = 305;
            // 
            // txtConfigRepeaterManualMetersAddManufacturingCode2
            // 
            this.txtConfigRepeaterManualMetersAddManufacturingCode2.Enabled = false;
            this.txtConfigRepeaterManualMetersAddManufacturingCode2.Location = new System.Drawing.Point(209, 353);
            this.txtConfigRepeaterManualMetersAddManufacturingCode2.MaxLength = 3;
            this.txtConfigRepeaterManualMetersAddManufacturingCode2.Name = "txtConfigRepeaterManualMetersAddManufacturingCode2";
            this.txtConfigRepeaterManualMetersAddManufacturingCode2.Size = new System.Drawing.Size(72, 20);
            this.txtConfigRepeaterManualMetersAddManufacturingCode2.TabIndex = 304;
            // 
            // txtConfigRepeaterManualMetersAddIdentificationNumber1
            // 
            this.txtConfigRepeaterManualMetersAddIdentificationNumber1.Enabled = false;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber1.Location = new System.Drawing.Point(283, 330);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber1.MaxLength = 8;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber1.Name = "txtConfigRepeaterManualMetersAddIdentificationNumber1";
            this.txtConfigRepeaterManualMetersAddIdentificationNumber1.Size = new System.Drawing.Size(114, 20);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber1.TabIndex = 303;
            // 
            // txtConfigRepeaterManualMetersAddManufacturingCode1
            // 
            this.txtConfigRepeaterManualMetersAddManufacturingCode1.Enabled = false;
            this.txtConfigRepeaterManualMetersAddManufacturingCode1.Location = new System.Drawing.Point(209, 330);
            this.txtConfigRepeaterManualMetersAddManufacturingCode1.MaxLength = 3;
            this.txtConfigRepeaterManualMetersAddManufacturingCode1.Name = "txtConfigRepeaterManualMetersAddManufacturingCode1";
            this.txtConfigRepeaterManualMetersAddManufacturingCode1.Size = new System.Drawing.Size(72, 20);
            this.txtConfigRepeaterManualMetersAddManufacturingCode1.TabIndex = 302;
            // 
            // dataGridConfigRepeaterManualMeters
            // 
            this.dataGridConfigRepeaterManualMeters.AllowUserToAddRows = false;
            this.dataGridConfigRepeaterManualMeters.AllowUserToDeleteRows = false;
            this.dataGridConfigRepeaterManualMeters.AllowUserToOrderColumns = true;
            this.dataGridConfigRepeaterManualMeters.AllowUserToResizeRows = false;
            this.dataGridConfigRepeaterManualMeters.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridConfigRepeaterManualMeters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridConfigRepeaterManualMeters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridConfigRepeaterManualMeters.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridConfigRepeaterManualMeters.Location = new System.Drawing.Point(684, 14);
            this.dataGridConfigRepeaterManualMeters.Name = "dataGridConfigRepeaterManualMeters";
            this.dataGridConfigRepeaterManualMeters.RowHeadersVisible = false;
            this.dataGridConfigRepeaterManualMeters.RowHeadersWidth = 20;
            this.dataGridConfigRepeaterManualMeters.RowTemplate.Height = 33;
            this.dataGridConfigRepeaterManualMeters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridConfigRepeaterManualMeters.ShowEditingIcon = false;
            this.dataGridConfigRepeaterManualMeters.Size = new System.Drawing.Size(301, 467);
            this.dataGridConfigRepeaterManualMeters.TabIndex = 231;
            this.dataGridConfigRepeaterManualMeters.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridConfigRepeaterManualMeters_CellContentClick);
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label99.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label99.Location = new System.Drawing.Point(1005, 380);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(245, 15);
            this.label99.TabIndex = 215;
            this.label99.Text = "Remove selected or all meters from the routing list.";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label98.Location = new System.Drawing.Point(1001, 56);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(248, 15);
            this.label98.TabIndex = 215;
            this.label98.Text = "This is the list of all meters currently in the repeater.";
            // 
            // lblAddManual
            // 
            this.lblAddManual.AutoSize = true;
            this.lblAddManual.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAddManual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAddManual.Location = new System.Drawing.Point(428, 308);
            this.lblAddManual.Name = "lblAddManual";
            this.lblAddManual.Size = new System.Drawing.Size(227, 41);
            this.lblAddManual.TabIndex = 213;
            this.lblAddManual.Text = "Enter the manufacture code and \r\nserialnumber of the meter that you want to add" +
    "\r\nto the routing list.";
            // 
            // lblConfigRepeaterAutomaticMeterInstallationNotSupported
            // 
            this.lblConfigRepeaterAutomaticMeterInstallationNotSupported.AutoSize = true;
            this.lblConfigRepeaterAutomaticMeterInstallationNotSupported.Location = new System.Drawing.Point(168, 15);
            this.lblConfigRepeaterAutomaticMeterInstallationNotSupported.Name = "lblConfigRepeaterAutomaticMeterInstallationNotSupported";
            this.lblConfigRepeaterAutomaticMeterInstallationNotSupported.Size = new System.Drawing.Size(74, 13);
            this.lblConfigRepeaterAutomaticMeterInstallationNotSupported.TabIndex = 230;
            this.lblConfigRepeaterAutomaticMeterInstallationNotSupported.Text = "Not supported";
            this.lblConfigRepeaterAutomaticMeterInstallationNotSupported.Visible = false;
            // 
            // lblAutomaticInstallation
            // 
            this.lblAutomaticInstallation.AutoSize = true;
            this.lblAutomaticInstallation.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAutomaticInstallation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutomaticInstallation.Location = new System.Drawing.Point(20, 56);
            this.lblAutomaticInstallation.Name = "lblAutomaticInstallation";
            this.lblAutomaticInstallation.Size = new System.Drawing.Size(484, 54);
            this.lblAutomaticInstallation.TabIndex = 212;
            this.lblAutomaticInstallation.Text = resources.GetString("lblAutomaticInstallation.Text");
            // 
            // lblLoadAllMeter
            // 
            this.lblLoadAllMeter.AutoSize = true;
            this.lblLoadAllMeter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblLoadAllMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLoadAllMeter.Location = new System.Drawing.Point(459, 204);
            this.lblLoadAllMeter.Name = "lblLoadAllMeter";
            this.lblLoadAllMeter.Size = new System.Drawing.Size(196, 28);
            this.lblLoadAllMeter.TabIndex = 212;
            this.lblLoadAllMeter.Text = "Load all meters: Will read all meters \r\n that are in the routinglist of the repea" +
    "ter";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(283, 267);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(71, 13);
            this.label94.TabIndex = 108;
            this.label94.Text = "Serial number";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(206, 267);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(73, 13);
            this.label93.TabIndex = 107;
            this.label93.Text = "Manufacturer ";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(17, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(138, 13);
            this.label23.TabIndex = 228;
            this.label23.Text = "Automatic meter installation:";
            // 
            // btnConfigRepeaterManualMetersAdd
            // 
            this.btnConfigRepeaterManualMetersAdd.Location = new System.Drawing.Point(209, 447);
            this.btnConfigRepeaterManualMetersAdd.Name = "btnConfigRepeaterManualMetersAdd";
            this.btnConfigRepeaterManualMetersAdd.Size = new System.Drawing.Size(156, 23);
            this.btnConfigRepeaterManualMetersAdd.TabIndex = 320;
            this.btnConfigRepeaterManualMetersAdd.Text = "Add meter(s)";
            this.btnConfigRepeaterManualMetersAdd.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterManualMetersAdd.Click += new System.EventHandler(this.btnConfigRepeaterManualMetersAdd_Click);
            // 
            // checkConfigRepeaterAutomaticMeterInstallation
            // 
            this.checkConfigRepeaterAutomaticMeterInstallation.AutoSize = true;
            this.checkConfigRepeaterAutomaticMeterInstallation.Location = new System.Drawing.Point(170, 14);
            this.checkConfigRepeaterAutomaticMeterInstallation.Name = "checkConfigRepeaterAutomaticMeterInstallation";
            this.checkConfigRepeaterAutomaticMeterInstallation.Size = new System.Drawing.Size(47, 17);
            this.checkConfigRepeaterAutomaticMeterInstallation.TabIndex = 229;
            this.checkConfigRepeaterAutomaticMeterInstallation.Text = "YES";
            this.checkConfigRepeaterAutomaticMeterInstallation.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterAutomaticMeterInstallation.Visible = false;
            this.checkConfigRepeaterAutomaticMeterInstallation.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterAutomaticMeterInstallation_CheckedChanged);
            // 
            // txtConfigRepeaterManualMetersAddIdentificationNumber0
            // 
            this.txtConfigRepeaterManualMetersAddIdentificationNumber0.Enabled = false;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber0.Location = new System.Drawing.Point(283, 308);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber0.MaxLength = 8;
            this.txtConfigRepeaterManualMetersAddIdentificationNumber0.Name = "txtConfigRepeaterManualMetersAddIdentificationNumber0";
            this.txtConfigRepeaterManualMetersAddIdentificationNumber0.Size = new System.Drawing.Size(114, 20);
            this.txtConfigRepeaterManualMetersAddIdentificationNumber0.TabIndex = 301;
            // 
            // txtConfigRepeaterManualMetersAddManufacturingCode0
            // 
            this.txtConfigRepeaterManualMetersAddManufacturingCode0.Enabled = false;
            this.txtConfigRepeaterManualMetersAddManufacturingCode0.Location = new System.Drawing.Point(209, 308);
            this.txtConfigRepeaterManualMetersAddManufacturingCode0.MaxLength = 3;
            this.txtConfigRepeaterManualMetersAddManufacturingCode0.Name = "txtConfigRepeaterManualMetersAddManufacturingCode0";
            this.txtConfigRepeaterManualMetersAddManufacturingCode0.Size = new System.Drawing.Size(72, 20);
            this.txtConfigRepeaterManualMetersAddManufacturingCode0.TabIndex = 300;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(55, 310);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(82, 13);
            this.label91.TabIndex = 103;
            this.label91.Text = "Add meter data:";
            // 
            // lblConfigRepeaterMetersNumberOfAvailableSlots
            // 
            this.lblConfigRepeaterMetersNumberOfAvailableSlots.AutoSize = true;
            this.lblConfigRepeaterMetersNumberOfAvailableSlots.Location = new System.Drawing.Point(313, 204);
            this.lblConfigRepeaterMetersNumberOfAvailableSlots.Name = "lblConfigRepeaterMetersNumberOfAvailableSlots";
            this.lblConfigRepeaterMetersNumberOfAvailableSlots.Size = new System.Drawing.Size(95, 13);
            this.lblConfigRepeaterMetersNumberOfAvailableSlots.TabIndex = 102;
            this.lblConfigRepeaterMetersNumberOfAvailableSlots.Text = "# of slots available";
            this.lblConfigRepeaterMetersNumberOfAvailableSlots.Visible = false;
            // 
            // txtConfigRepeaterManualMetersNumberOfSlotsUsed
            // 
            this.txtConfigRepeaterManualMetersNumberOfSlotsUsed.Enabled = false;
            this.txtConfigRepeaterManualMetersNumberOfSlotsUsed.Location = new System.Drawing.Point(209, 204);
            this.txtConfigRepeaterManualMetersNumberOfSlotsUsed.MaxLength = 5;
            this.txtConfigRepeaterManualMetersNumberOfSlotsUsed.Name = "txtConfigRepeaterManualMetersNumberOfSlotsUsed";
            this.txtConfigRepeaterManualMetersNumberOfSlotsUsed.Size = new System.Drawing.Size(100, 20);
            this.txtConfigRepeaterManualMetersNumberOfSlotsUsed.TabIndex = 101;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(56, 204);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(93, 13);
            this.label20.TabIndex = 100;
            this.label20.Text = "Number of meters:";
            // 
            // btnConfigRepeaterManualMetersGetAll
            // 
            this.btnConfigRepeaterManualMetersGetAll.Location = new System.Drawing.Point(209, 229);
            this.btnConfigRepeaterManualMetersGetAll.Name = "btnConfigRepeaterManualMetersGetAll";
            this.btnConfigRepeaterManualMetersGetAll.Size = new System.Drawing.Size(156, 23);
            this.btnConfigRepeaterManualMetersGetAll.TabIndex = 99;
            this.btnConfigRepeaterManualMetersGetAll.Text = "Load all meters";
            this.btnConfigRepeaterManualMetersGetAll.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterManualMetersGetAll.Click += new System.EventHandler(this.btnConfigRepeaterManualMetersGetAll_Click);
            // 
            // btnConfigRepeaterManualMetersDeleteSelected
            // 
            this.btnConfigRepeaterManualMetersDeleteSelected.Location = new System.Drawing.Point(1005, 418);
            this.btnConfigRepeaterManualMetersDeleteSelected.Name = "btnConfigRepeaterManualMetersDeleteSelected";
            this.btnConfigRepeaterManualMetersDeleteSelected.Size = new System.Drawing.Size(150, 23);
            this.btnConfigRepeaterManualMetersDeleteSelected.TabIndex = 98;
            this.btnConfigRepeaterManualMetersDeleteSelected.Text = "Delete selected";
            this.btnConfigRepeaterManualMetersDeleteSelected.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterManualMetersDeleteSelected.Click += new System.EventHandler(this.btnConfigRepeaterManualMetersDeleteSelected_Click);
            // 
            // btnConfigRepeaterManualMetersDeleteAll
            // 
            this.btnConfigRepeaterManualMetersDeleteAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnConfigRepeaterManualMetersDeleteAll.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.btnConfigRepeaterManualMetersDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConfigRepeaterManualMetersDeleteAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfigRepeaterManualMetersDeleteAll.Location = new System.Drawing.Point(1005, 447);
            this.btnConfigRepeaterManualMetersDeleteAll.Name = "btnConfigRepeaterManualMetersDeleteAll";
            this.btnConfigRepeaterManualMetersDeleteAll.Size = new System.Drawing.Size(150, 23);
            this.btnConfigRepeaterManualMetersDeleteAll.TabIndex = 97;
            this.btnConfigRepeaterManualMetersDeleteAll.Text = "Delete all";
            this.btnConfigRepeaterManualMetersDeleteAll.UseVisualStyleBackColor = false;
            this.btnConfigRepeaterManualMetersDeleteAll.Click += new System.EventHandler(this.btnConfigRepeaterManualMetersDeleteAll_Click);
            // 
            // tabConfigRepeaterClock
            // 
            this.tabConfigRepeaterClock.Controls.Add(this.txtConfigRepeaterCurrentTime);
            this.tabConfigRepeaterClock.Controls.Add(this.label35);
            this.tabConfigRepeaterClock.Controls.Add(this.label36);
            this.tabConfigRepeaterClock.Controls.Add(this.label37);
            this.tabConfigRepeaterClock.Controls.Add(this.txtConfigRepeaterClockDiff);
            this.tabConfigRepeaterClock.Controls.Add(this.btnConfigRepeaterSyncClock);
            this.tabConfigRepeaterClock.Controls.Add(this.lblClockSync);
            this.tabConfigRepeaterClock.Location = new System.Drawing.Point(4, 22);
            this.tabConfigRepeaterClock.Margin = new System.Windows.Forms.Padding(2);
            this.tabConfigRepeaterClock.Name = "tabConfigRepeaterClock";
            this.tabConfigRepeaterClock.Size = new System.Drawing.Size(1328, 490);
            this.tabConfigRepeaterClock.TabIndex = 3;
            this.tabConfigRepeaterClock.Text = "Clock";
            this.tabConfigRepeaterClock.UseVisualStyleBackColor = true;
            // 
            // txtConfigRepeaterCurrentTime
            // 
            this.txtConfigRepeaterCurrentTime.Enabled = false;
            this.txtConfigRepeaterCurrentTime.Location = new System.Drawing.Point(167, 17);
            this.txtConfigRepeaterCurrentTime.MaxLength = 50;
            this.txtConfigRepeaterCurrentTime.Name = "txtConfigRepeaterCurrentTime";
            this.txtConfigRepeaterCurrentTime.Size = new System.Drawing.Size(173, 20);
            this.txtConfigRepeaterCurrentTime.TabIndex = 21;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(19, 22);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(111, 13);
            this.label35.TabIndex = 4;
            this.label35.Text = "Repeater clock (UTC)";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(19, 51);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(68, 13);
            this.label36.TabIndex = 4;
            this.label36.Text = "Clock diff (s):";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(164, 80);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(0, 13);
            this.label37.TabIndex = 89;
            // 
            // txtConfigRepeaterClockDiff
            // 
            this.txtConfigRepeaterClockDiff.Enabled = false;
            this.txtConfigRepeaterClockDiff.Location = new System.Drawing.Point(167, 47);
            this.txtConfigRepeaterClockDiff.MaxLength = 50;
            this.txtConfigRepeaterClockDiff.Name = "txtConfigRepeaterClockDiff";
            this.txtConfigRepeaterClockDiff.Size = new System.Drawing.Size(173, 20);
            this.txtConfigRepeaterClockDiff.TabIndex = 90;
            // 
            // btnConfigRepeaterSyncClock
            // 
            this.btnConfigRepeaterSyncClock.Location = new System.Drawing.Point(167, 80);
            this.btnConfigRepeaterSyncClock.Name = "btnConfigRepeaterSyncClock";
            this.btnConfigRepeaterSyncClock.Size = new System.Drawing.Size(131, 23);
            this.btnConfigRepeaterSyncClock.TabIndex = 91;
            this.btnConfigRepeaterSyncClock.Text = "Sync clock with PC";
            this.btnConfigRepeaterSyncClock.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterSyncClock.Click += new System.EventHandler(this.btnConfigRepeaterSyncClock_Click);
            // 
            // lblClockSync
            // 
            this.lblClockSync.AutoSize = true;
            this.lblClockSync.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblClockSync.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClockSync.Location = new System.Drawing.Point(683, 17);
            this.lblClockSync.Name = "lblClockSync";
            this.lblClockSync.Size = new System.Drawing.Size(448, 54);
            this.lblClockSync.TabIndex = 211;
            this.lblClockSync.Text = resources.GetString("lblClockSync.Text");
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label70.Location = new System.Drawing.Point(705, 12);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(320, 41);
            this.label70.TabIndex = 211;
            this.label70.Text = "Note: Enter repeater ID example: \"01234567\" and press Connect.\r\n Make sure that t" +
    "he repeater is listening. \r\nA magnet can be used for \"waking\" the repeater.";
            // 
            // lblAes_info2
            // 
            this.lblAes_info2.AutoSize = true;
            this.lblAes_info2.Location = new System.Drawing.Point(506, 78);
            this.lblAes_info2.Name = "lblAes_info2";
            this.lblAes_info2.Size = new System.Drawing.Size(179, 13);
            this.lblAes_info2.TabIndex = 60;
            this.lblAes_info2.Text = "Leave empty if no encryption is used";
            this.lblAes_info2.Visible = false;
            // 
            // lblAes_info
            // 
            this.lblAes_info.AutoSize = true;
            this.lblAes_info.Location = new System.Drawing.Point(16, 78);
            this.lblAes_info.Name = "lblAes_info";
            this.lblAes_info.Size = new System.Drawing.Size(51, 13);
            this.lblAes_info.TabIndex = 58;
            this.lblAes_info.Text = "AES key:";
            this.lblAes_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAes_info.Visible = false;
            // 
            // txtConfigRepeaterAesKey
            // 
            this.txtConfigRepeaterAesKey.Enabled = false;
            this.txtConfigRepeaterAesKey.Location = new System.Drawing.Point(190, 75);
            this.txtConfigRepeaterAesKey.MaxLength = 32;
            this.txtConfigRepeaterAesKey.Name = "txtConfigRepeaterAesKey";
            this.txtConfigRepeaterAesKey.Size = new System.Drawing.Size(286, 20);
            this.txtConfigRepeaterAesKey.TabIndex = 59;
            this.txtConfigRepeaterAesKey.Visible = false;
            // 
            // lblConfigRepeaterVersion
            // 
            this.lblConfigRepeaterVersion.AutoSize = true;
            this.lblConfigRepeaterVersion.Location = new System.Drawing.Point(16, 48);
            this.lblConfigRepeaterVersion.Name = "lblConfigRepeaterVersion";
            this.lblConfigRepeaterVersion.Size = new System.Drawing.Size(126, 13);
            this.lblConfigRepeaterVersion.TabIndex = 4;
            this.lblConfigRepeaterVersion.Text = "Current Repeater Version";
            // 
            // lblConfigRepeaterExpectedBatteryLife
            // 
            this.lblConfigRepeaterExpectedBatteryLife.AutoSize = true;
            this.lblConfigRepeaterExpectedBatteryLife.Location = new System.Drawing.Point(192, 48);
            this.lblConfigRepeaterExpectedBatteryLife.Name = "lblConfigRepeaterExpectedBatteryLife";
            this.lblConfigRepeaterExpectedBatteryLife.Size = new System.Drawing.Size(176, 13);
            this.lblConfigRepeaterExpectedBatteryLife.TabIndex = 52;
            this.lblConfigRepeaterExpectedBatteryLife.Text = "Expected total battery lifetime years:";
            // 
            // tabConfigPulseMeter
            // 
            this.tabConfigPulseMeter.Controls.Add(this.label59);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterFabricationId);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterPulseFactorDenominator);
            this.tabConfigPulseMeter.Controls.Add(this.label58);
            this.tabConfigPulseMeter.Controls.Add(this.label56);
            this.tabConfigPulseMeter.Controls.Add(this.label57);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterPulseFactorNumerator);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueTime2);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueDate2);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterDueDateType2);
            this.tabConfigPulseMeter.Controls.Add(this.label51);
            this.tabConfigPulseMeter.Controls.Add(this.label54);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueTime1);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueDate1);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterDueDateType1);
            this.tabConfigPulseMeter.Controls.Add(this.label47);
            this.tabConfigPulseMeter.Controls.Add(this.label53);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueTime0);
            this.tabConfigPulseMeter.Controls.Add(this.datePickerConfigPulseMeterDueDate0);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterDueDateType0);
            this.tabConfigPulseMeter.Controls.Add(this.label50);
            this.tabConfigPulseMeter.Controls.Add(this.label52);
            this.tabConfigPulseMeter.Controls.Add(this.label45);
            this.tabConfigPulseMeter.Controls.Add(this.label46);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterPulse);
            this.tabConfigPulseMeter.Controls.Add(this.btnConfigPulseMeterSyncClock);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterClockDiff);
            this.tabConfigPulseMeter.Controls.Add(this.label42);
            this.tabConfigPulseMeter.Controls.Add(this.label43);
            this.tabConfigPulseMeter.Controls.Add(this.label44);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterCurrentTime);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterNodeType);
            this.tabConfigPulseMeter.Controls.Add(this.label40);
            this.tabConfigPulseMeter.Controls.Add(this.lblConfigPulseMeterVifUnit);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterVifType);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterVifValue);
            this.tabConfigPulseMeter.Controls.Add(this.label39);
            this.tabConfigPulseMeter.Controls.Add(this.lblConfigPulseMeterVifValue);
            this.tabConfigPulseMeter.Controls.Add(this.label41);
            this.tabConfigPulseMeter.Controls.Add(this.label38);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterNewAesKey);
            this.tabConfigPulseMeter.Controls.Add(this.textBox28);
            this.tabConfigPulseMeter.Controls.Add(this.textBox29);
            this.tabConfigPulseMeter.Controls.Add(this.textBox30);
            this.tabConfigPulseMeter.Controls.Add(this.textBox34);
            this.tabConfigPulseMeter.Controls.Add(this.label48);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterAesKey);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterMbusInput);
            this.tabConfigPulseMeter.Controls.Add(this.label49);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterMbusOutput);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterID);
            this.tabConfigPulseMeter.Controls.Add(this.btnConfigPulseMeterConnect);
            this.tabConfigPulseMeter.Controls.Add(this.comboConfigPulseMeterMbusFrameFormatOutput);
            this.tabConfigPulseMeter.Controls.Add(this.lblConfigPulseMeterVersion);
            this.tabConfigPulseMeter.Controls.Add(this.btnConfigPulseMeterDisconnect);
            this.tabConfigPulseMeter.Controls.Add(this.label55);
            this.tabConfigPulseMeter.Controls.Add(this.btnConfigPulseMeterApplyChanges);
            this.tabConfigPulseMeter.Controls.Add(this.label68);
            this.tabConfigPulseMeter.Controls.Add(this.label69);
            this.tabConfigPulseMeter.Controls.Add(this.label72);
            this.tabConfigPulseMeter.Controls.Add(this.btnConfigPulseMeterRestart);
            this.tabConfigPulseMeter.Controls.Add(this.label77);
            this.tabConfigPulseMeter.Controls.Add(this.label78);
            this.tabConfigPulseMeter.Controls.Add(this.label79);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterMeterId);
            this.tabConfigPulseMeter.Controls.Add(this.txtConfigPulseMeterTxInterval);
            this.tabConfigPulseMeter.Location = new System.Drawing.Point(4, 22);
            this.tabConfigPulseMeter.Margin = new System.Windows.Forms.Padding(2);
            this.tabConfigPulseMeter.Name = "tabConfigPulseMeter";
            this.tabConfigPulseMeter.Padding = new System.Windows.Forms.Padding(2);
            this.tabConfigPulseMeter.Size = new System.Drawing.Size(1381, 664);
            this.tabConfigPulseMeter.TabIndex = 3;
            this.tabConfigPulseMeter.Text = "Config Pulse Meter";
            this.tabConfigPulseMeter.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(18, 115);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(76, 13);
            this.label59.TabIndex = 221;
            this.label59.Text = "Fabrication ID:";
            // 
            // txtConfigPulseMeterFabricationId
            // 
            this.txtConfigPulseMeterFabricationId.Enabled = false;
            this.txtConfigPulseMeterFabricationId.Location = new System.Drawing.Point(194, 114);
            this.txtConfigPulseMeterFabricationId.MaxLength = 8;
            this.txtConfigPulseMeterFabricationId.Name = "txtConfigPulseMeterFabricationId";
            this.txtConfigPulseMeterFabricationId.Size = new System.Drawing.Size(100, 20);
            this.txtConfigPulseMeterFabricationId.TabIndex = 222;
            // 
            // txtConfigPulseMeterPulseFactorDenominator
            // 
            this.txtConfigPulseMeterPulseFactorDenominator.Location = new System.Drawing.Point(248, 351);
            this.txtConfigPulseMeterPulseFactorDenominator.MaxLength = 8;
            this.txtConfigPulseMeterPulseFactorDenominator.Name = "txtConfigPulseMeterPulseFactorDenominator";
            this.txtConfigPulseMeterPulseFactorDenominator.Size = new System.Drawing.Size(45, 20);
            this.txtConfigPulseMeterPulseFactorDenominator.TabIndex = 219;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(238, 353);
            this.label58.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(12, 13);
            this.label58.TabIndex = 220;
            this.label58.Text = "/";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(330, 354);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(65, 13);
            this.label56.TabIndex = 217;
            this.label56.Text = "Example: 0, ";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(20, 354);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(66, 13);
            this.label57.TabIndex = 216;
            this.label57.Text = "Pulse factor:";
            // 
            // txtConfigPulseMeterPulseFactorNumerator
            // 
            this.txtConfigPulseMeterPulseFactorNumerator.Location = new System.Drawing.Point(194, 351);
            this.txtConfigPulseMeterPulseFactorNumerator.MaxLength = 8;
            this.txtConfigPulseMeterPulseFactorNumerator.Name = "txtConfigPulseMeterPulseFactorNumerator";
            this.txtConfigPulseMeterPulseFactorNumerator.Size = new System.Drawing.Size(44, 20);
            this.txtConfigPulseMeterPulseFactorNumerator.TabIndex = 218;
            // 
            // datePickerConfigPulseMeterDueTime2
            // 
            this.datePickerConfigPulseMeterDueTime2.CustomFormat = "HH:mm";
            this.datePickerConfigPulseMeterDueTime2.Enabled = false;
            this.datePickerConfigPulseMeterDueTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigPulseMeterDueTime2.Location = new System.Drawing.Point(416, 444);
            this.datePickerConfigPulseMeterDueTime2.Margin = new System.Windows.Forms.Padding(2);
            this.datePickerConfigPulseMeterDueTime2.Name = "datePickerConfigPulseMeterDueTime2";
            this.datePickerConfigPulseMeterDueTime2.ShowUpDown = true;
            this.datePickerConfigPulseMeterDueTime2.Size = new System.Drawing.Size(54, 20);
            this.datePickerConfigPulseMeterDueTime2.TabIndex = 215;
            // 
            // datePickerConfigPulseMeterDueDate2
            // 
            this.datePickerConfigPulseMeterDueDate2.Enabled = false;
            this.datePickerConfigPulseMeterDueDate2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerConfigPulseMeterDueDate2.Location = new System.Drawing.Point(330, 444);
            this.datePickerConfigPulseMeterDueDate2.Margin = new System.Windows.Forms.Padding(2);
            this.datePickerConfigPulseMeterDueDate2.Name = "datePickerConfigPulseMeterDueDate2";
            this.datePickerConfigPulseMeterDueDate2.Size = new System.Drawing.Size(80, 20);
            this.datePickerConfigPulseMeterDueDate2.TabIndex = 214;
            // 
            // comboConfigPulseMeterDueDateType2
            // 
            this.comboConfigPulseMeterDueDateType2.FormattingEnabled = true;
            this.comboConfigPulseMeterDueDateType2.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30"});
            this.comboConfigPulseMeterDueDateType2.Location = new System.Drawing.Point(194, 444);
            this.comboConfigPulseMeterDueDateType2.Name = "comboConfigPulseMeterDueDateType2";
            this.comboConfigPulseMeterDueDateType2.Size = new System.Drawing.Size(100, 21);
            this.comboConfigPulseMeterDueDateType2.TabIndex = 213;
            this.comboConfigPulseMeterDueDateType2.SelectedIndexChanged += new System.EventHandler(this.comboConfigPulseMeterDueDateType2_SelectedIndexChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(18, 447);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(63, 13);
            this.label51.TabIndex = 211;
            this.label51.Text = "Due date 2:";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(156, 447);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(31, 13);
            this.label54.TabIndex = 212;
            this.label54.Text = "Type";
            this.label54.Visible = false;
            // 
            // datePickerConfigPulseMeterDueTime1
            // 
            this.datePickerConfigPulseMeterDueTime1.CustomFormat = "HH:mm";
            this.datePickerConfigPulseMeterDueTime1.Enabled = false;
            this.datePickerConfigPulseMeterDueTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigPulseMeterDueTime1.Location = new System.Drawing.Point(416, 413);
            this.datePickerConfigPulseMeterDueTime1.Margin = new System.Windows.Forms.Padding(2);
            this.datePickerConfigPulseMeterDueTime1.Name = "datePickerConfigPulseMeterDueTime1";
            this.datePickerConfigPulseMeterDueTime1.ShowUpDown = true;
            this.datePickerConfigPulseMeterDueTime1.Size = new System.Drawing.Size(54, 20);
            this.datePickerConfigPulseMeterDueTime1.TabIndex = 210;
            // 
            // datePickerConfigPulseMeterDueDate1
            // 
            this.datePickerConfigPulseMeterDueDate1.Enabled = false;
            this.datePickerConfigPulseMeterDueDate1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerConfigPulseMeterDueDate1.Location = new System.Drawing.Point(330, 413);
            this.datePickerConfigPulseMeterDueDate1.Margin = new System.Windows.Forms.Padding(2);
            this.datePickerConfigPulseMeterDueDate1.Name = "datePickerConfigPulseMeterDueDate1";
            this.datePickerConfigPulseMeterDueDate1.Size = new System.Drawing.Size(80, 20);
            this.datePickerConfigPulseMeterDueDate1.TabIndex = 209;
            // 
            // comboConfigPulseMeterDueDateType1
            // 
            this.comboConfigPulseMeterDueDateType1.FormattingEnabled = true;
            this.comboConfigPulseMeterDueDateType1.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30"});
            this.comboConfigPulseMeterDueDateType1.Location = new System.Drawing.Point(194, 413);
            this.comboConfigPulseMeterDueDateType1.Name = "comboConfigPulseMeterDueDateType1";
            this.comboConfigPulseMeterDueDateType1.Size = new System.Drawing.Size(100, 21);
            this.comboConfigPulseMeterDueDateType1.TabIndex = 208;
            this.comboConfigPulseMeterDueDateType1.SelectedIndexChanged += new System.EventHandler(this.comboConfigPulseMeterDueDateType1_SelectedIndexChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(18, 415);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(63, 13);
            this.label47.TabIndex = 206;
            this.label47.Text = "Due date 1:";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(156, 415);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(31, 13);
            this.label53.TabIndex = 207;
            this.label53.Text = "Type";
            this.label53.Visible = false;
            // 
            // datePickerConfigPulseMeterDueTime0
            // 
            this.datePickerConfigPulseMeterDueTime0.CustomFormat = "HH:mm";
            this.datePickerConfigPulseMeterDueTime0.Enabled = false;
            this.datePickerConfigPulseMeterDueTime0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigPulseMeterDueTime0.Location = new System.Drawing.Point(416, 382);
            this.datePickerConfigPulseMeterDueTime0.Margin = new System.Windows.Forms.Padding(2);
            this.datePickerConfigPulseMeterDueTime0.Name = "datePickerConfigPulseMeterDueTime0";
            this.datePickerConfigPulseMeterDueTime0.ShowUpDown = true;
            this.datePickerConfigPulseMeterDueTime0.Size = new System.Drawing.Size(54, 20);
            this.datePickerConfigPulseMeterDueTime0.TabIndex = 205;
            // 
            // datePickerConfigPulseMeterDueDate0
            // 
            this.datePickerConfigPulseMeterDueDate0.Enabled = false;
            this.datePickerConfigPulseMeterDueDate0.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerConfigPulseMeterDueDate0.Location = new System.Drawing.Point(330, 382);
            this.datePickerConfigPulseMeterDueDate0.Margin = new System.Windows.Forms.Padding(2);
            this.datePickerConfigPulseMeterDueDate0.Name = "datePickerConfigPulseMeterDueDate0";
            this.datePickerConfigPulseMeterDueDate0.Size = new System.Drawing.Size(80, 20);
            this.datePickerConfigPulseMeterDueDate0.TabIndex = 204;
            // 
            // comboConfigPulseMeterDueDateType0
            // 
            this.comboConfigPulseMeterDueDateType0.FormattingEnabled = true;
            this.comboConfigPulseMeterDueDateType0.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30"});
            this.comboConfigPulseMeterDueDateType0.Location = new System.Drawing.Point(194, 382);
            this.comboConfigPulseMeterDueDateType0.Name = "comboConfigPulseMeterDueDateType0";
            this.comboConfigPulseMeterDueDateType0.Size = new System.Drawing.Size(100, 21);
            this.comboConfigPulseMeterDueDateType0.TabIndex = 203;
            this.comboConfigPulseMeterDueDateType0.SelectedIndexChanged += new System.EventHandler(this.comboConfigPulseMeterDueDateType0_SelectedIndexChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(18, 384);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(63, 13);
            this.label50.TabIndex = 199;
            this.label50.Text = "Due date 0:";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(156, 384);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(31, 13);
            this.label52.TabIndex = 200;
            this.label52.Text = "Type";
            this.label52.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(328, 322);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(65, 13);
            this.label45.TabIndex = 197;
            this.label45.Text = "Example: 0, ";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(18, 322);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(36, 13);
            this.label46.TabIndex = 196;
            this.label46.Text = "Pulse:";
            // 
            // txtConfigPulseMeterPulse
            // 
            this.txtConfigPulseMeterPulse.Location = new System.Drawing.Point(194, 319);
            this.txtConfigPulseMeterPulse.MaxLength = 8;
            this.txtConfigPulseMeterPulse.Name = "txtConfigPulseMeterPulse";
            this.txtConfigPulseMeterPulse.Size = new System.Drawing.Size(100, 20);
            this.txtConfigPulseMeterPulse.TabIndex = 198;
            // 
            // btnConfigPulseMeterSyncClock
            // 
            this.btnConfigPulseMeterSyncClock.Location = new System.Drawing.Point(827, 383);
            this.btnConfigPulseMeterSyncClock.Name = "btnConfigPulseMeterSyncClock";
            this.btnConfigPulseMeterSyncClock.Size = new System.Drawing.Size(131, 23);
            this.btnConfigPulseMeterSyncClock.TabIndex = 195;
            this.btnConfigPulseMeterSyncClock.Text = "Sync clock";
            this.btnConfigPulseMeterSyncClock.UseVisualStyleBackColor = true;
            this.btnConfigPulseMeterSyncClock.Click += new System.EventHandler(this.btnConfigPulseMeterSyncClock_Click);
            // 
            // txtConfigPulseMeterClockDiff
            // 
            this.txtConfigPulseMeterClockDiff.Enabled = false;
            this.txtConfigPulseMeterClockDiff.Location = new System.Drawing.Point(827, 351);
            this.txtConfigPulseMeterClockDiff.MaxLength = 50;
            this.txtConfigPulseMeterClockDiff.Name = "txtConfigPulseMeterClockDiff";
            this.txtConfigPulseMeterClockDiff.Size = new System.Drawing.Size(173, 20);
            this.txtConfigPulseMeterClockDiff.TabIndex = 194;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(824, 352);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(0, 13);
            this.label42.TabIndex = 193;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(701, 352);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(68, 13);
            this.label43.TabIndex = 190;
            this.label43.Text = "Clock diff (s):";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(701, 323);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(63, 13);
            this.label44.TabIndex = 191;
            this.label44.Text = "Meter clock";
            // 
            // txtConfigPulseMeterCurrentTime
            // 
            this.txtConfigPulseMeterCurrentTime.Enabled = false;
            this.txtConfigPulseMeterCurrentTime.Location = new System.Drawing.Point(827, 321);
            this.txtConfigPulseMeterCurrentTime.MaxLength = 50;
            this.txtConfigPulseMeterCurrentTime.Name = "txtConfigPulseMeterCurrentTime";
            this.txtConfigPulseMeterCurrentTime.Size = new System.Drawing.Size(173, 20);
            this.txtConfigPulseMeterCurrentTime.TabIndex = 192;
            // 
            // comboConfigPulseMeterNodeType
            // 
            this.comboConfigPulseMeterNodeType.FormattingEnabled = true;
            this.comboConfigPulseMeterNodeType.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30"});
            this.comboConfigPulseMeterNodeType.Location = new System.Drawing.Point(194, 286);
            this.comboConfigPulseMeterNodeType.Name = "comboConfigPulseMeterNodeType";
            this.comboConfigPulseMeterNodeType.Size = new System.Drawing.Size(100, 21);
            this.comboConfigPulseMeterNodeType.TabIndex = 189;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(18, 289);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(59, 13);
            this.label40.TabIndex = 187;
            this.label40.Text = "Node type:";
            // 
            // lblConfigPulseMeterVifUnit
            // 
            this.lblConfigPulseMeterVifUnit.AutoSize = true;
            this.lblConfigPulseMeterVifUnit.Location = new System.Drawing.Point(456, 257);
            this.lblConfigPulseMeterVifUnit.Name = "lblConfigPulseMeterVifUnit";
            this.lblConfigPulseMeterVifUnit.Size = new System.Drawing.Size(26, 13);
            this.lblConfigPulseMeterVifUnit.TabIndex = 186;
            this.lblConfigPulseMeterVifUnit.Text = "Unit";
            this.lblConfigPulseMeterVifUnit.Visible = false;
            // 
            // comboConfigPulseMeterVifType
            // 
            this.comboConfigPulseMeterVifType.FormattingEnabled = true;
            this.comboConfigPulseMeterVifType.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30"});
            this.comboConfigPulseMeterVifType.Location = new System.Drawing.Point(194, 256);
            this.comboConfigPulseMeterVifType.Name = "comboConfigPulseMeterVifType";
            this.comboConfigPulseMeterVifType.Size = new System.Drawing.Size(100, 21);
            this.comboConfigPulseMeterVifType.TabIndex = 185;
            this.comboConfigPulseMeterVifType.SelectedIndexChanged += new System.EventHandler(this.comboConfigPulseMeterVifType_SelectedIndexChanged);
            // 
            // comboConfigPulseMeterVifValue
            // 
            this.comboConfigPulseMeterVifValue.FormattingEnabled = true;
            this.comboConfigPulseMeterVifValue.Location = new System.Drawing.Point(382, 256);
            this.comboConfigPulseMeterVifValue.Name = "comboConfigPulseMeterVifValue";
            this.comboConfigPulseMeterVifValue.Size = new System.Drawing.Size(70, 21);
            this.comboConfigPulseMeterVifValue.TabIndex = 184;
            this.comboConfigPulseMeterVifValue.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(18, 258);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(26, 13);
            this.label39.TabIndex = 181;
            this.label39.Text = "VIF:";
            // 
            // lblConfigPulseMeterVifValue
            // 
            this.lblConfigPulseMeterVifValue.AutoSize = true;
            this.lblConfigPulseMeterVifValue.Location = new System.Drawing.Point(328, 258);
            this.lblConfigPulseMeterVifValue.Name = "lblConfigPulseMeterVifValue";
            this.lblConfigPulseMeterVifValue.Size = new System.Drawing.Size(34, 13);
            this.lblConfigPulseMeterVifValue.TabIndex = 183;
            this.lblConfigPulseMeterVifValue.Text = "Value";
            this.lblConfigPulseMeterVifValue.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(156, 258);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(31, 13);
            this.label41.TabIndex = 182;
            this.label41.Text = "Type";
            this.label41.Visible = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(18, 199);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(76, 13);
            this.label38.TabIndex = 178;
            this.label38.Text = "New AES key:";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtConfigPulseMeterNewAesKey
            // 
            this.txtConfigPulseMeterNewAesKey.Location = new System.Drawing.Point(194, 196);
            this.txtConfigPulseMeterNewAesKey.MaxLength = 32;
            this.txtConfigPulseMeterNewAesKey.Name = "txtConfigPulseMeterNewAesKey";
            this.txtConfigPulseMeterNewAesKey.Size = new System.Drawing.Size(286, 20);
            this.txtConfigPulseMeterNewAesKey.TabIndex = 179;
            // 
            // textBox28
            // 
            this.textBox28.Location = new System.Drawing.Point(698, 12);
            this.textBox28.Multiline = true;
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new System.Drawing.Size(516, 78);
            this.textBox28.TabIndex = 150;
            this.textBox28.Text = "Note: Enter meter ID example: \"01234567\" and press Connect.\r\n";
            // 
            // textBox29
            // 
            this.textBox29.Location = new System.Drawing.Point(698, 197);
            this.textBox29.Multiline = true;
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(516, 43);
            this.textBox29.TabIndex = 153;
            this.textBox29.Text = resources.GetString("textBox29.Text");
            // 
            // textBox30
            // 
            this.textBox30.Location = new System.Drawing.Point(698, 150);
            this.textBox30.Multiline = true;
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(516, 49);
            this.textBox30.TabIndex = 152;
            this.textBox30.Text = resources.GetString("textBox30.Text");
            // 
            // textBox34
            // 
            this.textBox34.Location = new System.Drawing.Point(698, 239);
            this.textBox34.Multiline = true;
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new System.Drawing.Size(516, 62);
            this.textBox34.TabIndex = 147;
            this.textBox34.Text = resources.GetString("textBox34.Text");
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(18, 49);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(51, 13);
            this.label48.TabIndex = 144;
            this.label48.Text = "AES key:";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtConfigPulseMeterAesKey
            // 
            this.txtConfigPulseMeterAesKey.Location = new System.Drawing.Point(194, 46);
            this.txtConfigPulseMeterAesKey.MaxLength = 32;
            this.txtConfigPulseMeterAesKey.Name = "txtConfigPulseMeterAesKey";
            this.txtConfigPulseMeterAesKey.Size = new System.Drawing.Size(286, 20);
            this.txtConfigPulseMeterAesKey.TabIndex = 145;
            // 
            // comboConfigPulseMeterMbusInput
            // 
            this.comboConfigPulseMeterMbusInput.Enabled = false;
            this.comboConfigPulseMeterMbusInput.FormattingEnabled = true;
            this.comboConfigPulseMeterMbusInput.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30"});
            this.comboConfigPulseMeterMbusInput.Location = new System.Drawing.Point(194, 169);
            this.comboConfigPulseMeterMbusInput.Name = "comboConfigPulseMeterMbusInput";
            this.comboConfigPulseMeterMbusInput.Size = new System.Drawing.Size(100, 21);
            this.comboConfigPulseMeterMbusInput.TabIndex = 143;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(18, 18);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(96, 13);
            this.label49.TabIndex = 92;
            this.label49.Text = "Configure Meter ID";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboConfigPulseMeterMbusOutput
            // 
            this.comboConfigPulseMeterMbusOutput.Enabled = false;
            this.comboConfigPulseMeterMbusOutput.FormattingEnabled = true;
            this.comboConfigPulseMeterMbusOutput.Location = new System.Drawing.Point(382, 169);
            this.comboConfigPulseMeterMbusOutput.Name = "comboConfigPulseMeterMbusOutput";
            this.comboConfigPulseMeterMbusOutput.Size = new System.Drawing.Size(54, 21);
            this.comboConfigPulseMeterMbusOutput.TabIndex = 142;
            // 
            // txtConfigPulseMeterID
            // 
            this.txtConfigPulseMeterID.Location = new System.Drawing.Point(194, 15);
            this.txtConfigPulseMeterID.MaxLength = 8;
            this.txtConfigPulseMeterID.Name = "txtConfigPulseMeterID";
            this.txtConfigPulseMeterID.Size = new System.Drawing.Size(100, 20);
            this.txtConfigPulseMeterID.TabIndex = 93;
            // 
            // btnConfigPulseMeterConnect
            // 
            this.btnConfigPulseMeterConnect.Location = new System.Drawing.Point(334, 12);
            this.btnConfigPulseMeterConnect.Name = "btnConfigPulseMeterConnect";
            this.btnConfigPulseMeterConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConfigPulseMeterConnect.TabIndex = 94;
            this.btnConfigPulseMeterConnect.Text = "Connect";
            this.btnConfigPulseMeterConnect.UseVisualStyleBackColor = true;
            this.btnConfigPulseMeterConnect.Click += new System.EventHandler(this.btnConnectPulseMeter_Click);
            // 
            // comboConfigPulseMeterMbusFrameFormatOutput
            // 
            this.comboConfigPulseMeterMbusFrameFormatOutput.Enabled = false;
            this.comboConfigPulseMeterMbusFrameFormatOutput.FormattingEnabled = true;
            this.comboConfigPulseMeterMbusFrameFormatOutput.Location = new System.Drawing.Point(532, 169);
            this.comboConfigPulseMeterMbusFrameFormatOutput.Name = "comboConfigPulseMeterMbusFrameFormatOutput";
            this.comboConfigPulseMeterMbusFrameFormatOutput.Size = new System.Drawing.Size(121, 21);
            this.comboConfigPulseMeterMbusFrameFormatOutput.TabIndex = 140;
            // 
            // lblConfigPulseMeterVersion
            // 
            this.lblConfigPulseMeterVersion.AutoSize = true;
            this.lblConfigPulseMeterVersion.Location = new System.Drawing.Point(18, 89);
            this.lblConfigPulseMeterVersion.Name = "lblConfigPulseMeterVersion";
            this.lblConfigPulseMeterVersion.Size = new System.Drawing.Size(109, 13);
            this.lblConfigPulseMeterVersion.TabIndex = 95;
            this.lblConfigPulseMeterVersion.Text = "Current Meter Version";
            // 
            // btnConfigPulseMeterDisconnect
            // 
            this.btnConfigPulseMeterDisconnect.AutoSize = true;
            this.btnConfigPulseMeterDisconnect.Enabled = false;
            this.btnConfigPulseMeterDisconnect.Location = new System.Drawing.Point(422, 12);
            this.btnConfigPulseMeterDisconnect.Name = "btnConfigPulseMeterDisconnect";
            this.btnConfigPulseMeterDisconnect.Size = new System.Drawing.Size(91, 23);
            this.btnConfigPulseMeterDisconnect.TabIndex = 139;
            this.btnConfigPulseMeterDisconnect.Text = "Disconnect";
            this.btnConfigPulseMeterDisconnect.UseVisualStyleBackColor = true;
            this.btnConfigPulseMeterDisconnect.Click += new System.EventHandler(this.btnDisconnectPulseMeter_Click);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(18, 172);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(70, 13);
            this.label55.TabIndex = 99;
            this.label55.Text = "MBUS mode:";
            // 
            // btnConfigPulseMeterApplyChanges
            // 
            this.btnConfigPulseMeterApplyChanges.Location = new System.Drawing.Point(194, 493);
            this.btnConfigPulseMeterApplyChanges.Name = "btnConfigPulseMeterApplyChanges";
            this.btnConfigPulseMeterApplyChanges.Size = new System.Drawing.Size(131, 23);
            this.btnConfigPulseMeterApplyChanges.TabIndex = 137;
            this.btnConfigPulseMeterApplyChanges.Text = "Apply Changes";
            this.btnConfigPulseMeterApplyChanges.UseVisualStyleBackColor = true;
            this.btnConfigPulseMeterApplyChanges.Click += new System.EventHandler(this.btnConfigPulseMeterApplyChanges_Click);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(328, 228);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(65, 13);
            this.label68.TabIndex = 109;
            this.label68.Text = "Example: 0, ";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(20, 229);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(61, 13);
            this.label69.TabIndex = 108;
            this.label69.Text = "TX interval:";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(18, 144);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(51, 13);
            this.label72.TabIndex = 110;
            this.label72.Text = "Meter ID:";
            // 
            // btnConfigPulseMeterRestart
            // 
            this.btnConfigPulseMeterRestart.Enabled = false;
            this.btnConfigPulseMeterRestart.Location = new System.Drawing.Point(524, 12);
            this.btnConfigPulseMeterRestart.Name = "btnConfigPulseMeterRestart";
            this.btnConfigPulseMeterRestart.Size = new System.Drawing.Size(110, 23);
            this.btnConfigPulseMeterRestart.TabIndex = 180;
            this.btnConfigPulseMeterRestart.Text = "Restart Meter";
            this.btnConfigPulseMeterRestart.UseVisualStyleBackColor = true;
            this.btnConfigPulseMeterRestart.Click += new System.EventHandler(this.btnRestartPulseMeter_Click);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(456, 172);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(68, 13);
            this.label77.TabIndex = 128;
            this.label77.Text = "FrameFormat";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(328, 172);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(39, 13);
            this.label78.TabIndex = 127;
            this.label78.Text = "Output";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(156, 172);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(31, 13);
            this.label79.TabIndex = 125;
            this.label79.Text = "Input";
            this.label79.Visible = false;
            // 
            // txtConfigPulseMeterMeterId
            // 
            this.txtConfigPulseMeterMeterId.Location = new System.Drawing.Point(194, 141);
            this.txtConfigPulseMeterMeterId.MaxLength = 8;
            this.txtConfigPulseMeterMeterId.Name = "txtConfigPulseMeterMeterId";
            this.txtConfigPulseMeterMeterId.Size = new System.Drawing.Size(100, 20);
            this.txtConfigPulseMeterMeterId.TabIndex = 122;
            // 
            // txtConfigPulseMeterTxInterval
            // 
            this.txtConfigPulseMeterTxInterval.Location = new System.Drawing.Point(194, 225);
            this.txtConfigPulseMeterTxInterval.MaxLength = 8;
            this.txtConfigPulseMeterTxInterval.Name = "txtConfigPulseMeterTxInterval";
            this.txtConfigPulseMeterTxInterval.Size = new System.Drawing.Size(100, 20);
            this.txtConfigPulseMeterTxInterval.TabIndex = 121;
            // 
            // tabPacketSnifferV2
            // 
            this.tabPacketSnifferV2.Controls.Add(this.dataGridCompleteLog);
            this.tabPacketSnifferV2.Controls.Add(this.chkBoxSnifferLogToFile);
            this.tabPacketSnifferV2.Controls.Add(this.bClearLog);
            this.tabPacketSnifferV2.Controls.Add(this.chkBoxFilterRepeaterData);
            this.tabPacketSnifferV2.Controls.Add(this.chkBoxOnlyLastPacket);
            this.tabPacketSnifferV2.Controls.Add(this.tabFiltering);
            this.tabPacketSnifferV2.Controls.Add(this.chkAutoscroll);
            this.tabPacketSnifferV2.Controls.Add(this.chkBoxFilterMeterData);
            this.tabPacketSnifferV2.Location = new System.Drawing.Point(4, 22);
            this.tabPacketSnifferV2.Name = "tabPacketSnifferV2";
            this.tabPacketSnifferV2.Size = new System.Drawing.Size(1381, 664);
            this.tabPacketSnifferV2.TabIndex = 2;
            this.tabPacketSnifferV2.Text = "Packet Sniffer V2";
            this.tabPacketSnifferV2.UseVisualStyleBackColor = true;
            // 
            // dataGridCompleteLog
            // 
            this.dataGridCompleteLog.AllowUserToAddRows = false;
            this.dataGridCompleteLog.AllowUserToDeleteRows = false;
            this.dataGridCompleteLog.AllowUserToOrderColumns = true;
            this.dataGridCompleteLog.AllowUserToResizeRows = false;
            this.dataGridCompleteLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridCompleteLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridCompleteLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridCompleteLog.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridCompleteLog.Location = new System.Drawing.Point(5, 13);
            this.dataGridCompleteLog.Name = "dataGridCompleteLog";
            this.dataGridCompleteLog.ReadOnly = true;
            this.dataGridCompleteLog.RowHeadersVisible = false;
            this.dataGridCompleteLog.RowHeadersWidth = 20;
            this.dataGridCompleteLog.RowTemplate.Height = 33;
            this.dataGridCompleteLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridCompleteLog.ShowEditingIcon = false;
            this.dataGridCompleteLog.Size = new System.Drawing.Size(1067, 645);
            this.dataGridCompleteLog.TabIndex = 9;
            // 
            // chkBoxSnifferLogToFile
            // 
            this.chkBoxSnifferLogToFile.AutoSize = true;
            this.chkBoxSnifferLogToFile.Location = new System.Drawing.Point(1188, 36);
            this.chkBoxSnifferLogToFile.Name = "chkBoxSnifferLogToFile";
            this.chkBoxSnifferLogToFile.Size = new System.Drawing.Size(79, 17);
            this.chkBoxSnifferLogToFile.TabIndex = 8;
            this.chkBoxSnifferLogToFile.Text = "Log To File";
            this.chkBoxSnifferLogToFile.UseVisualStyleBackColor = true;
            this.chkBoxSnifferLogToFile.Visible = false;
            this.chkBoxSnifferLogToFile.CheckedChanged += new System.EventHandler(this.chkBoxSnifferLogToFile_CheckedChanged);
            // 
            // bClearLog
            // 
            this.bClearLog.Location = new System.Drawing.Point(1193, 59);
            this.bClearLog.Name = "bClearLog";
            this.bClearLog.Size = new System.Drawing.Size(75, 23);
            this.bClearLog.TabIndex = 7;
            this.bClearLog.Text = "ClearLog";
            this.bClearLog.UseVisualStyleBackColor = true;
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);
            // 
            // chkBoxFilterRepeaterData
            // 
            this.chkBoxFilterRepeaterData.AutoSize = true;
            this.chkBoxFilterRepeaterData.Location = new System.Drawing.Point(1085, 60);
            this.chkBoxFilterRepeaterData.Name = "chkBoxFilterRepeaterData";
            this.chkBoxFilterRepeaterData.Size = new System.Drawing.Size(101, 17);
            this.chkBoxFilterRepeaterData.TabIndex = 6;
            this.chkBoxFilterRepeaterData.Text = "Filter Routed By";
            this.chkBoxFilterRepeaterData.UseVisualStyleBackColor = true;
            this.chkBoxFilterRepeaterData.CheckedChanged += new System.EventHandler(this.chkBoxFilterRepeaters_CheckedChanged);
            // 
            // chkBoxOnlyLastPacket
            // 
            this.chkBoxOnlyLastPacket.AutoSize = true;
            this.chkBoxOnlyLastPacket.Location = new System.Drawing.Point(1188, 13);
            this.chkBoxOnlyLastPacket.Name = "chkBoxOnlyLastPacket";
            this.chkBoxOnlyLastPacket.Size = new System.Drawing.Size(105, 17);
            this.chkBoxOnlyLastPacket.TabIndex = 5;
            this.chkBoxOnlyLastPacket.Text = "Only Latest Data";
            this.chkBoxOnlyLastPacket.UseVisualStyleBackColor = true;
            this.chkBoxOnlyLastPacket.CheckedChanged += new System.EventHandler(this.chkBoxOnlyLastPacket_CheckedChanged);
            // 
            // tabFiltering
            // 
            this.tabFiltering.Controls.Add(this.tabPage2);
            this.tabFiltering.Controls.Add(this.tabPage3);
            this.tabFiltering.Controls.Add(this.tabPage1);
            this.tabFiltering.Location = new System.Drawing.Point(1081, 86);
            this.tabFiltering.Name = "tabFiltering";
            this.tabFiltering.SelectedIndex = 0;
            this.tabFiltering.Size = new System.Drawing.Size(246, 616);
            this.tabFiltering.TabIndex = 4;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridMeters);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(238, 590);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "Meters";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridMeters
            // 
            this.dataGridMeters.AllowUserToAddRows = false;
            this.dataGridMeters.AllowUserToDeleteRows = false;
            this.dataGridMeters.AllowUserToOrderColumns = true;
            this.dataGridMeters.AllowUserToResizeRows = false;
            this.dataGridMeters.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridMeters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridMeters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridMeters.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridMeters.Location = new System.Drawing.Point(0, 0);
            this.dataGridMeters.Name = "dataGridMeters";
            this.dataGridMeters.RowHeadersVisible = false;
            this.dataGridMeters.RowHeadersWidth = 20;
            this.dataGridMeters.RowTemplate.Height = 33;
            this.dataGridMeters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridMeters.ShowEditingIcon = false;
            this.dataGridMeters.Size = new System.Drawing.Size(242, 550);
            this.dataGridMeters.TabIndex = 10;
            this.dataGridMeters.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMeters_CellClick);
            this.dataGridMeters.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMeters_CellContentClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.chkBoxListRepeaters);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(238, 590);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Routed By";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // chkBoxListRepeaters
            // 
            this.chkBoxListRepeaters.CheckOnClick = true;
            this.chkBoxListRepeaters.FormattingEnabled = true;
            this.chkBoxListRepeaters.Location = new System.Drawing.Point(3, 0);
            this.chkBoxListRepeaters.Name = "chkBoxListRepeaters";
            this.chkBoxListRepeaters.Size = new System.Drawing.Size(228, 514);
            this.chkBoxListRepeaters.TabIndex = 0;
            this.chkBoxListRepeaters.SelectedIndexChanged += new System.EventHandler(this.chkBoxListRepeaters_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkBoxListColumns);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(238, 590);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Columns";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkBoxListColumns
            // 
            this.chkBoxListColumns.CheckOnClick = true;
            this.chkBoxListColumns.FormattingEnabled = true;
            this.chkBoxListColumns.Location = new System.Drawing.Point(3, 0);
            this.chkBoxListColumns.Name = "chkBoxListColumns";
            this.chkBoxListColumns.Size = new System.Drawing.Size(228, 514);
            this.chkBoxListColumns.TabIndex = 1;
            this.chkBoxListColumns.SelectedIndexChanged += new System.EventHandler(this.chkBoxListColumns_SelectedIndexChanged);
            // 
            // chkAutoscroll
            // 
            this.chkAutoscroll.AutoSize = true;
            this.chkAutoscroll.Checked = true;
            this.chkAutoscroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoscroll.Location = new System.Drawing.Point(1084, 13);
            this.chkAutoscroll.Name = "chkAutoscroll";
            this.chkAutoscroll.Size = new System.Drawing.Size(72, 17);
            this.chkAutoscroll.TabIndex = 3;
            this.chkAutoscroll.Text = "Autoscroll";
            this.chkAutoscroll.UseVisualStyleBackColor = true;
            this.chkAutoscroll.CheckedChanged += new System.EventHandler(this.chkAutoscroll_CheckedChanged);
            // 
            // chkBoxFilterMeterData
            // 
            this.chkBoxFilterMeterData.AutoSize = true;
            this.chkBoxFilterMeterData.Location = new System.Drawing.Point(1085, 36);
            this.chkBoxFilterMeterData.Name = "chkBoxFilterMeterData";
            this.chkBoxFilterMeterData.Size = new System.Drawing.Size(83, 17);
            this.chkBoxFilterMeterData.TabIndex = 3;
            this.chkBoxFilterMeterData.Text = "Filter Meters";
            this.chkBoxFilterMeterData.UseVisualStyleBackColor = true;
            this.chkBoxFilterMeterData.CheckedChanged += new System.EventHandler(this.chkBoxFilterData_CheckedChanged);
            // 
            // tabCustomControl
            // 
            this.tabCustomControl.Controls.Add(this.groupBox2);
            this.tabCustomControl.Controls.Add(this.groupBox1);
            this.tabCustomControl.Location = new System.Drawing.Point(4, 22);
            this.tabCustomControl.Margin = new System.Windows.Forms.Padding(2);
            this.tabCustomControl.Name = "tabCustomControl";
            this.tabCustomControl.Padding = new System.Windows.Forms.Padding(2);
            this.tabCustomControl.Size = new System.Drawing.Size(1381, 664);
            this.tabCustomControl.TabIndex = 4;
            this.tabCustomControl.Text = "Custom control";
            this.tabCustomControl.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label83);
            this.groupBox2.Controls.Add(this.txtCustomControlResultReceivedPacket);
            this.groupBox2.Controls.Add(this.label80);
            this.groupBox2.Controls.Add(this.txtCustomControlResultSentPacket);
            this.groupBox2.Controls.Add(this.txtCustomControlResultDeviceId);
            this.groupBox2.Controls.Add(this.label86);
            this.groupBox2.Controls.Add(this.lblCustomControlRequestResultIdentifiedResponse);
            this.groupBox2.Controls.Add(this.label84);
            this.groupBox2.Controls.Add(this.txtCustomControlResultReceivedPayload);
            this.groupBox2.Controls.Add(this.label85);
            this.groupBox2.Controls.Add(this.txtCustomControlResultReceivedCommand);
            this.groupBox2.Controls.Add(this.lblCustomControlRequestResultIdentifiedRequest);
            this.groupBox2.Controls.Add(this.label81);
            this.groupBox2.Controls.Add(this.txtCustomControlResultSentPayload);
            this.groupBox2.Controls.Add(this.label82);
            this.groupBox2.Controls.Add(this.txtCustomControlResultSentCommand);
            this.groupBox2.Location = new System.Drawing.Point(36, 271);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(725, 291);
            this.groupBox2.TabIndex = 73;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Request result:";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(29, 214);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(118, 13);
            this.label83.TabIndex = 87;
            this.label83.Text = "Received packet (hex):";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCustomControlResultReceivedPacket
            // 
            this.txtCustomControlResultReceivedPacket.Enabled = false;
            this.txtCustomControlResultReceivedPacket.Location = new System.Drawing.Point(203, 211);
            this.txtCustomControlResultReceivedPacket.MaxLength = 0;
            this.txtCustomControlResultReceivedPacket.Name = "txtCustomControlResultReceivedPacket";
            this.txtCustomControlResultReceivedPacket.Size = new System.Drawing.Size(492, 20);
            this.txtCustomControlResultReceivedPacket.TabIndex = 88;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(29, 131);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(94, 13);
            this.label80.TabIndex = 85;
            this.label80.Text = "Sent packet (hex):";
            this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCustomControlResultSentPacket
            // 
            this.txtCustomControlResultSentPacket.Enabled = false;
            this.txtCustomControlResultSentPacket.Location = new System.Drawing.Point(203, 127);
            this.txtCustomControlResultSentPacket.MaxLength = 0;
            this.txtCustomControlResultSentPacket.Name = "txtCustomControlResultSentPacket";
            this.txtCustomControlResultSentPacket.Size = new System.Drawing.Size(492, 20);
            this.txtCustomControlResultSentPacket.TabIndex = 86;
            // 
            // txtCustomControlResultDeviceId
            // 
            this.txtCustomControlResultDeviceId.Enabled = false;
            this.txtCustomControlResultDeviceId.Location = new System.Drawing.Point(203, 47);
            this.txtCustomControlResultDeviceId.MaxLength = 8;
            this.txtCustomControlResultDeviceId.Name = "txtCustomControlResultDeviceId";
            this.txtCustomControlResultDeviceId.Size = new System.Drawing.Size(100, 20);
            this.txtCustomControlResultDeviceId.TabIndex = 84;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(29, 50);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(58, 13);
            this.label86.TabIndex = 83;
            this.label86.Text = "Device ID:";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCustomControlRequestResultIdentifiedResponse
            // 
            this.lblCustomControlRequestResultIdentifiedResponse.AutoSize = true;
            this.lblCustomControlRequestResultIdentifiedResponse.Location = new System.Drawing.Point(312, 158);
            this.lblCustomControlRequestResultIdentifiedResponse.Name = "lblCustomControlRequestResultIdentifiedResponse";
            this.lblCustomControlRequestResultIdentifiedResponse.Size = new System.Drawing.Size(99, 13);
            this.lblCustomControlRequestResultIdentifiedResponse.TabIndex = 82;
            this.lblCustomControlRequestResultIdentifiedResponse.Text = "Identified command";
            this.lblCustomControlRequestResultIdentifiedResponse.Visible = false;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(29, 186);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(122, 13);
            this.label84.TabIndex = 80;
            this.label84.Text = "Received payload (hex):";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCustomControlResultReceivedPayload
            // 
            this.txtCustomControlResultReceivedPayload.Enabled = false;
            this.txtCustomControlResultReceivedPayload.Location = new System.Drawing.Point(203, 183);
            this.txtCustomControlResultReceivedPayload.MaxLength = 0;
            this.txtCustomControlResultReceivedPayload.Name = "txtCustomControlResultReceivedPayload";
            this.txtCustomControlResultReceivedPayload.Size = new System.Drawing.Size(492, 20);
            this.txtCustomControlResultReceivedPayload.TabIndex = 81;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(29, 160);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(131, 13);
            this.label85.TabIndex = 78;
            this.label85.Text = "Received command (hex):";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCustomControlResultReceivedCommand
            // 
            this.txtCustomControlResultReceivedCommand.Enabled = false;
            this.txtCustomControlResultReceivedCommand.Location = new System.Drawing.Point(203, 157);
            this.txtCustomControlResultReceivedCommand.MaxLength = 2;
            this.txtCustomControlResultReceivedCommand.Name = "txtCustomControlResultReceivedCommand";
            this.txtCustomControlResultReceivedCommand.Size = new System.Drawing.Size(100, 20);
            this.txtCustomControlResultReceivedCommand.TabIndex = 79;
            this.txtCustomControlResultReceivedCommand.TextChanged += new System.EventHandler(this.txtCustomControlResultReceivedCommand_TextChanged);
            // 
            // lblCustomControlRequestResultIdentifiedRequest
            // 
            this.lblCustomControlRequestResultIdentifiedRequest.AutoSize = true;
            this.lblCustomControlRequestResultIdentifiedRequest.Location = new System.Drawing.Point(312, 76);
            this.lblCustomControlRequestResultIdentifiedRequest.Name = "lblCustomControlRequestResultIdentifiedRequest";
            this.lblCustomControlRequestResultIdentifiedRequest.Size = new System.Drawing.Size(99, 13);
            this.lblCustomControlRequestResultIdentifiedRequest.TabIndex = 77;
            this.lblCustomControlRequestResultIdentifiedRequest.Text = "Identified command";
            this.lblCustomControlRequestResultIdentifiedRequest.Visible = false;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(29, 103);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(98, 13);
            this.label81.TabIndex = 75;
            this.label81.Text = "Sent payload (hex):";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCustomControlResultSentPayload
            // 
            this.txtCustomControlResultSentPayload.Enabled = false;
            this.txtCustomControlResultSentPayload.Location = new System.Drawing.Point(203, 100);
            this.txtCustomControlResultSentPayload.MaxLength = 0;
            this.txtCustomControlResultSentPayload.Name = "txtCustomControlResultSentPayload";
            this.txtCustomControlResultSentPayload.Size = new System.Drawing.Size(492, 20);
            this.txtCustomControlResultSentPayload.TabIndex = 76;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(29, 77);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(107, 13);
            this.label82.TabIndex = 73;
            this.label82.Text = "Sent command (hex):";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCustomControlResultSentCommand
            // 
            this.txtCustomControlResultSentCommand.Enabled = false;
            this.txtCustomControlResultSentCommand.Location = new System.Drawing.Point(203, 74);
            this.txtCustomControlResultSentCommand.MaxLength = 2;
            this.txtCustomControlResultSentCommand.Name = "txtCustomControlResultSentCommand";
            this.txtCustomControlResultSentCommand.Size = new System.Drawing.Size(100, 20);
            this.txtCustomControlResultSentCommand.TabIndex = 74;
            this.txtCustomControlResultSentCommand.TextChanged += new System.EventHandler(this.txtCustomControlResultSentCommand_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCustomControlRequestIdentifiedCommand);
            this.groupBox1.Controls.Add(this.label75);
            this.groupBox1.Controls.Add(this.btnCustomControlSendRequest);
            this.groupBox1.Controls.Add(this.txtCustomControlDeviceId);
            this.groupBox1.Controls.Add(this.label76);
            this.groupBox1.Controls.Add(this.label73);
            this.groupBox1.Controls.Add(this.txtCustomControlAesKey);
            this.groupBox1.Controls.Add(this.txtCustomControlRequestPayload);
            this.groupBox1.Controls.Add(this.label67);
            this.groupBox1.Controls.Add(this.label74);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.txtCustomControlRequestCommand);
            this.groupBox1.Location = new System.Drawing.Point(36, 42);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(725, 213);
            this.groupBox1.TabIndex = 72;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Create custom request:";
            // 
            // lblCustomControlRequestIdentifiedCommand
            // 
            this.lblCustomControlRequestIdentifiedCommand.AutoSize = true;
            this.lblCustomControlRequestIdentifiedCommand.Location = new System.Drawing.Point(312, 102);
            this.lblCustomControlRequestIdentifiedCommand.Name = "lblCustomControlRequestIdentifiedCommand";
            this.lblCustomControlRequestIdentifiedCommand.Size = new System.Drawing.Size(99, 13);
            this.lblCustomControlRequestIdentifiedCommand.TabIndex = 72;
            this.lblCustomControlRequestIdentifiedCommand.Text = "Identified command";
            this.lblCustomControlRequestIdentifiedCommand.Visible = false;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(29, 129);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(74, 13);
            this.label75.TabIndex = 68;
            this.label75.Text = "Payload (hex):";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCustomControlSendRequest
            // 
            this.btnCustomControlSendRequest.Location = new System.Drawing.Point(203, 156);
            this.btnCustomControlSendRequest.Name = "btnCustomControlSendRequest";
            this.btnCustomControlSendRequest.Size = new System.Drawing.Size(131, 23);
            this.btnCustomControlSendRequest.TabIndex = 71;
            this.btnCustomControlSendRequest.Text = "Send custom request";
            this.btnCustomControlSendRequest.UseVisualStyleBackColor = true;
            this.btnCustomControlSendRequest.Click += new System.EventHandler(this.btnCustomControlSendRequest_Click);
            // 
            // txtCustomControlDeviceId
            // 
            this.txtCustomControlDeviceId.Location = new System.Drawing.Point(203, 47);
            this.txtCustomControlDeviceId.MaxLength = 8;
            this.txtCustomControlDeviceId.Name = "txtCustomControlDeviceId";
            this.txtCustomControlDeviceId.Size = new System.Drawing.Size(100, 20);
            this.txtCustomControlDeviceId.TabIndex = 62;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(510, 128);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(185, 13);
            this.label76.TabIndex = 70;
            this.label76.Text = "Leave empty if no payload is provided";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(29, 50);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(58, 13);
            this.label73.TabIndex = 61;
            this.label73.Text = "Device ID:";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCustomControlAesKey
            // 
            this.txtCustomControlAesKey.Location = new System.Drawing.Point(203, 74);
            this.txtCustomControlAesKey.MaxLength = 32;
            this.txtCustomControlAesKey.Name = "txtCustomControlAesKey";
            this.txtCustomControlAesKey.Size = new System.Drawing.Size(286, 20);
            this.txtCustomControlAesKey.TabIndex = 64;
            // 
            // txtCustomControlRequestPayload
            // 
            this.txtCustomControlRequestPayload.Location = new System.Drawing.Point(203, 126);
            this.txtCustomControlRequestPayload.MaxLength = 0;
            this.txtCustomControlRequestPayload.Name = "txtCustomControlRequestPayload";
            this.txtCustomControlRequestPayload.Size = new System.Drawing.Size(286, 20);
            this.txtCustomControlRequestPayload.TabIndex = 69;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(29, 77);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(51, 13);
            this.label67.TabIndex = 63;
            this.label67.Text = "AES key:";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(29, 103);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(83, 13);
            this.label74.TabIndex = 66;
            this.label74.Text = "Command (hex):";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(510, 76);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(179, 13);
            this.label34.TabIndex = 65;
            this.label34.Text = "Leave empty if no encryption is used";
            // 
            // txtCustomControlRequestCommand
            // 
            this.txtCustomControlRequestCommand.Location = new System.Drawing.Point(203, 100);
            this.txtCustomControlRequestCommand.MaxLength = 2;
            this.txtCustomControlRequestCommand.Name = "txtCustomControlRequestCommand";
            this.txtCustomControlRequestCommand.Size = new System.Drawing.Size(100, 20);
            this.txtCustomControlRequestCommand.TabIndex = 67;
            this.txtCustomControlRequestCommand.TextChanged += new System.EventHandler(this.txtCustomControlRequestCommand_TextChanged);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.Filter = "\"CSV files|*.csv|All files|*.*\"";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "USB dongle:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnControlDongle
            // 
            this.btnControlDongle.Location = new System.Drawing.Point(222, 13);
            this.btnControlDongle.Name = "btnControlDongle";
            this.btnControlDongle.Size = new System.Drawing.Size(93, 23);
            this.btnControlDongle.TabIndex = 59;
            this.btnControlDongle.Text = "Connect";
            this.btnControlDongle.UseVisualStyleBackColor = true;
            this.btnControlDongle.Click += new System.EventHandler(this.btnControlDongle_Click);
            // 
            // lblIdentifiedDongle
            // 
            this.lblIdentifiedDongle.AutoSize = true;
            this.lblIdentifiedDongle.Location = new System.Drawing.Point(321, 17);
            this.lblIdentifiedDongle.Name = "lblIdentifiedDongle";
            this.lblIdentifiedDongle.Size = new System.Drawing.Size(98, 13);
            this.lblIdentifiedDongle.TabIndex = 60;
            this.lblIdentifiedDongle.Text = "Identified on COM5";
            this.lblIdentifiedDongle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboComPorts
            // 
            this.comboComPorts.FormattingEnabled = true;
            this.comboComPorts.Location = new System.Drawing.Point(104, 14);
            this.comboComPorts.Name = "comboComPorts";
            this.comboComPorts.Size = new System.Drawing.Size(114, 21);
            this.comboComPorts.TabIndex = 61;
            this.comboComPorts.SelectedIndexChanged += new System.EventHandler(this.comboComPorts_SelectedIndexChanged);
            this.comboComPorts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboComPorts_MouseClick);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Enabled = false;
            this.btnBrowse.Location = new System.Drawing.Point(1192, 13);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 62;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // logfile_textbox
            // 
            this.logfile_textbox.Enabled = false;
            this.logfile_textbox.Location = new System.Drawing.Point(816, 14);
            this.logfile_textbox.Name = "logfile_textbox";
            this.logfile_textbox.Size = new System.Drawing.Size(372, 20);
            this.logfile_textbox.TabIndex = 63;
            // 
            // chkLogToFile
            // 
            this.chkLogToFile.AutoSize = true;
            this.chkLogToFile.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkLogToFile.Location = new System.Drawing.Point(738, 17);
            this.chkLogToFile.Name = "chkLogToFile";
            this.chkLogToFile.Size = new System.Drawing.Size(75, 17);
            this.chkLogToFile.TabIndex = 64;
            this.chkLogToFile.Text = "Log to file:";
            this.chkLogToFile.UseVisualStyleBackColor = true;
            this.chkLogToFile.CheckedChanged += new System.EventHandler(this.chkLogToFile_CheckedChanged);
            // 
            // btnStartLogging
            // 
            this.btnStartLogging.Enabled = false;
            this.btnStartLogging.Location = new System.Drawing.Point(1273, 13);
            this.btnStartLogging.Name = "btnStartLogging";
            this.btnStartLogging.Size = new System.Drawing.Size(139, 23);
            this.btnStartLogging.TabIndex = 62;
            this.btnStartLogging.Text = "StartLogging";
            this.btnStartLogging.UseVisualStyleBackColor = true;
            this.btnStartLogging.Click += new System.EventHandler(this.btnStartLogging_click);
            // 
            // GalveZa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1350, 761);
            this.Controls.Add(this.chkLogToFile);
            this.Controls.Add(this.logfile_textbox);
            this.Controls.Add(this.btnStartLogging);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.comboComPorts);
            this.Controls.Add(this.lblIdentifiedDongle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnControlDongle);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GalveZa";
            this.Text = "GalveZa rev 0.5.6.2 for LAN-MBUS-R2/R3/R4 V10 and V11  Release 202007" +
    "01";
            this.tabControl.ResumeLayout(false);
            this.tabConfigRepeater.ResumeLayout(false);
            this.tabConfigRepeater.PerformLayout();
            this.tabControlConfigRepeater.ResumeLayout(false);
            this.tabConfigRepeaterBasic.ResumeLayout(false);
            this.tabConfigRepeaterBasic.PerformLayout();
            this.tabConfigRepeaterTimers.ResumeLayout(false);
            this.tabConfigRepeaterTimers.PerformLayout();
            this.tabConfigRepeaterRouting.ResumeLayout(false);
            this.tabConfigRepeaterRouting.PerformLayout();
            this.tabConfigRepeaterManualMeters.ResumeLayout(false);
            this.tabConfigRepeaterManualMeters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridConfigRepeaterManualMeters)).EndInit();
            this.tabConfigRepeaterClock.ResumeLayout(false);
            this.tabConfigRepeaterClock.PerformLayout();
            this.tabConfigPulseMeter.ResumeLayout(false);
            this.tabConfigPulseMeter.PerformLayout();
            this.tabPacketSnifferV2.ResumeLayout(false);
            this.tabPacketSnifferV2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCompleteLog)).EndInit();
            this.tabFiltering.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMeters)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabCustomControl.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
