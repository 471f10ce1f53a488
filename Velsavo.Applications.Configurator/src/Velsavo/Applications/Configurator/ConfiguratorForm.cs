/*
 * Holds the state of the configurator window: the controls for each tab (repeater settings and its
 * many sub-tabs, pulse meter, pulse counter, Modbus master, packet sniffer, custom control and
 * extended debug), one BackgroundWorker per device operation, arrays that group numbered controls
 * by index, and a few runtime values such as the UX mode, the logging and sniffer flags and the
 * last custom query packets. None of the control or worker fields has an initializer, so each
 * stays null until something assigns it. The grouping arrays are also null at first, and they can
 * only be filled once the controls they list exist, so any code that indexes them must run after
 * both steps. Numbered controls are often declared out of order, so index-based access has to go
 * through those arrays and not through declaration position.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using System.Security.Policy;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Kept as a field so the exact same delegate instance can be used with both += and -=. A
        /// new lambda or method-group conversion would not match the subscribed one, so it could
        /// not be detached.
        /// </summary>
        EventHandler eventHandlerConfigRepeaterStartTimeCheckedChanged;
        /// <summary>
        /// Same reason as the start-time handler: a stored delegate is needed so the subscription
        /// can be removed and added again without stacking duplicate handlers.
        /// </summary>
        EventHandler eventHandlerConfigRepeaterModemUploadTimeCheckedChanged;
        /// <summary>
        /// Starts at UxNone, so nothing is treated as connected or selected until a mode is set
        /// explicitly.
        /// </summary>
        GalveZaUxMode _Mode = GalveZaUxMode.UxNone;

        /// <summary>
        /// Defaults to off. The log target and this flag are separate fields, so having a path set
        /// does not by itself turn logging on.
        /// </summary>
        bool FileLoggerEnabled = false;
        /// <summary>
        /// Starts as a non-null string, so string methods and comparisons on it work before any
        /// path is chosen without a null check. The text typed into logfile_textbox is a separate
        /// value and does not change this field by itself; code has to copy it over.
        /// </summary>
        string FileToLog = "";
        /// <summary>
        /// Defaults to off. The sniffer has to be started explicitly.
        /// </summary>
        bool PacketSnifferActive = false;

        /// <summary>
        /// Declared here but null until filled in. Any code that indexes these control arrays must
        /// run after they are built, or it will throw NullReferenceException.
        /// </summary>
        CheckBox[] CheckConfigRepeaterStartTimeWeekdays;
        /// <summary>
        /// Groups the day-of-month checkboxes. Their designer names run from Days1 to Days31, so if
        /// the array keeps that order, element i holds day i+1 (for example, element 0 is day 1 and
        /// element 30 is day 31).
        /// </summary>
        CheckBox[] CheckConfigRepeaterStartTimeRepeatWeeklyDays;
        /// <summary>
        /// Upload-time counterpart of the start-time weekday group. It has the same seven
        /// Sunday-to-Saturday checkboxes, and the two groups must be kept in the same order if code
        /// treats them alike.
        /// </summary>
        CheckBox[] CheckConfigRepeaterModemUploadTimeWeekdays;
        /// <summary>
        /// Upload-time counterpart of the 31 day-of-month checkboxes, Days1 to Days31.
        /// </summary>
        CheckBox[] CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays;
        /// <summary>
        /// This and the next three arrays form parallel rows for manual meter entry. The designer
        /// declares six rows, numbered 0 to 5. An index must refer to the same row in all four
        /// arrays, or the manufacturer, ID, type and version of different meters would be combined.
        /// </summary>
        TextBox[] TxtConfigRepeaterManualMetersAddManufacturerCodes;
        /// <summary>
        /// Row-aligned with the manufacturer code array, one identification number per manual meter
        /// row, 0 to 5.
        /// </summary>
        TextBox[] TxtConfigRepeaterManualMetersAddIdentificationNumbers;
        /// <summary>
        /// Row-aligned device type selectors for manual meter rows 0 to 5.
        /// </summary>
        ComboBox[] ComboConfigRepeaterManualMetersAddDeviceTypes;
        /// <summary>
        /// Row-aligned version fields for manual meter rows 0 to 5.
        /// </summary>
        TextBox[] TxtConfigRepeaterManualMetersAddVersions;
        /// <summary>
        /// "Not supported" labels for the accepted repeater ID slots. The designer declares them
        /// for slots 0 to 3, and each must line up with the text box of the same index.
        /// </summary>
        Label[] LblConfigRepeaterAcceptedRepeaterIdsNotSupported;
        /// <summary>
        /// Four accepted repeater ID slots, 0 to 3. The designer declares them in reverse order (3
        /// down to 0), so the array order matters, not the declaration order.
        /// </summary>
        TextBox[] TxtConfigRepeaterAcceptedRepeaterIds;
        /// <summary>
        /// This and the next three arrays are parallel rows of the manufacturer routing table. The
        /// designer declares twelve rows, numbered 0 to 11, and all four arrays must share the same
        /// row index.
        /// </summary>
        TextBox[] TxtConfigRepeaterManufacturersToRouteManufacturerCodes;
        /// <summary>
        /// Row-aligned device type selectors for routing rows 0 to 11.
        /// </summary>
        ComboBox[] ComboConfigRepeaterManufacturersToRouteDeviceTypes;
        /// <summary>
        /// Row-aligned version fields for routing rows 0 to 11.
        /// </summary>
        TextBox[] TxtConfigRepeaterManufacturersToRouteVersions;
        /// <summary>
        /// Row-aligned filter/suppression selectors for routing rows 0 to 11. The designer declares
        /// them from 11 down to 0, so the array fixes the actual order.
        /// </summary>
        ComboBox[] ComboConfigRepeaterManufacturersToRouteFilterSupressions;
        /// <summary>
        /// Eight suppression-timer index values, 0 to 7. The designer declares them out of order
        /// (0, 3, 2, 1, 7, 6, 5, 4), so only the array gives a dependable index-to-control mapping.
        /// </summary>
        TextBox[] TxtConfigRepeaterSuppressionTimerIndexValues;

        /// <summary>
        /// Set to a zero-length array rather than null, so reading its Length or looping over it
        /// before any custom query has been sent works without a null check.
        /// </summary>
        byte[] CustomQuerySentPacket = new byte[0];
        /// <summary>
        /// Also zero-length rather than null, so code can treat "no response yet" like an empty
        /// packet.
        /// </summary>
        byte[] CustomQueryReceivedResponsePacket = new byte[0];

        /// <summary>
        /// Standard designer container. Components added to it are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Form_Elements

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// TextBox.Text is never null but can be empty or hold any characters, and this control
        /// enforces no numeric format. Whatever reads the repeater ID from it has to parse the text
        /// and handle a failed parse.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterID;
        private System.Windows.Forms.Button btnConfigRepeaterConnect;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Shares its name stem with txtConfigRepeaterStartupReedTimer but is a Label. It only
        /// displays text and takes no input, so the editable startup reed timer value is the text
        /// box, not this control.
        /// </summary>
        private System.Windows.Forms.Label lblConfigRepeaterStartupReedTimer;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// The listen timer is held as free text. The control accepts input such as "abc" or "-5",
        /// so the format and range rules for this timer have to be applied by the code that parses
        /// it.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterListenTimer;
        /// <summary>
        /// Like the listen timer, the pause timer is plain text with no built-in numeric check. An
        /// empty box gives an empty string, not zero.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterPauseTimer;
        private System.Windows.Forms.TextBox txtConfigRepeaterStartupReedTimer;
        /// <summary>
        /// If this holds an RSSI in dBm, ordinary values are negative, such as -85, so reading it
        /// with an unsigned parse would reject normal input.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterMinRSSI;
        private System.Windows.Forms.TextBox txtConfigRepeaterAcceptedRepeaterId3;
        private System.Windows.Forms.TextBox txtConfigRepeaterAcceptedRepeaterId2;
        private System.Windows.Forms.TextBox txtConfigRepeaterAcceptedRepeaterId1;
        private System.Windows.Forms.TextBox txtConfigRepeaterAcceptedRepeaterId0;
        /// <summary>
        /// The next-hop repeater ID is another free-text ID. It has its own not-supported label,
        /// lblConfigRepeaterNextHopRepeaterIdNotSupported, which is a separate control and is not
        /// hidden or shown by anything this box does.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterNextHopRepeaterId;
        /// <summary>
        /// CheckBox.Checked is a plain bool unless ThreeState is turned on. If it is, CheckState
        /// can also be Indeterminate, and Checked then reports true for that state as well.
        /// </summary>
        private System.Windows.Forms.CheckBox checkConfigRepeaterAppendRssi;
        private System.Windows.Forms.Button btnConfigRepeaterRestart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblConfigRepeaterStartupReedTimerDescription;
        private System.Windows.Forms.Label lblConfigRepeaterListenPauseTimerDescription;
        private System.Windows.Forms.Label lblAppendRSSI;
        private System.Windows.Forms.Button btnConfigRepeaterApplyChanges;
        private System.Windows.Forms.Button btnConfigRepeaterDisconnect;
        /// <summary>
        /// SelectedIndex is -1 and SelectedItem is null while no entry is chosen, for example right
        /// after the items are filled. Reading the chosen frame format, input or output mode at
        /// that point has to handle that case. The pulse meter, pulse counter and Modbus master
        /// tabs each have their own trio of these combos.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterMbusFrameFormatOutput;
        private System.Windows.Forms.ComboBox comboConfigRepeaterMbusInput;
        private System.Windows.Forms.ComboBox comboConfigRepeaterMbusOutput;
        /// <summary>
        /// The order of tabs on screen follows each TabControl's TabPages collection, not the order
        /// in which the TabPage fields are declared here. Setting SelectedTab or SelectedIndex from
        /// code raises SelectedIndexChanged just as a user click does, so handlers on it also run
        /// for programmatic switches.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabConfigRepeater;
        private System.Windows.Forms.Label lblConnectedTransport;
        /// <summary>
        /// Shares its name stem with txtConfigRepeaterGlobalSuppressionTimer and
        /// comboConfigRepeaterGlobalSuppressionTimerUnit. The three hold separate values, so a
        /// change in one shows up in the others only if code copies it across.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterGlobalSuppressionTimer;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblAes_info;
        /// <summary>
        /// The key sits as plain text in TextBox.Text. PasswordChar or UseSystemPasswordChar only
        /// mask what is drawn; the string in memory is unchanged. AES keys are 16, 24 or 32 bytes
        /// long, so if the key is entered as hexadecimal it is 32, 48 or 64 characters.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterAesKey;
        private System.Windows.Forms.Label lblAes_info2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        /// <summary>
        /// The hop limit is free text. A blank box, a negative number or a very large number are
        /// all accepted by the control, and only the parsing code can reject them.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterMaxHops;
        /// <summary>
        /// The sniffer tab holds its own filtering sub-tabs (tabFiltering) and the complete-log
        /// grid. Controls on a tab page that has not been shown yet may not have their window
        /// handle created, which matters for any Invoke call aimed at them.
        /// </summary>
        private System.Windows.Forms.TabPage tabPacketSnifferV2;
        private System.Windows.Forms.CheckBox chkBoxFilterMeterData;
        private System.Windows.Forms.CheckBox chkAutoscroll;
        private System.Windows.Forms.TabControl tabFiltering;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// For a CheckedListBox, ItemCheck is raised before the item's check state changes. Inside
        /// that handler CheckedItems still shows the old state, and e.NewValue is the state about
        /// to be applied.
        /// </summary>
        private System.Windows.Forms.CheckedListBox chkBoxListRepeaters;
        /// <summary>
        /// Holds a separate bool from the two data-type filters beside it. All three can be checked
        /// at once, and combining them is left to whatever code reads the flags.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBoxOnlyLastPacket;
        private System.Windows.Forms.CheckBox chkBoxFilterRepeaterData;
        private System.Windows.Forms.Button btnSnifferClearAll;
        /// <summary>
        /// Label only: it shows text and holds no data of its own. Anything it displays has to be
        /// written into Text by code.
        /// </summary>
        private System.Windows.Forms.Label lblLongestPackets;
        private System.Windows.Forms.Label lblConfigRepeaterRouteOnlyLongPackets;
        /// <summary>
        /// Many settings on these tabs come as an input control plus a label whose name ends in
        /// NotSupported. They are separate controls, so making one visible does not hide or disable
        /// the other; each needs its own Visible or Enabled handling.
        /// </summary>
        private System.Windows.Forms.CheckBox checkConfigRepeaterOnlyRouteLongPackets;
        private System.Windows.Forms.Label lblConfigRepeaterOnlyRouteLongPacketsNotSupported;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        /// <summary>
        /// Holds the device's current time as text, not as a DateTime. Any arithmetic on it needs a
        /// parse first, and the parse depends on the format the text was written in.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterCurrentTime;
        private System.Windows.Forms.Label label36;
        /// <summary>
        /// Runs through bgwConfigRepeaterSyncClock. A second click while that worker IsBusy would
        /// reach RunWorkerAsync on a busy worker unless the button is disabled for the duration of
        /// the run.
        /// </summary>
        private System.Windows.Forms.Button btnConfigRepeaterSyncClock;
        /// <summary>
        /// DateTime subtraction ignores Kind. If a clock difference is computed for this box, both
        /// times must be in the same zone first; otherwise a UTC value compared with a local one
        /// shows the zone offset as hours of drift.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterClockDiff;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TabPage tabConfigPulseMeter;
        private System.Windows.Forms.TextBox textBox28;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.Label label48;
        /// <summary>
        /// The pulse meter tab has two key boxes, this one and txtConfigPulseMeterNewAesKey, and
        /// the pulse counter tab has the same pair. They are independent controls, so typing a key
        /// in one leaves the other unchanged.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigPulseMeterAesKey;
        private System.Windows.Forms.ComboBox comboConfigPulseMeterMbusInput;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox comboConfigPulseMeterMbusOutput;
        /// <summary>
        /// The pulse meter tab carries three identifier boxes: this device ID,
        /// txtConfigPulseMeterMeterId and txtConfigPulseMeterFabricationId. Each holds its own
        /// text, and none is filled from another by the controls themselves.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigPulseMeterID;
        private System.Windows.Forms.Button btnConfigPulseMeterConnect;
        private System.Windows.Forms.ComboBox comboConfigPulseMeterMbusFrameFormatOutput;
        private System.Windows.Forms.Label lblConfigPulseMeterVersion;
        private System.Windows.Forms.Button btnConfigPulseMeterDisconnect;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Button btnConfigPulseMeterApplyChanges;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Button btnConfigPulseMeterRestart;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox txtConfigPulseMeterMeterId;
        /// <summary>
        /// The transmit interval is plain text with no unit attached to the control. The unit has
        /// to come from the label beside it or from the code that parses it.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigPulseMeterTxInterval;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtConfigPulseMeterNewAesKey;
        /// <summary>
        /// When a ComboBox's Items collection is cleared, SelectedIndex goes back to -1. A combo
        /// whose entries depend on this one, such as comboConfigPulseMeterVifValue, has to handle
        /// that empty state whenever its list is rebuilt.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigPulseMeterVifType;
        private System.Windows.Forms.ComboBox comboConfigPulseMeterVifValue;
        private System.Windows.Forms.Label label39;
        /// <summary>
        /// Label beside the VIF value combo; lblConfigPulseMeterVifUnit likewise sits next to the
        /// unit. Neither label follows the combos on its own, so their Text has to be set by code
        /// whenever the selection changes.
        /// </summary>
        private System.Windows.Forms.Label lblConfigPulseMeterVifValue;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lblConfigPulseMeterVifUnit;
        private System.Windows.Forms.ComboBox comboConfigPulseMeterNodeType;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button btnConfigPulseMeterSyncClock;
        private System.Windows.Forms.TextBox txtConfigPulseMeterClockDiff;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtConfigPulseMeterCurrentTime;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        /// <summary>
        /// The pulse count is free text. A value with digits beyond what the parsing type can hold
        /// makes int.Parse throw OverflowException, while TryParse just returns false.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigPulseMeterPulse;
        /// <summary>
        /// Due-date row 0 is made up of this type combo plus datePickerConfigPulseMeterDueDate0 and
        /// datePickerConfigPulseMeterDueTime0. Rows 1 and 2 have the same three controls.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigPulseMeterDueDateType0;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// DateTimePicker.Value is always a full DateTime, whatever the Format shows. This date
        /// picker and its time picker each carry both a date and a time, so a combined due moment
        /// has to take Date from this one and TimeOfDay from the time picker.
        /// </summary>
        private System.Windows.Forms.DateTimePicker datePickerConfigPulseMeterDueDate0;
        private System.Windows.Forms.DateTimePicker datePickerConfigPulseMeterDueTime0;
        /// <summary>
        /// The due-date controls are declared out of order: row 2 controls sit between rows 0 and
        /// 1, and the date picker for row 2 comes last. Only the digit in each name ties a type
        /// combo to its own date and time pickers.
        /// </summary>
        private System.Windows.Forms.DateTimePicker datePickerConfigPulseMeterDueTime2;
        private System.Windows.Forms.ComboBox comboConfigPulseMeterDueDateType2;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label54;
        /// <summary>
        /// Setting Value outside the picker's MinDate to MaxDate range throws
        /// ArgumentOutOfRangeException. Any value loaded from a device needs to fall within that
        /// range before it is assigned.
        /// </summary>
        private System.Windows.Forms.DateTimePicker datePickerConfigPulseMeterDueTime1;
        private System.Windows.Forms.DateTimePicker datePickerConfigPulseMeterDueDate1;
        private System.Windows.Forms.ComboBox comboConfigPulseMeterDueDateType1;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.DateTimePicker datePickerConfigPulseMeterDueDate2;
        private System.Windows.Forms.Label label58;
        /// <summary>
        /// The denominator is kept apart from the numerator, and as text it accepts 0. Read as
        /// numerator over denominator, a 0 here has no value and has to be rejected before
        /// dividing.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigPulseMeterPulseFactorDenominator;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        /// <summary>
        /// Read as numerator over denominator, 1 and 100 give 0.01, and 3 and 2 give 1.5. Integer
        /// division would give 0 and 1 instead, so the quotient needs a non-integer type.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigPulseMeterPulseFactorNumerator;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtConfigPulseMeterFabricationId;
        /// <summary>
        /// Like every DateTimePicker, Value carries both a date and a time even if only the time is
        /// shown. Values outside MinDate to MaxDate cannot be assigned.
        /// </summary>
        private System.Windows.Forms.DateTimePicker datePickerConfigRepeaterStartTime;
        /// <summary>
        /// The encryption mode is a ComboBox, and SelectedIndex is -1 until something is chosen.
        /// The pulse counter tab has its own comboConfigPulseCounterEncryptionMode, which is a
        /// separate control.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterEncryptionMode;
        private System.Windows.Forms.Label lblAesInfo_3;
        private System.Windows.Forms.Label lblConfigRepeaterVersion;
        /// <summary>
        /// Label only. The battery life figure it shows is whatever text code writes into it; the
        /// control holds no number.
        /// </summary>
        private System.Windows.Forms.Label lblConfigRepeaterExpectedBatteryLife;
        /// <summary>
        /// ShowDialog returns DialogResult.OK only when the user confirms a file. FileName should
        /// be read only in that case, because on Cancel it keeps whatever value it had before.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label lblEncryptionInfo;
        private System.Windows.Forms.Label lblMBusMode;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblListen;
        private System.Windows.Forms.Label lblNextHop;
        private System.Windows.Forms.Label lblRetransmitt;
        private System.Windows.Forms.Label lblClockSync;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnBrowse;
        /// <summary>
        /// The path shown here and the FileToLog field are separate values. Editing this box does
        /// not change the field until code copies it across.
        /// </summary>
        private System.Windows.Forms.TextBox logfile_textbox;
        /// <summary>
        /// Whether this box is checked and the FileLoggerEnabled field are separate values.
        /// Checking it does not change the field by itself.
        /// </summary>
        private System.Windows.Forms.CheckBox chkLogToFile;
        /// <summary>
        /// The start button, the checkbox and the two logging fields are four separate pieces of
        /// state. Whatever the button does decides how they are brought into line.
        /// </summary>
        private System.Windows.Forms.Button btnStartLogging;
        /// <summary>
        /// The start-time weekday boxes are declared from Saturday down to Sunday. The grouping
        /// array, not this order, decides which index means which day.
        /// </summary>
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeWeekdaySaturday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeWeekdayFriday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeWeekdayThursday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeWeekdayWednesday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeWeekdayTuesday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeWeekdayMonday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeWeekdaySunday;
        private System.Windows.Forms.Label lblConfigRepeaterRouteAllMessagesNotSupported;
        /// <summary>
        /// Shares its name stem with lblConfigRepeaterRouteAllMessages and
        /// lblConfigRepeaterRouteAllMessagesNotSupported. The selection here is independent of both
        /// labels.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterRouteAllMessages;
        private System.Windows.Forms.Label lblConfigRepeaterRouteAllMessages;
        /// <summary>
        /// Holds two group boxes: request inputs (device ID, AES key, command, payload) and a
        /// result area with sent and received command, payload and packet boxes.
        /// CustomQuerySentPacket and CustomQueryReceivedResponsePacket are the byte fields kept
        /// alongside them.
        /// </summary>
        private System.Windows.Forms.TabPage tabCustomControl;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblCustomControlRequestResultIdentifiedResponse;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txtCustomControlResultReceivedPayload;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox txtCustomControlResultReceivedCommand;
        private System.Windows.Forms.Label lblCustomControlRequestResultIdentifiedRequest;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox txtCustomControlResultSentPayload;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TextBox txtCustomControlResultSentCommand;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCustomControlRequestIdentifiedCommand;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Button btnCustomControlSendRequest;
        private System.Windows.Forms.TextBox txtCustomControlDeviceId;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox txtCustomControlAesKey;
        private System.Windows.Forms.TextBox txtCustomControlRequestPayload;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtCustomControlRequestCommand;
        /// <summary>
        /// The result group has its own device-ID box, separate from txtCustomControlDeviceId in
        /// the request group. The two can hold different text unless code copies one into the
        /// other.
        /// </summary>
        private System.Windows.Forms.TextBox txtCustomControlResultDeviceId;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox txtCustomControlResultReceivedPacket;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox txtCustomControlResultSentPacket;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label lblConfigRepeaterStartTimeWeekday;
        /// <summary>
        /// Declared as CustomDataGridView, not the stock DataGridView, so its behavior comes from
        /// that type. Like any Control, it may only be changed on the UI thread; rows coming from a
        /// worker have to go through Invoke, BeginInvoke or the worker's completion events.
        /// </summary>
        private CustomDataGridView dataGridCompleteLog;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// If entries in this list stand for grid columns, index i lines up with grid column i only
        /// when both are filled in the same order.
        /// </summary>
        private System.Windows.Forms.CheckedListBox chkBoxListColumns;
        private System.Windows.Forms.Label lblConfigRepeaterAntennaGainNotSupported;
        /// <summary>
        /// Has two not-supported labels, lblConfigRepeaterAntennaGainNotSupported and
        /// lblConfigRepeaterAntennaGainNotSupportedByDevice. They are independent controls, so each
        /// needs its own Visible handling.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterAntennaGain;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label lblConfigRepeaterAutomaticMeterInstallationNotSupported;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// The automatic installation switch has its own not-supported label. It is declared next
        /// to the minimum-install RSSI label, but the two controls share no state.
        /// </summary>
        private System.Windows.Forms.CheckBox checkConfigRepeaterAutomaticMeterInstallation;
        private System.Windows.Forms.Label lblConfigRepeaterAntennaGainNotSupportedByDevice;
        /// <summary>
        /// Another CustomDataGridView. Row order on screen can change when the user sorts a column,
        /// so a row index read from the screen is not a stable key into whatever data filled the
        /// grid.
        /// </summary>
        private CustomDataGridView dataGridMeters;
        /// <summary>
        /// Nested TabControl for the repeater sub-tabs (basic, timers, listen timers, routing,
        /// clock, manual meters, modem communication, Mioty). Each of these pages holds its own
        /// controls and, where present, its own nested TabControl.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlConfigRepeater;
        private System.Windows.Forms.TabPage tabConfigRepeaterBasic;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabConfigRepeaterTimers;
        private System.Windows.Forms.TabPage tabConfigRepeaterRouting;
        private System.Windows.Forms.TabPage tabConfigRepeaterClock;
        private System.Windows.Forms.TabPage tabConfigRepeaterManualMeters;
        /// <summary>
        /// Holds text, not a number, like the other timer boxes, so its range rules live wherever
        /// it is parsed.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterMonthlyReadingListenTimer;
        private System.Windows.Forms.Label lblConfigRepeaterMonthlyReadingListenTimerExplanation;
        private System.Windows.Forms.Label lblConfigureRepeaterMonthlyReadingStart;
        /// <summary>
        /// DateTimePicker.Value holds a full DateTime even when only the time is meant. When used
        /// as a daily start time, only TimeOfDay carries meaning.
        /// </summary>
        private System.Windows.Forms.DateTimePicker datePickerConfigRepeaterMonthlyReadingStartTime;
        private System.Windows.Forms.Label lblConfigRepeaterMonthlyReadingStartTimeNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterMonthlyReadingListenTimerNotSupported;
        private System.Windows.Forms.Label lblConfigureRepeaterMonthlyReadingListen;
        private System.Windows.Forms.Label lblConfigRepeaterMonthlyReadingStartDaySuffix;
        /// <summary>
        /// Day-of-month selection. If it offers days up to 31, not every month has that day (April
        /// has 30, February 28 or 29), so a chosen 31 has no matching date in those months.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigureRepeaterMonthlyReadingStartDay;
        private System.Windows.Forms.Label lblConfigRepeaterMonthlyReadingStartDayPrefix;
        private System.Windows.Forms.Label lblLoadAllMeter;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        /// <summary>
        /// The six manual meter rows are read by index through the four row-aligned arrays. A blank
        /// row and a filled row look the same to the button, so telling them apart is up to the
        /// code that walks the rows.
        /// </summary>
        private System.Windows.Forms.Button btnConfigRepeaterManualMetersAdd;
        /// <summary>
        /// These controls use the spelling "ManufacturingCode", while the row array is
        /// TxtConfigRepeaterManualMetersAddManufacturerCodes. A text search for one spelling will
        /// not find the other.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddIdentificationNumber0;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddManufacturingCode0;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label lblConfigRepeaterMetersNumberOfAvailableSlots;
        /// <summary>
        /// The used-slot count is an editable TextBox, not a Label, so the user can change its
        /// text. If code reads it back as the current count, that edit would be read as well.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersNumberOfSlotsUsed;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Get-all, delete-selected and delete-all each run on their own worker
        /// (bgwConfigRepeaterManualMetersGetAll and the two delete workers), which is what decides
        /// when each one can be started again.
        /// </summary>
        private System.Windows.Forms.Button btnConfigRepeaterManualMetersGetAll;
        private System.Windows.Forms.Button btnConfigRepeaterManualMetersDeleteSelected;
        private System.Windows.Forms.Button btnConfigRepeaterManualMetersDeleteAll;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label lblAddManual;
        /// <summary>
        /// DataGridView.SelectedRows only contains rows that are selected as whole rows, through
        /// FullRowSelect or row headers. If the user selects only cells, SelectedRows is empty even
        /// though something looks selected.
        /// </summary>
        private CustomDataGridView dataGridConfigRepeaterManualMeters;
        /// <summary>
        /// Manual meter row controls are declared as row 0 and then rows 5 down to 1. Only the row
        /// arrays give a dependable index order.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddIdentificationNumber5;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddManufacturingCode5;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddIdentificationNumber4;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddManufacturingCode4;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddIdentificationNumber3;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddManufacturingCode3;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddIdentificationNumber2;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddManufacturingCode2;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddIdentificationNumber1;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddManufacturingCode1;
        /// <summary>
        /// One BackgroundWorker per operation. BackgroundWorker.RunWorkerAsync throws
        /// InvalidOperationException while that same worker IsBusy, so starting an operation twice
        /// needs an IsBusy check or a disabled button. Separate workers do not block each other,
        /// though, so two different operations on the same device can overlap.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwDongleConnect;
        /// <summary>
        /// An exception thrown in DoWork does not end the application; it is caught and handed to
        /// RunWorkerCompleted as e.Error. Reading e.Result while e.Error is set throws
        /// TargetInvocationException, so Error has to be checked first.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterConnect;
        /// <summary>
        /// Each worker keeps its own IsBusy, so this one can be started while the connect worker is
        /// still running.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterExtendUptime;
        /// <summary>
        /// CancelAsync only sets CancellationPending, and DoWork has to poll that flag to stop. It
        /// throws InvalidOperationException unless WorkerSupportsCancellation is true.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterRestart;
        /// <summary>
        /// Its completion runs through its own RunWorkerCompleted handler, separate from restart
        /// and disconnect, so each outcome is reported apart from the others.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterFactoryReset;
        /// <summary>
        /// RunWorkerAsync can pass one object to DoWork through e.Argument. That is how a value
        /// such as a typed password can reach the worker without DoWork reading a control from
        /// another thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterLoginWithAccessPassword;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterChangeAccessPassword;
        /// <summary>
        /// DoWork runs on a thread-pool thread, where reading or writing controls is not allowed.
        /// Values from the many settings controls have to be collected on the UI thread and passed
        /// in through the RunWorkerAsync argument.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterApplyChanges;
        /// <summary>
        /// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true.
        /// The percentage is handed to ProgressChanged as given and is not clamped.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterSyncClock;
        /// <summary>
        /// Its results arrive through RunWorkerCompleted. If the worker was started from the UI
        /// thread, that event runs on the UI thread, so the handler may fill the Ethernet text
        /// boxes directly.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterRefreshEthernetSettings;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterManualMetersGetAll;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterManualMetersAdd;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterManualMetersDeleteSelected;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterManualMetersDeleteAll;
        /// <summary>
        /// Four workers serve the device type suppression timers: get-all, add, delete-selected and
        /// delete-all. Each has its own busy state, like the manual meter set.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterDeviceTypeSuppressionTimersGetAll;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterDeviceTypeSuppressionTimersAdd;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteAll;
        /// <summary>
        /// The custom meter suppression timer has only an add worker here. The add form's ID,
        /// manufacturer, version, device type and index controls feed it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterCustomMeterSuppressionTimersAdd;
        /// <summary>
        /// Adding a certificate and applying certificates are separate workers. The status boxes in
        /// groupConfigRepeaterBridgeCertificateStatus show applied and timestamp values for three
        /// certificates.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterAddCertificate;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterApplyCertificates;
        /// <summary>
        /// Paired with btnConfigureRepeaterMiotyTestPacket and the
        /// lblConfigureRepeaterMiotyTestPacketNotSupported label.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterMiotyTestPacket;
        /// <summary>
        /// The bridge upgrade and the bridge modem upgrade run on different workers. The buttons
        /// btnConfigRepeaterMqttUpgradeBridge and btnConfigRepeaterMqttUpgradeBridgeModem start
        /// separate operations that can be running at the same time.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterUpgradeBridge;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterUpgradeBridgeModem;
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterRefreshAntennaGain;
        /// <summary>
        /// Disconnect runs on its own worker, so it can be started while another worker for this
        /// device is still busy. It does not queue behind that worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigRepeaterDisconnect;
        /// <summary>
        /// RunWorkerCompleted and ProgressChanged are posted to the SynchronizationContext that was
        /// current when RunWorkerAsync was called. Starting a worker from the UI thread is what
        /// lets those handlers touch controls.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigPulseMeterConnect;
        private System.ComponentModel.BackgroundWorker bgwConfigPulseMeterRestart;
        private System.ComponentModel.BackgroundWorker bgwConfigPulseMeterApplyChanges;
        private System.ComponentModel.BackgroundWorker bgwConfigPulseMeterSyncClock;
        /// <summary>
        /// The pulse counter has its own connect, restart and apply workers, separate from the
        /// pulse meter's, even though the two tabs have similar controls.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigPulseCounterConnect;
        private System.ComponentModel.BackgroundWorker bgwConfigPulseCounterRestart;
        private System.ComponentModel.BackgroundWorker bgwConfigPulseCounterApplyChanges;
        /// <summary>
        /// The Modbus master has connect, apply and restart workers. Its settings are shown in
        /// dataGridConfigModbusMasterSettings, not in individual text boxes.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigModbusMasterConnect;
        private System.ComponentModel.BackgroundWorker bgwConfigModbusMasterApplyChanges;
        private System.ComponentModel.BackgroundWorker bgwConfigModbusMasterRestart;
        /// <summary>
        /// Check and change are separate workers for the extended debug tab. If a
        /// RunWorkerCompleted handler ignores e.Error, a failure in DoWork passes with no visible
        /// sign.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConfigExtendedDebugCheck;
        private System.ComponentModel.BackgroundWorker bgwConfigExtendedDebugChange;
        private System.Windows.Forms.Label lblAntennaGain;
        private System.Windows.Forms.Label lblMinInstallRssi;
        private System.Windows.Forms.Label lblAutomaticInstallation;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label lblRouteMessages;
        private System.Windows.Forms.Label lblMagnetReedTime;
        private System.Windows.Forms.Label lblMonthly;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblConfigRepeaterModemUploadTimeWeekday;
        /// <summary>
        /// Some fields use the prefix "Configure" and others "Config" (this one,
        /// comboConfigureRepeaterStartTimePeriod, the Mioty and TLS controls). A search for one
        /// prefix misses the other.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigureRepeaterModemUploadTimeInterval;
        private System.Windows.Forms.DateTimePicker datePickerConfigRepeaterModemUploadTime;
        /// <summary>
        /// The upload-time weekday boxes are declared in the order Sunday, Monday, Saturday,
        /// Tuesday, Friday, Wednesday, Thursday. Only the grouping array gives a dependable
        /// index-to-day mapping.
        /// </summary>
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeWeekdaySunday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeWeekdayMonday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeWeekdaySaturday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeWeekdayTuesday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeWeekdayFriday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeWeekdayWednesday;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeWeekdayThursday;
        private System.Windows.Forms.ComboBox comboConfigureRepeaterStartTimePeriod;
        private System.Windows.Forms.Label lblConfigRepeaterModemUploadTimeTimerNotSupported;
        /// <summary>
        /// Holds the nested tabControlConfigRepeaterModemComm with pages for settings, Ethernet,
        /// firmware, certificates, timers and extension card.
        /// </summary>
        private System.Windows.Forms.TabPage tabConfigRepeaterModemComm;
        private System.Windows.Forms.Label lblConfigRepeaterServerPasswordNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterServerUsernameNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterInternetSecurityNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterServerHostNotSupported;
        /// <summary>
        /// Username and password are plain TextBoxes, so their contents are ordinary strings in
        /// memory. Masking characters, if set, only change what is drawn.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterModemCommSettingsUsername;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtConfigRepeaterModemCommSettingsPassword;
        private System.Windows.Forms.TextBox txtConfigRepeaterModemCommSettingsHost;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblConfigRepeaterServerPort;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// The port is held as text. TCP and UDP ports range from 0 to 65535, so a parsed value
        /// outside that range is not a usable port.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterModemCommSettingsPort;
        private System.Windows.Forms.Button btnConfigRepeaterMqttUpgradeBridge;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label lblConfigRepeaterNextHopRepeaterIdNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterMaxHopsNotSupported;
        /// <summary>
        /// The accepted repeater ID not-supported labels are declared as 0, 3, 2, 1. Index-based
        /// access should go through LblConfigRepeaterAcceptedRepeaterIdsNotSupported.
        /// </summary>
        private System.Windows.Forms.Label lblConfigRepeaterAcceptedRepeaterId0NotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterAppendRssiNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterAcceptedRepeaterId3NotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterAcceptedRepeaterId2NotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterAcceptedRepeaterId1NotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterNtpNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterApnNotSupported;
        private System.Windows.Forms.TextBox txtConfigRepeaterApn;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.TextBox txtConfigRepeaterNtp;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label lblConfigRepeaterModemCommAlwaysOnlineNotSupported;
        /// <summary>
        /// Always-online is a plain bool switch with its own not-supported label, separate from
        /// chkConfigRepeaterGprsEnabled.
        /// </summary>
        private System.Windows.Forms.CheckBox chkConfigRepeaterModemCommAlwaysOnline;
        private System.Windows.Forms.Label label66;
        /// <summary>
        /// Start and stop share one button. PacketSnifferActive is the field that records which
        /// state the sniffer is in; the button's Text does not follow that field automatically.
        /// </summary>
        private System.Windows.Forms.Button btnSnifferStartStop;
        /// <summary>
        /// The advanced input-mode box is separate from comboConfigRepeaterMbusInput. Checking it
        /// does not change the combo's selection by itself.
        /// </summary>
        private System.Windows.Forms.CheckBox checkConfigRepeaterMbusInputModeAdvanced;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// The key grid is filled by loading (btnLoadAndAddEncryptionKeys) and emptied by
        /// btnClearEncryptionKeys. Adding the same key twice is not prevented by the grid itself.
        /// </summary>
        private CustomDataGridView dataGridEncryptionKeys;
        private System.Windows.Forms.Button btnClearEncryptionKeys;
        private System.Windows.Forms.Button btnLoadAndAddEncryptionKeys;
        /// <summary>
        /// Multiselect is false by default, so FileName holds the single chosen path. FileNames
        /// returns several paths only when Multiselect is true.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tabConfigModbusMaster;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtConfigModbusMasterAesKey;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.TextBox txtConfigModbusMasterId;
        private System.Windows.Forms.Button btnConfigModbusMasterConnect;
        private System.Windows.Forms.Button btnConfigModbusMasterDisconnect;
        private System.Windows.Forms.Button btnConfigModbusMasterRestart;
        private System.Windows.Forms.ComboBox comboConfigModbusMasterMbusInput;
        private System.Windows.Forms.ComboBox comboConfigModbusMasterMbusOutput;
        private System.Windows.Forms.ComboBox comboConfigModbusMasterMbusFrameFormatOutput;
        private System.Windows.Forms.Label lblConfigModbusMasterVersion;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        /// <summary>
        /// The pulse counter tab has two pulse inputs, txtConfigPulseCounterPulse0 and
        /// txtConfigPulseCounterPulse1, while the pulse meter tab has one.
        /// </summary>
        private System.Windows.Forms.TabPage tabConfigPulseCounter;
        private System.Windows.Forms.ComboBox comboConfigPulseCounterMbusInput;
        private System.Windows.Forms.ComboBox comboConfigPulseCounterMbusOutput;
        private System.Windows.Forms.ComboBox comboConfigPulseCounterMbusFrameFormatOutput;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.TextBox txtConfigPulseCounterAesKey;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Button btnConfigPulseCounterConnect;
        private System.Windows.Forms.Button btnConfigPulseCounterDisconnect;
        private System.Windows.Forms.Button btnConfigPulseCounterRestart;
        private System.Windows.Forms.Button btnConfigPulseCounterApplyChanges;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TextBox txtConfigPulseCounterTxInterval;
        private System.Windows.Forms.ComboBox comboConfigPulseCounterEncryptionMode;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label lblConfigPulseCounterDeviceId;
        private System.Windows.Forms.Label lblConfigPulseCounterVersion;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox txtConfigPulseCounterNewAesKey;
        /// <summary>
        /// Label only. Its text has to be set from code.
        /// </summary>
        private System.Windows.Forms.Label lblConfigPulseCounterAutoLock;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox txtConfigPulseCounterPulse0;
        private System.Windows.Forms.ComboBox comboConfigPulseCounterNodeType;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label lblConfigPulseCounterVifUnit;
        private System.Windows.Forms.ComboBox comboConfigPulseCounterVifType;
        private System.Windows.Forms.ComboBox comboConfigPulseCounterVifValue;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label lblConfigPulseCounterVifValue;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox txtConfigPulseCounterPulse1;
        /// <summary>
        /// The global suppression timer value as text. Its unit is chosen separately in
        /// comboConfigRepeaterGlobalSuppressionTimerUnit, so the same number can mean different
        /// lengths of time depending on that combo.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterGlobalSuppressionTimer;
        private System.Windows.Forms.ComboBox comboConfigRepeaterGlobalSuppressionTimerUnit;
        private System.Windows.Forms.Button btnConfigRepeaterManualMetersImportBrowse;
        /// <summary>
        /// The filename box can be edited after browsing, so by the time Import is pressed it may
        /// name a file that no longer exists. Opening it can then raise FileNotFoundException or
        /// another IOException.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersImportFilename;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnConfigRepeaterManualMetersImport;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Button btnConfigModbusMasterApplyChanges;
        /// <summary>
        /// The Modbus master settings are edited as grid cells. Cell values are objects and can be
        /// null or DBNull for cells that were never filled.
        /// </summary>
        private CustomDataGridView dataGridConfigModbusMasterSettings;
        private System.Windows.Forms.Label lblConfigRepeaterModemConfigUptime;
        private System.Windows.Forms.Label lblConfigRepeaterModemConfigUptimeUnit;
        /// <summary>
        /// The uptime value is text. Its unit is shown by lblConfigRepeaterModemConfigUptimeUnit, a
        /// label that does not convert anything.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterModemConfigUptime;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label lblConfigRepeaterConnectStatus;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label125;
        /// <summary>
        /// MCU1 and MCU2 each have the same set of controls: hardware model, hardware version,
        /// current firmware version, new firmware URL and new firmware version. Names differ only
        /// in Mcu1 and Mcu2, so code copied from one board to the other must have every name
        /// changed.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu1FirmwareVersion;
        private System.Windows.Forms.TextBox txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion;
        private System.Windows.Forms.Label lblConfigRepeaterDhcpEnabledNotSupported;
        /// <summary>
        /// The DHCP checkbox does not enable or disable the address boxes by itself. Any link
        /// between them has to be made by code setting Enabled or ReadOnly.
        /// </summary>
        private System.Windows.Forms.CheckBox chkConfigRepeaterDhcpEnabled;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label lblConfigRepeaterStandardGatewayAddressNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterMacAddressNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterNetworkMaskNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterIpAddressNotSupported;
        private System.Windows.Forms.TextBox txtConfigRepeaterMacAddress;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox txtConfigRepeaterStandardGatewayAddress;
        private System.Windows.Forms.TextBox txtConfigRepeaterIpAddress;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.TextBox txtConfigRepeaterNetworkMask;
        private System.Windows.Forms.Label lblConfigRepeaterNetworkStatusNotSupported;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.TextBox txtConfigRepeaterNetworkStatus;
        private System.Windows.Forms.Label lblConfigRepeaterDnsAddressNotSupported;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtConfigRepeaterDnsAddress;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The TLS mode combo sits with checkConfigureRepeaterSni, comboConfigureRepeaterAuthmode
        /// and the lblConfigureRepeaterTlsWarning label. Each is a separate control with its own
        /// state.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigureRepeaterTls;
        /// <summary>
        /// Refreshing Ethernet settings runs on bgwConfigRepeaterRefreshEthernetSettings, separate
        /// from apply. A refresh and an apply can therefore overlap unless the buttons are
        /// disabled.
        /// </summary>
        private System.Windows.Forms.Button btnConfigRepeaterRefreshEthernetSettings;
        private System.Windows.Forms.Label lblConfigRepeaterMqttTopicPrefixNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterModemCommParam;
        private System.Windows.Forms.TextBox txtConfigRepeaterModemCommParam;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu1;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu1HardwareModel;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu1HardwareVersion;
        private System.Windows.Forms.Label lblConfigRepeaterGprsEnabledNotSupported;
        private System.Windows.Forms.CheckBox chkConfigRepeaterGprsEnabled;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu1HardwareModelValue;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu1FirmwareVersionValue;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu1HardwareVersionValue;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu2HardwareModelValue;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu2;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu2HardwareModel;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu2HardwareVersion;
        private System.Windows.Forms.TextBox txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeMcu2FirmwareVersion;
        private System.Windows.Forms.TextBox txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion;
        private System.Windows.Forms.CheckBox checkConfigureRepeaterSni;
        private System.Windows.Forms.ComboBox comboConfigureRepeaterAuthmode;
        private System.Windows.Forms.TabPage tabExtendedDebug;
        private CustomDataGridView dataGridExtendedDebugLog;
        /// <summary>
        /// ItemCheck fires before the new check state is stored, as for chkBoxListRepeaters.
        /// CheckedItems inside that handler still shows the old selection.
        /// </summary>
        private System.Windows.Forms.CheckedListBox chkBoxListExtendedDebugCommands;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.ComboBox comboExtendedDebugDebug;
        private System.Windows.Forms.Button buttonExtendedDebugClearAll;
        /// <summary>
        /// Suppression timer sub-tabs: index values, device types, custom meters and the global
        /// timer (tabConfigRepeaterSuppressionTimerGlobal).
        /// </summary>
        private System.Windows.Forms.TabControl tabControlConfigRepeaterSuppressionTimers;
        private System.Windows.Forms.TabPage tabConfigRepeaterSuppressionTimerIndexes;
        private System.Windows.Forms.TabPage tabConfigRepeaterSuppressionTimerDeviceTypes;
        private System.Windows.Forms.TabPage tabConfigRepeaterSuppressionTimerCustomMeters;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label144;
        /// <summary>
        /// These field names contain "Repeaterl", so a search for "ConfigRepeaterDeviceType" or
        /// "ConfigRepeaterSuppressionTimer" will not match them.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterlDeviceTypeSuppressionTimerNumberOfSlotsUsed;
        private System.Windows.Forms.Label label146;
        private CustomDataGridView dataGridConfigRepeaterDeviceTypeSuppressionTimers;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Button btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteSelected;
        private System.Windows.Forms.Button btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll;
        private System.Windows.Forms.Button btnConfigRepeaterlDeviceTypeSuppressionTimerGetAll;
        /// <summary>
        /// If the index chosen here is used to read TxtConfigRepeaterSuppressionTimerIndexValues,
        /// it has to stay within 0 to 7, the range of that array.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex;
        private System.Windows.Forms.ComboBox comboConfigRepeaterlSuppressionTimerAddDeviceType;
        private System.Windows.Forms.Button btnConfigRepeaterlDeviceTypeSuppressionTimerAdd;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.TextBox txtConfigRepeaterlSuppressionTimerIndexValue0;
        private System.Windows.Forms.TextBox txtConfigRepeaterlSuppressionTimerIndexValue3;
        private System.Windows.Forms.TextBox txtConfigRepeaterlSuppressionTimerIndexValue2;
        private System.Windows.Forms.TextBox txtConfigRepeaterlSuppressionTimerIndexValue1;
        private System.Windows.Forms.TextBox txtConfigRepeaterlSuppressionTimerIndexValue7;
        private System.Windows.Forms.TextBox txtConfigRepeaterlSuppressionTimerIndexValue6;
        private System.Windows.Forms.TextBox txtConfigRepeaterlSuppressionTimerIndexValue5;
        private System.Windows.Forms.TextBox txtConfigRepeaterlSuppressionTimerIndexValue4;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label152;
        /// <summary>
        /// The ID number and manufacturer code boxes each have a wildcard checkbox beside them. A
        /// checkbox does not clear or disable its text box by itself, so both can hold values at
        /// the same time.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterCustomMeterSuppressionTimerIdNumber;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.ComboBox comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex;
        private System.Windows.Forms.Button btnConfigRepeaterCustomMeterSuppressionTimerAdd;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.TextBox txtConfigRepeaterCustomMeterSuppressionTimerVersion;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.ComboBox comboConfigRepeaterCustomMeterSuppressionTimerDeviceType;
        private System.Windows.Forms.TextBox txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.CheckBox checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard;
        private System.Windows.Forms.CheckBox checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard;
        /// <summary>
        /// Clearing the custom meter form resets several separate controls: text boxes, combos and
        /// the two wildcard checkboxes. None of these resets happens automatically.
        /// </summary>
        private System.Windows.Forms.Button btnConfigRepeaterCustomMeterSuppressionTimerClearForm;
        /// <summary>
        /// Manual meter version and device-type controls are declared from row 5 down to row 0. The
        /// row arrays give the index order.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddVersion5;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManualMetersAddDeviceType5;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddVersion4;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManualMetersAddDeviceType4;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddVersion3;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManualMetersAddDeviceType3;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddVersion2;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManualMetersAddDeviceType2;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddVersion1;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManualMetersAddDeviceType1;
        private System.Windows.Forms.Label lblConfigRepeaterManualMetersAddVersion;
        private System.Windows.Forms.TextBox txtConfigRepeaterManualMetersAddVersion0;
        private System.Windows.Forms.Label lblConfigRepeaterManualMetersAddDeviceType;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManualMetersAddDeviceType0;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Sub-tabs for modem communication: settings, Ethernet, firmware, certificates, timers and
        /// extension card.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlConfigRepeaterModemComm;
        private System.Windows.Forms.TabPage tabPageConfigRepeaterModemCommSettings;
        private System.Windows.Forms.TabPage tabPageConfigRepeaterModemCommEthernet;
        private System.Windows.Forms.TabPage tabPageConfigRepeaterModemCommFirmware;
        private System.Windows.Forms.TabPage tabPageConfigRepeaterModemCommCertificates;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Label label164;
        /// <summary>
        /// The certificate type chosen here, the file path in
        /// txtConfigRepeaterBridgeCertificatesAddCertificateLocation and the add button form one
        /// step. Applying is a separate step through
        /// btnConfigRepeaterBridgeCertificatesApplyCertificates and its own worker.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterBridgeCertificatesAddCertificateType;
        private System.Windows.Forms.Button btnConfigRepeaterBridgeCertificatesAddCertificate;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeCertificatesAddCertificateLocation;
        private System.Windows.Forms.Button btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.Label label166;
        /// <summary>
        /// The root, client and client key certificates each have an Applied box and a Timestamp
        /// box, plus a pending label. Those are three parallel sets of three controls.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeCertificatesRootCertificateApplied;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeCertificatesRootCertificateTimestamp;
        private System.Windows.Forms.GroupBox groupConfigRepeaterBridgeCertificateAdd;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.GroupBox groupConfigRepeaterBridgeCertificateStatus;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeCertificatesClientKeyCertificateTimestamp;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeCertificatesClientKeyCertificateApplied;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeCertificatesClientCertificateTimestamp;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeCertificatesClientCertificateApplied;
        private System.Windows.Forms.Button btnConfigRepeaterBridgeCertificatesApplyCertificates;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeCertificatesPendingRootCertificate;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeCertificatesPendingClientCertificate;
        private System.Windows.Forms.Label lblConfigRepeaterModemAntennaNotSupported;
        /// <summary>
        /// The modem antenna and the wM-Bus antenna selectors are separate combos, each with its
        /// own not-supported label.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterModemAntenna;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.Label lblConfigRepeaterWmbusAntennaNotSupported;
        private System.Windows.Forms.ComboBox comboConfigRepeaterWmbusAntenna;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.Label lblConfigRepeaterRandomModemUploadTimeNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterRandomModemUploadMinutesLegend;
        /// <summary>
        /// The random upload time is text. The label
        /// lblConfigRepeaterRandomModemUploadMinutesLegend names its unit, but the box does not
        /// convert anything.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigureRepeaterRandomModemUploadTime;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.Label lblConfigRepeaterStartTimeRepeatWeeklyDays;
        /// <summary>
        /// The weekly-repeat combo and the 31 day boxes below it are separate controls. Changing
        /// the combo does not check, clear or hide any day box unless code does.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterStartTimeRepeatWeekly;
        /// <summary>
        /// The day-of-month boxes are declared from 31 down to 1. Their order in the grouping
        /// array, not this declaration order, decides which day each index means.
        /// </summary>
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays31;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays30;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays29;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays28;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays27;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays26;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays25;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays24;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays23;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays22;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays21;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays20;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays19;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays18;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays17;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays16;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays15;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays14;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays13;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays12;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays11;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays10;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays9;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays8;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays7;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays6;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays5;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays4;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays3;
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays2;
        /// <summary>
        /// Day 1 is declared last among the start-time day boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkConfigRepeaterStartTimeRepeatWeeklyDays1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblConfigRepeaterStartTimeRepeatWeekly;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.Label label169;
        /// <summary>
        /// Upload-time day-of-month boxes are also declared from 31 down to 1. The grouping array
        /// defines the index order.
        /// </summary>
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays31;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays30;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays29;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays28;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays27;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays26;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays25;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays24;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays23;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays22;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays21;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays20;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays19;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays18;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays17;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays16;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays15;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays14;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays13;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays12;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays11;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays10;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays9;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays8;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays7;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays6;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays5;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays4;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays3;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays2;
        private System.Windows.Forms.CheckBox checkConfigRepeaterModemUploadTimeRepeatWeeklyDays1;
        private System.Windows.Forms.Label lblConfigRepeaterModemUploadTimeRepeatWeeklyDays;
        /// <summary>
        /// The upload-time weekly-repeat combo mirrors comboConfigRepeaterStartTimeRepeatWeekly for
        /// the upload schedule. The two are independent controls.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterModemUploadTimeRepeatWeekly;
        private System.Windows.Forms.Label lblConfigureRepeaterModemUploadTimeIntervalNotSupported;
        private System.Windows.Forms.TabPage tabConfigRepeaterListenTimers;
        private System.Windows.Forms.Label lblConfigRepeaterStartTimeRepeatWeeklyNotSupported;
        private System.Windows.Forms.TabPage tabPageConfigRepeaterModemCommTimers;
        private System.Windows.Forms.Label lblConfigRepeaterModemUploadTimeRepeatWeeklyNotSupported;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.Label label177;
        /// <summary>
        /// Setting Checked from code raises CheckedChanged for each box whose value actually
        /// changes. Clearing or selecting all 31 boxes in a loop can fire up to 31 events, which is
        /// where detaching the stored handler before the loop matters.
        /// </summary>
        private System.Windows.Forms.Button btnConfigRepeaterStartTimeRepeatWeeklyDaysClear;
        private System.Windows.Forms.Button btnConfigRepeaterStartTimeRepeatWeeklyDaysSelectAll;
        private System.Windows.Forms.Button btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear;
        private System.Windows.Forms.Button btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll;
        private System.Windows.Forms.Label lblConfigRepeaterOldAccessPasswordNotSupported;
        /// <summary>
        /// The change-password button runs on bgwConfigRepeaterChangeAccessPassword, separate from
        /// the login worker. The old password, the new password and the password-number combo each
        /// hold their own value.
        /// </summary>
        private System.Windows.Forms.Button btnConfigRepeaterChangeAccessPassword;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.TextBox txtConfigRepeaterOldAccessPassword;
        /// <summary>
        /// Selects which access password is being replaced. SelectedIndex is -1 until a choice is
        /// made.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterNewAccessPasswordNumber;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.TextBox txtConfigRepeaterNewAccessPassword;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.Label lblConfigRepeaterNewAccessPasswordNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterAccessPasswordLoginNotSupported;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.TextBox txtConfigRepeaterAccessPasswordLogin;
        /// <summary>
        /// Login uses txtConfigRepeaterAccessPasswordLogin, a different box from the old-password
        /// box on the change-password form. Typing in one does not fill the other.
        /// </summary>
        private System.Windows.Forms.Button btnConfigRepeaterAccessPasswordLogin;
        /// <summary>
        /// Access groups are split over two tab pages. lblConfigRepeaterCurrentAccessGroups shows
        /// the current groups as label text only.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlConfigRepeaterAccessGroups;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label lblConfigRepeaterCurrentAccessGroups;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label lblConfigRepeaterCurrentAccessGroupsNotSupported;
        /// <summary>
        /// Factory reset has its own worker, bgwConfigRepeaterFactoryReset, separate from restart.
        /// Both can be started without waiting for each other.
        /// </summary>
        private System.Windows.Forms.Button btnConfigRepeaterFactoryReset;
        private System.Windows.Forms.Label lblConfigRepeaterListenTimerSettingsMinIntervalNotSupported;
        private System.Windows.Forms.Label label179;
        /// <summary>
        /// The minimum interval and maximum value for the listen timer are separate text boxes.
        /// Their legend labels only describe them; the boxes enforce no bounds.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterListenTimerSettingsMinInterval;
        private System.Windows.Forms.Label lblConfigureRepeaterMinModemUploadIntervalNotSupported;
        private System.Windows.Forms.Label label183;
        /// <summary>
        /// The minimum modem upload interval is text. Its legend,
        /// lblConfigRepeaterMinModemUploadTimeIntervalLegend, is a separate label.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigureRepeaterMinModemUploadInterval;
        private System.Windows.Forms.Label lblConfigRepeaterListenTimerSettingsMaxValueLegend;
        private System.Windows.Forms.Label lblConfigRepeaterListenTimerSettingsMinIntervalLegend;
        private System.Windows.Forms.Label lblConfigRepeaterListenTimerSettingsMaxValueNotSupported;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.TextBox txtConfigRepeaterListenTimerSettingsMaxValue;
        private System.Windows.Forms.Label lblConfigRepeaterMinModemUploadTimeIntervalLegend;
        private System.Windows.Forms.Label lblConfigRepeaterModemVersion;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.Label lblConfigRepeaterModemVersionNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterSoundIndicationsNotSupported;
        private System.Windows.Forms.CheckBox checkConfigRepeaterSoundIndications;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.Label lblConfigRepeaterInternalSuppressionTimerNotSupported;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.CheckBox checkConfigRepeaterInternalSuppressionTimer;
        /// <summary>
        /// The modem firmware upgrade is a separate button from the bridge upgrade, with its own
        /// URL box, txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl, and its own worker.
        /// </summary>
        private System.Windows.Forms.Button btnConfigRepeaterMqttUpgradeBridgeModem;
        private System.Windows.Forms.Label lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.TextBox txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.Label label187;
        /// <summary>
        /// The transport type is a ComboBox. Nothing selected gives SelectedIndex -1.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigureRepeaterModemTransportType;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Label lblConfigureRepeaterTlsWarning;
        /// <summary>
        /// Mioty settings: maximum devices, format, listen-before-talk, async/sync suppression,
        /// automatic meter list clearing, ignore duty cycle and a test packet button. Each comes
        /// with its own not-supported label.
        /// </summary>
        private System.Windows.Forms.TabPage tabConfigRepeaterMioty;
        private System.Windows.Forms.Label label192;
        /// <summary>
        /// Maximum device count as text. A blank box is an empty string, not zero.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigureRepeaterMiotyMaxDevices;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.ComboBox comboConfigureRepeaterMiotyFormat;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.Button btnConfigureRepeaterMiotyTestPacket;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.ComboBox comboConfigureRepeaterLbtMiotyBridge;
        private System.Windows.Forms.Label lblConfigureRepeaterMiotyAsyncSyncNotSupported;
        private System.Windows.Forms.CheckBox checkConfigRepeaterMiotyAsyncSyncSupression;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.Label lblConfigureRepeaterMiotyAutomaticMeterListClearNotSupported;
        private System.Windows.Forms.CheckBox checkConfigureRepeaterMiotyAutomaticMeterListClear;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.Label lblConfigureRepeaterMiotyIgnoreDutyCycleNotSupported;
        private System.Windows.Forms.CheckBox checkConfigureRepeaterMiotyIgnoreDutyCycle;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Label lblConfigureRepeaterMiotyTestPacketNotSupported;
        private System.Windows.Forms.Label lblConfigureRepeaterMiotyMaxDevicesNotSupported;
        private System.Windows.Forms.Label lblConfigureRepeaterMiotyFormatNotSupported;
        private System.Windows.Forms.Label lblConfigureRepeaterLbtMiotyBridgeNotSupported;
        private System.Windows.Forms.Label label205;
        /// <summary>
        /// Routing is split into general settings and the twelve-row manufacturer table.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlConfigRepeaterRouting;
        private System.Windows.Forms.TabPage tabConfigRepeaterRoutingGeneral;
        private System.Windows.Forms.TabPage tabConfigRepeaterRoutingManufacturerSettings;
        /// <summary>
        /// Routing version and device-type controls for rows 5 down to 0 are declared first, then
        /// the manufacturer codes for rows 5 down to 0. Rows 11 down to 6 follow in the same
        /// pattern. Index access goes through the routing arrays.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion5;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType5;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion4;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType4;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion3;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType3;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion2;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType2;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion1;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType1;
        private System.Windows.Forms.Label lblConfigRepeaterRoutingManufacturerSettingsHeaderVersion;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion0;
        private System.Windows.Forms.Label lblConfigRepeaterRoutingManufacturerSettingsHeaderDeviceType;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType0;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode5;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode4;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode3;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode2;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode1;
        private System.Windows.Forms.Label lblConfigRepeaterRoutingManufacturerSettingsHeaderManufacturer;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode0;
        private System.Windows.Forms.Label label202;
        private System.Windows.Forms.Label lblConfigRepeaterRoutingManufacturerSettingsHeaderFilterSupression;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.Label label212;
        private System.Windows.Forms.Label label213;
        private System.Windows.Forms.Label label214;
        /// <summary>
        /// Rows 6 to 11 of the routing table, declared from 11 down to 6.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion11;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType11;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion10;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType10;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion9;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType9;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion8;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType8;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion7;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType7;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteVersion6;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteDeviceType6;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode11;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode10;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode9;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode8;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode7;
        private System.Windows.Forms.TextBox txtConfigRepeaterManufacturersToRouteManufacturerCode6;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.Label label209;
        private System.Windows.Forms.Label label210;
        private System.Windows.Forms.Label label204;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.Label label203;
        /// <summary>
        /// Routing filter selectors are declared from 11 down to 0. Use the grouping array for
        /// index-based access.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression11;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression10;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression9;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression8;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression7;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression6;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression5;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression4;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression3;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression2;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression1;
        private System.Windows.Forms.ComboBox comboConfigRepeaterManufacturersToRouteFilterSupression0;
        private System.Windows.Forms.TabPage tabConfigRepeaterSuppressionTimerGlobal;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblConfigRepeaterNetworkInterfaceNotSupported;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.Label label31;
        /// <summary>
        /// The network interface policy combo has its own not-supported label, separate from
        /// lblConfigRepeaterNetworkInterfaceNotSupported.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterNetworkInterfacePolicy;
        private System.Windows.Forms.Label lblConfigRepeaterNetworkInterfacePolicyNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterNetworkInterface;
        private System.Windows.Forms.TabPage tabPageConfigRepeaterModemCommExtensionCard;
        /// <summary>
        /// The extension card tab holds a pulse counter settings page with two ports, each in its
        /// own group box.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlConfigRepeaterBridgeExtensionCardPulse;
        private System.Windows.Forms.TabPage tabConfigureRepeaterExtensionCardsPulseCounterSettings;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardTypeNotSupported;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported0;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeExtensionCardPulseLength0;
        private System.Windows.Forms.Label label215;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator0;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulseFactorDivider0;
        private System.Windows.Forms.Label label217;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator0;
        private System.Windows.Forms.Label label219;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeExtensionCardPulseCount0;
        private System.Windows.Forms.Label label223;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported0;
        private System.Windows.Forms.Label label222;
        private System.Windows.Forms.ComboBox comboConfigRepeaterBridgeExtensionCardPulsePullup0;
        private System.Windows.Forms.Label label220;
        /// <summary>
        /// There is one voltage switch for the card, not one per port, unlike the pullup, length,
        /// count and factor controls.
        /// </summary>
        private System.Windows.Forms.CheckBox checkConfigRepeaterBridgeExtensionCardPulseVoltageEnabled;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardType;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardReadIntervalNotSupported;
        /// <summary>
        /// Read interval as text, one value for the whole card.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeExtensionCardReadInterval;
        private System.Windows.Forms.Label label225;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported0;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulseVoltageNotSupported;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported0;
        /// <summary>
        /// Child controls take Enabled from their container. Disabling a port group makes every
        /// control inside report Enabled as false, while each child's own setting is kept for when
        /// the group is enabled again.
        /// </summary>
        private System.Windows.Forms.GroupBox groupConfigRepeaterBridgeExtensionCardPulsePort0;
        private System.Windows.Forms.GroupBox groupConfigRepeaterBridgeExtensionCardPulsePort1;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulseLengthNotSupported1;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulseFactorNotSupported1;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulseCountNotSupported1;
        private System.Windows.Forms.Label label218;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeExtensionCardPulseLength1;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeExtensionCardPulseCount1;
        private System.Windows.Forms.Label label221;
        /// <summary>
        /// The port 1 factor is numerator over denominator, like port 0 and the pulse meter factor.
        /// A denominator of 0 has no value and has to be rejected before dividing.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeExtensionCardPulseFactorNumerator1;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulsePullupNotSupported1;
        private System.Windows.Forms.Label label226;
        private System.Windows.Forms.Label label227;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulseFactorDivider1;
        /// <summary>
        /// The pullup combos for port 0 and port 1 are independent. Choosing an entry in one does
        /// not change the other.
        /// </summary>
        private System.Windows.Forms.ComboBox comboConfigRepeaterBridgeExtensionCardPulsePullup1;
        private System.Windows.Forms.TextBox txtConfigRepeaterBridgeExtensionCardPulseFactorDenominator1;
        private System.Windows.Forms.Label lblConfigRepeaterBridgeExtensionCardPulseVoltage;
        private System.Windows.Forms.Label label32;
        #endregion
    }
}
