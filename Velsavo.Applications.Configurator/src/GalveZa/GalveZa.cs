/*
 * Holds the state of a Windows Forms window as private fields and auto-properties. Most fields are
 * references to labels, text boxes, combo boxes, check boxes, date pickers, grids and tab pages,
 * named for repeater configuration, pulse meter configuration, packet sniffing and custom control
 * requests. There is one BackgroundWorker per long-running operation. Received packets and meters
 * are kept in lists, DataTables and BindingSources. None of the fields or properties has an
 * initializer except the file-logging flag, so every reference starts as null and every number at
 * zero until something assigns it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalveZa.Models;
using Velsavo.Enapi;

namespace GalveZa
{
    public partial class GalveZa : Form
    {
        /// <summary>
        /// Keeping the delegate in a field lets the exact same instance be detached with -= and
        /// reattached with +=, because removing a handler needs a delegate equal to the one that
        /// was added. This is what makes it possible to change the checkbox in code without the
        /// handler running.
        /// </summary>
        private EventHandler eventHandlerConfigRepeaterStartTimeCheckedChanged;
        /// <summary>
        /// Starts explicitly false, so file logging is off until something sets it to true.
        /// </summary>
        private bool FileLoggerEnabled = false;
        /// <summary>
        /// Has no initializer and stays null until assigned, so any use before then gets null
        /// rather than an empty string.
        /// </summary>
        private string FileToLog;
        /// <summary>
        /// An int defaults to 0, which is also a valid ComboBox index. A stored 0 therefore cannot
        /// be told apart from a real choice of the first item.
        /// </summary>
        int comBoxComportsSelected;
        /// <summary>
        /// Kept next to the index as a separate value, so the two agree only if both are assigned
        /// together. It is null until then.
        /// </summary>
        string comBoxComportsSelectedText;
        /// <summary>
        /// Null until an array is built. Seven weekday checkbox fields are declared further down,
        /// from Saturday to Sunday. Their declaration order does not fix the order of the array's
        /// elements.
        /// </summary>
        private CheckBox[] CheckConfigRepeaterStartTimeWeekdays;

        /// <summary>
        /// This array and the next are separate arrays. Anything that pairs a manufacturer code
        /// with an identification number by index relies on both having the same length and order.
        /// Six numbered field pairs, 0 to 5, are declared further down. The fields are spelt
        /// ManufacturingCode while this array is spelt ManufacturerCodes.
        /// </summary>
        private TextBox[] TxtConfigRepeaterManualMetersAddManufacturerCodes;
        private TextBox[] TxtConfigRepeaterManualMetersAddIdentificationNumbers;
        /// <summary>
        /// Both byte arrays are null until a query is sent and a response is stored. Any code that
        /// displays or compares them must handle null and a possible length mismatch.
        /// </summary>
        private byte[] CustomQuerySentPacket;
        private byte[] CustomQueryReceivedResponsePacket;

        /// <summary>
        /// In the Windows Forms designer pattern, this container gathers components so they are
        /// disposed along with the form. It is null until created.
        /// </summary>
        private IContainer components;
        private Label label1;
        private TextBox txtConfigRepeaterID;
        private Button btnConfigRepeaterConnect;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label12;
        private Label label13;
        private Label label10;
        private Label label11;
        private Label label14;
        private Label label16;
        private Label label17;
        private TextBox txtConfigRepeaterListenTimer;
        private TextBox txtConfigRepeaterPauseTimer;
        private TextBox txtConfigRepeaterStartupReedTimer;
        private TextBox txtConfigRepeaterMinRSSI;
        /// <summary>
        /// Four accepted-repeater boxes exist, numbered 0 to 3 and declared from 3 down to 0. The
        /// digit suffix, not the declaration order, identifies each slot.
        /// </summary>
        private TextBox txtConfigRepeaterAcceptedRepeaterId3;
        private TextBox txtConfigRepeaterAcceptedRepeaterId2;
        private TextBox txtConfigRepeaterAcceptedRepeaterId1;
        private TextBox txtConfigRepeaterAcceptedRepeaterId0;
        private TextBox txtConfigRepeaterNextHopRepeaterId;
        private CheckBox checkConfigRepeaterAppendRssi;
        private Button btnConfigRepeaterRestart;
        private Label label2;
        private Label label5;
        private Label label22;
        private Label label24;
        private Label lblAppendRSSI;
        private Button btnConfigRepeaterApplyChanges;
        private Button btnConfigRepeaterDisconnect;
        private ComboBox comboConfigRepeaterMbusFrameFormatOutput;
        private ComboBox comboConfigRepeaterMbusInput;
        private ComboBox comboConfigRepeaterMbusOutput;
        private TabControl tabControl;
        private TabPage tabConfigRepeater;
        private Label label3;
        private Button btnControlDongle;
        private Label lblIdentifiedDongle;
        private ComboBox comboConfigRepeaterSupressionTimer;
        private Label label21;
        private Label label4;
        private Label lblAes_info;
        private TextBox txtConfigRepeaterAesKey;
        private Label lblAes_info2;
        private Label label28;
        private Label label29;
        private TextBox txtConfigRepeaterMaxHops;
        private TabPage tabPacketSnifferV2;
        private CheckBox chkBoxFilterMeterData;
        private CheckBox chkAutoscroll;
        private TabControl tabFiltering;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private CheckedListBox chkBoxListRepeaters;
        private CheckBox chkBoxOnlyLastPacket;
        private CheckBox chkBoxFilterRepeaterData;
        private Button bClearLog;
        private ComboBox comboComPorts;
        private Label lblLongestPackets;
        private Label lblConfigRepeaterRouteOnlyLongPackets;
        private CheckBox checkConfigRepeaterOnlyRouteLongPackets;
        private Label lblConfigRepeaterOnlyRouteLongPacketsNotSupported;
        /// <summary>
        /// Twelve accepted-manufacturer boxes exist, numbered 0 to 11. They are declared as 0, 1,
        /// 2, 7, 6, 5, 4, 3 and then 11, 10, 9, 8, so field order carries no meaning.
        /// </summary>
        private TextBox txtConfigRepeaterAcceptedManufacturerID0;
        private TextBox txtConfigRepeaterAcceptedManufacturerID1;
        private TextBox txtConfigRepeaterAcceptedManufacturerID2;
        private TextBox txtConfigRepeaterAcceptedManufacturerID7;
        private TextBox txtConfigRepeaterAcceptedManufacturerID6;
        private TextBox txtConfigRepeaterAcceptedManufacturerID5;
        private TextBox txtConfigRepeaterAcceptedManufacturerID4;
        private TextBox txtConfigRepeaterAcceptedManufacturerID3;
        private Label label31;
        private Label label15;
        private Label label32;
        private TextBox txtConfigRepeaterAcceptedManufacturerID11;
        private TextBox txtConfigRepeaterAcceptedManufacturerID10;
        private TextBox txtConfigRepeaterAcceptedManufacturerID9;
        private TextBox txtConfigRepeaterAcceptedManufacturerID8;
        private Label lblConfigRepeaterManufacturerNotSupported;
        private Label label33;
        private Label label35;
        private TextBox txtConfigRepeaterCurrentTime;
        private Label label36;
        private Button btnConfigRepeaterSyncClock;
        private TextBox txtConfigRepeaterClockDiff;
        private Label label37;
        private TabPage tabConfigPulseMeter;
        /// <summary>
        /// These four boxes have designer-default names that say nothing about their content.
        /// </summary>
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox30;
        private TextBox textBox34;
        private Label label48;
        private TextBox txtConfigPulseMeterAesKey;
        private ComboBox comboConfigPulseMeterMbusInput;
        private Label label49;
        private ComboBox comboConfigPulseMeterMbusOutput;
        private TextBox txtConfigPulseMeterID;
        private Button btnConfigPulseMeterConnect;
        private ComboBox comboConfigPulseMeterMbusFrameFormatOutput;
        private Label lblConfigPulseMeterVersion;
        private Button btnConfigPulseMeterDisconnect;
        private Label label55;
        private Button btnConfigPulseMeterApplyChanges;
        private Label label68;
        private Label label69;
        private Label label72;
        private Button btnConfigPulseMeterRestart;
        private Label label77;
        private Label label78;
        private Label label79;
        private TextBox txtConfigPulseMeterMeterId;
        private TextBox txtConfigPulseMeterTxInterval;
        private Label label38;
        private TextBox txtConfigPulseMeterNewAesKey;
        private ComboBox comboConfigPulseMeterVifType;
        private ComboBox comboConfigPulseMeterVifValue;
        private Label label39;
        private Label lblConfigPulseMeterVifValue;
        private Label label41;
        private Label lblConfigPulseMeterVifUnit;
        private ComboBox comboConfigPulseMeterNodeType;
        private Label label40;
        private Button btnConfigPulseMeterSyncClock;
        private TextBox txtConfigPulseMeterClockDiff;
        private Label label42;
        private Label label43;
        private Label label44;
        private TextBox txtConfigPulseMeterCurrentTime;
        private Label label45;
        private Label label46;
        private TextBox txtConfigPulseMeterPulse;
        /// <summary>
        /// Three due-date groups exist, numbered 0 to 2, each with a type combo, a date picker and
        /// a time picker. Every DateTimePicker value is a full DateTime, so a due moment taken from
        /// a group depends on how the date part of one picker and the time part of the other are
        /// combined.
        /// </summary>
        private ComboBox comboConfigPulseMeterDueDateType0;
        private Label label50;
        private Label label52;
        private DateTimePicker datePickerConfigPulseMeterDueDate0;
        private DateTimePicker datePickerConfigPulseMeterDueTime0;
        private DateTimePicker datePickerConfigPulseMeterDueTime2;
        private ComboBox comboConfigPulseMeterDueDateType2;
        private Label label51;
        private Label label54;
        private DateTimePicker datePickerConfigPulseMeterDueTime1;
        private DateTimePicker datePickerConfigPulseMeterDueDate1;
        private ComboBox comboConfigPulseMeterDueDateType1;
        private Label label47;
        private Label label53;
        private DateTimePicker datePickerConfigPulseMeterDueDate2;
        private Label label58;
        /// <summary>
        /// This box and the numerator box further down together form a ratio. A denominator of zero
        /// cannot be divided by.
        /// </summary>
        private TextBox txtConfigPulseMeterPulseFactorDenominator;
        private Label label56;
        private Label label57;
        private TextBox txtConfigPulseMeterPulseFactorNumerator;
        private Label label59;
        private TextBox txtConfigPulseMeterFabricationId;
        /// <summary>
        /// This checkbox is the one whose handler is held in the delegate field at the top of the
        /// class.
        /// </summary>
        private CheckBox checkConfigRepeaterStartTime;
        private DateTimePicker datePickerConfigRepeaterStartTime;
        private ComboBox comboConfigRepeaterEncryptionMode;
        private Label lblAesInfo_3;
        private Label lblConfigRepeaterVersion;
        private Label lblConfigRepeaterExpectedBatteryLife;
        private CheckBox chkBoxSnifferLogToFile;
        private SaveFileDialog saveFileDialog1;
        private Label label70;
        private Label lblEncryptionInfo;
        private Label lblMBusMode;
        private Label lblSupression;
        private Label lblStartTime;
        private Label lblListen;
        private Label lblNextHop;
        private Label lblRetransmitt;
        private Label label27;
        private Label lblClockSync;
        private Label label26;
        private Button btnBrowse;
        private TextBox logfile_textbox;
        private CheckBox chkLogToFile;
        private Button btnStartLogging;
        private CheckBox checkConfigRepeaterStartTimeWeekdaySaturday;
        private CheckBox checkConfigRepeaterStartTimeWeekdayFriday;
        private CheckBox checkConfigRepeaterStartTimeWeekdayThursday;
        private CheckBox checkConfigRepeaterStartTimeWeekdayWednesday;
        private CheckBox checkConfigRepeaterStartTimeWeekdayTuesday;
        private CheckBox checkConfigRepeaterStartTimeWeekdayMonday;
        private CheckBox checkConfigRepeaterStartTimeWeekdaySunday;
        private Label lblConfigRepeaterRouteAllMessagesNotSupported;
        private ComboBox comboConfigRepeaterRouteAllMessages;
        private Label lblConfigRepeaterRouteAllMessages;
        private TabPage tabCustomControl;
        private GroupBox groupBox2;
        private Label lblCustomControlRequestResultIdentifiedResponse;
        private Label label84;
        private TextBox txtCustomControlResultReceivedPayload;
        private Label label85;
        private TextBox txtCustomControlResultReceivedCommand;
        private Label lblCustomControlRequestResultIdentifiedRequest;
        private Label label81;
        private TextBox txtCustomControlResultSentPayload;
        private Label label82;
        private TextBox txtCustomControlResultSentCommand;
        private GroupBox groupBox1;
        private Label lblCustomControlRequestIdentifiedCommand;
        private Label label75;
        private Button btnCustomControlSendRequest;
        private TextBox txtCustomControlDeviceId;
        private Label label76;
        private Label label73;
        private TextBox txtCustomControlAesKey;
        private TextBox txtCustomControlRequestPayload;
        private Label label67;
        private Label label74;
        private Label label34;
        private TextBox txtCustomControlRequestCommand;
        private TextBox txtCustomControlResultDeviceId;
        private Label label86;
        private Label label83;
        private TextBox txtCustomControlResultReceivedPacket;
        private Label label80;
        private TextBox txtCustomControlResultSentPacket;
        private ComboBox comboConfigureRepeaterPeriod;
        private Label label87;
        private Label lblConfigRepeaterStartTimeWeekday;
        private CustomDataGridView dataGridCompleteLog;
        private TabPage tabPage1;
        private CheckedListBox chkBoxListColumns;
        private Label lblConfigRepeaterAntennaGainNotSupported;
        private ComboBox comboConfigRepeaterAntennaGain;
        private Label label88;
        private Label lblConfigRepeaterAutomaticMeterInstallationNotSupported;
        private Label label23;
        private CheckBox checkConfigRepeaterAutomaticMeterInstallation;
        private Label lblConfigRepeaterAntennaGainNotSupportedByDevice;
        private CustomDataGridView dataGridMeters;
        private TabControl tabControlConfigRepeater;
        private TabPage tabConfigRepeaterBasic;
        private Label label18;
        private Label label9;
        private TabPage tabConfigRepeaterTimers;
        private TabPage tabConfigRepeaterRouting;
        private TabPage tabConfigRepeaterClock;
        private TabPage tabConfigRepeaterManualMeters;
        private TextBox txtConfigRepeaterMonthlyReadingListenTimer;
        private Label lblConfigRepeaterMonthlyReadingListenTimerExplanation;
        private Label label90;
        private DateTimePicker datePickerConfigRepeaterMonthlyReadingStartTime;
        private CheckBox checkConfigRepeaterMonthlyReading;
        private Label lblConfigRepeaterMonthlyReadingStartTimeNotSupported;
        private Label lblConfigRepeaterMonthlyReadingListenTimerNotSupported;
        private Label label89;
        private Label lblConfigRepeaterMonthlyReadingStartDaySuffix;
        private ComboBox comboConfigureRepeaterMonthlyReadingStartDay;
        private Label lblConfigRepeaterMonthlyReadingStartDayPrefix;
        private Label lblLoadAllMeter;
        private Label label94;
        private Label label93;
        private Button btnConfigRepeaterManualMetersAdd;
        private TextBox txtConfigRepeaterManualMetersAddIdentificationNumber0;
        private TextBox txtConfigRepeaterManualMetersAddManufacturingCode0;
        private Label label91;
        private Label lblConfigRepeaterMetersNumberOfAvailableSlots;
        private TextBox txtConfigRepeaterManualMetersNumberOfSlotsUsed;
        private Label label20;
        private Button btnConfigRepeaterManualMetersGetAll;
        private Button btnConfigRepeaterManualMetersDeleteSelected;
        private Button btnConfigRepeaterManualMetersDeleteAll;
        private Label label98;
        private Label lblAddManual;
        private CustomDataGridView dataGridConfigRepeaterManualMeters;
        private TextBox txtConfigRepeaterManualMetersAddIdentificationNumber5;
        private TextBox txtConfigRepeaterManualMetersAddManufacturingCode5;
        private TextBox txtConfigRepeaterManualMetersAddIdentificationNumber4;
        private TextBox txtConfigRepeaterManualMetersAddManufacturingCode4;
        private TextBox txtConfigRepeaterManualMetersAddIdentificationNumber3;
        private TextBox txtConfigRepeaterManualMetersAddManufacturingCode3;
        private TextBox txtConfigRepeaterManualMetersAddIdentificationNumber2;
        private TextBox txtConfigRepeaterManualMetersAddManufacturingCode2;
        private TextBox txtConfigRepeaterManualMetersAddIdentificationNumber1;
        private TextBox txtConfigRepeaterManualMetersAddManufacturingCode1;
        /// <summary>
        /// There are thirteen workers: one for the dongle, eight for the repeater and four for the
        /// pulse meter. A BackgroundWorker throws InvalidOperationException if RunWorkerAsync is
        /// called while IsBusy is true, so each operation can run only once at a time. DoWork runs
        /// on a thread-pool thread, where controls must not be touched. RunWorkerCompleted and
        /// ProgressChanged are raised on the thread that started the worker when it has a
        /// synchronization context, which for a form is the UI thread.
        /// </summary>
        private BackgroundWorker bgwDongleConnect;
        private BackgroundWorker bgwConfigRepeaterConnect;
        private BackgroundWorker bgwConfigRepeaterRestart;
        private BackgroundWorker bgwConfigRepeaterApplyChanges;
        private BackgroundWorker bgwConfigRepeaterSyncClock;
        private BackgroundWorker bgwConfigRepeaterManualMetersGetAll;
        private BackgroundWorker bgwConfigRepeaterManualMetersAdd;
        private BackgroundWorker bgwConfigRepeaterManualMetersDeleteSelected;
        private BackgroundWorker bgwConfigRepeaterManualMetersDeleteAll;
        private BackgroundWorker bgwConfigPulseMeterConnect;
        private BackgroundWorker bgwConfigPulseMeterRestart;
        private BackgroundWorker bgwConfigPulseMeterApplyChanges;
        private BackgroundWorker bgwConfigPulseMeterSyncClock;
        private Label lblAntennaGain;
        private Label lblMinInstallRssi;
        private Label label92;
        private Label label19;
        private Label lblAutomaticInstallation;
        private Label label99;
        private Label lblRouteMessages;
        private Label lblMagnetReedTime;
        private Label lblMonthly;

        private VelsavoUxMode Mode { get; set; }
        /// <summary>
        /// Null until assigned, so any operation that needs to talk to a device must check it
        /// first.
        /// </summary>
        private EnapiCommunicator Communicator { get; set; }

        /// <summary>
        /// Both current-device properties are null until assigned. The repeater and the pulse meter
        /// are kept apart, so setting one does not clear the other.
        /// </summary>
        private RepeaterModel CurrentRepeater { get; set; }
        private PulseMeterModel CurrentPulseMeter { get; set; }

        /// <summary>
        /// Auto-properties without an initializer start as null, so this list and the meters list
        /// below must be created before anything is added.
        /// </summary>
        private List<ReceivedDataPackage> ReceivedDataPackets { get; set; }

        private List<GenericMeterTableEntity> ReceivedMeters { get; set; }

        /// <summary>
        /// One BindingSource sits beside two DataTables for packets. A BindingSource lets a bound
        /// grid show a different table by changing its DataSource, without rebinding the grid
        /// itself. Rows exist separately in each table, so a packet added to one is not
        /// automatically in the other.
        /// </summary>
        private BindingSource ReceivedDataPacketsDataSource { get; set; }
        private DataTable AllReceivedDataPacketsDataTable { get; set; }
        private DataTable OnlyLatestReceivedDataPacketsDataTable { get; set; }

        /// <summary>
        /// Meters get their own table and binding source, separate from the packet tables, so
        /// clearing the packet data leaves this table untouched.
        /// </summary>
        private DataTable ReceivedMetersDataTable { get; set; }
        private BindingSource ReceivedMetersDataSource { get; set; }

        /// <summary>
        /// A third table and binding-source pair, kept apart from the meters table above, so the
        /// two grids' rows are independent.
        /// </summary>
        private DataTable ManualMetersDataTable { get; set; }
        private BindingSource ManualMetersDataSource { get; set; }
    }
}
