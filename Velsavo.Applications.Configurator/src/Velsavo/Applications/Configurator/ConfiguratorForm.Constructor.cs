/*
 * Sets up the configurator window around the communicator passed in. InitializeComponent creates
 * the designer controls first. The form then subscribes to the communicator's data and connection
 * events, adding a device-connected handler for the MQTT communicator and an extended-debug packet
 * handler for the wired one. The form is sized from its tab control, and repeated designer
 * controls are gathered into arrays so a day or a row can be reached by index. Empty collections
 * are created, each background worker gets its handlers, and Init() runs last, once all of this
 * state exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using Newtonsoft.Json;

using Velsavo.Enapi;
using Velsavo.Mqtt;

namespace Velsavo.Applications.Configurator
{
	public partial class ConfiguratorForm : Form
	{
		#region Constants

		/// <summary>
		/// These are readonly instance fields rather than const because C# cannot declare a Color
		/// struct as a compile-time constant. The two values are fixed once the form is created.
		/// </summary>
		private readonly Color CONTROL_COLOR_UNCHANGED = Color.LightGreen;
		private readonly Color CONTROL_COLOR_CHANGED = Color.LightPink;

		/// <summary>
		/// Kind is set to Utc, so values built from this reference with AddSeconds or
		/// AddMilliseconds stay marked as UTC, and ToLocalTime converts them into the local zone
		/// instead of treating them as already local. Adding 3600 seconds gives the reference plus
		/// one hour, still in UTC.
		/// </summary>
		private readonly DateTime UNIX_EPOCH_REFERENCE = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		#endregion

		#region Synchronization

		/// <summary>
		/// The event starts unsignaled, so WaitOne blocks until some Set call. Each Set releases
		/// exactly one waiting thread and then resets on its own, so a second waiter needs a second
		/// Set. A Set with no thread waiting stays pending and lets the next WaitOne pass at once.
		/// </summary>
		private readonly AutoResetEvent MqttBridgeConnected = new AutoResetEvent(false);

		#endregion

		#region Constructors

		/// <summary>
		/// The communicator must not be null, because it is dereferenced right after being stored.
		/// Subscribing to its events makes the communicator hold references to this form's
		/// handlers, so the form stays reachable as long as the communicator does unless the
		/// handlers are removed.
		/// </summary>
		public ConfiguratorForm(AbstractEnapiCommunicator communicator)
		{

			// This call must come first, since every statement below reads designer control fields
			// such as tabControl, the check boxes, text boxes and workers. Those fields are only
			// set once the designer code has created the controls, so code placed before this call
			// would find them null.
			InitializeComponent();

			Communicator = communicator;
			// The data and connection handlers are attached before the rest of the setup. An event
			// raised while the constructor is still running would reach a form whose arrays and
			// collections below do not exist yet.
			Communicator.OnReceivedData += Communicator_OnReceivedData;
			Communicator.OnConnectChanged += Communicator_OnConnectChanged;
			// The pattern match both tests the runtime type and binds the cast variable. Only
			// communicators of the MQTT type get the device-connected handler; other types skip
			// this block without error.
			if (Communicator is EnapiMqttCommunicator enapiMqttCommunicator)
			{
				enapiMqttCommunicator.OnDeviceConnected += MqttCommunicator_OnDeviceConnected;
			}
			// This test is independent of the MQTT one above. Any communicator that is not of the
			// wired type, MQTT or otherwise, goes to the else branch and loses the extended debug
			// tab, while the wired one keeps the tab and gets a fixed identification number.
			if (Communicator is EnapiWiredCommunicator)
			{
				// The identification number is not relevant when using a wired connection, but we have to set
				// it to a non-null value to make the EnapiWiredCommunicator think it is connected.
				Communicator.IdentificationNumber = "00000000";
				// Since extended debug packets are not addressed, we have to listen for any with non-null source
				// identification number.
				Communicator.EnapiPacketizer.OnReceivedExtendedDebugPacketEvent += EnapiPacketizer_OnReceivedExtendedDebugPacketEvent;
			}
			else
			{
				// If the communicator is not wired, remove the extended debug tab.
				tabControl.TabPages.Remove(tabExtendedDebug);
			}

			// Adjust the width and height of the form to the width and height of the tab control 
			// including a margin.
			Int32 margin = tabControl.Bounds.Left;
			// The tab control's left offset is used as the margin for every side. For a tab
			// control at Left 12, Top 12, 800 wide and 600 high: margin = 12, Width = 800 + 24 =
			// 824, and Height = 12 + 600 + 24 = 636.
			Width = tabControl.Bounds.Width + 2 * margin;
			// Height adds the tab control's top offset before the two margins, so the space above
			// the tab control is counted. Form Width and Height are the outer window size,
			// including borders and title bar, so the free space left around the tab control
			// inside the window is less than these margins.
			Height = tabControl.Bounds.Top + tabControl.Bounds.Height + 2 * margin;

			// Initialize the delegate event handlers.
			eventHandlerConfigRepeaterStartTimeCheckedChanged = new EventHandler(checkConfigRepeaterStartTime_CheckedChanged);
			// Only the delegate objects are created here. Neither delegate is attached to a
			// control's event anywhere in this constructor.
			eventHandlerConfigRepeaterModemUploadTimeCheckedChanged = new EventHandler(checkConfigRepeaterModemUploadTime_CheckedChanged);

			// Fill in array-based structures.
			CheckConfigRepeaterStartTimeWeekdays = new CheckBox[7]
			{
				checkConfigRepeaterStartTimeWeekdaySunday,
				checkConfigRepeaterStartTimeWeekdayMonday,
				checkConfigRepeaterStartTimeWeekdayTuesday,
				checkConfigRepeaterStartTimeWeekdayWednesday,
				checkConfigRepeaterStartTimeWeekdayThursday,
				checkConfigRepeaterStartTimeWeekdayFriday,
				checkConfigRepeaterStartTimeWeekdaySaturday
			};
			// Index i holds the box for day i + 1, so day 1 is index 0 and day 31 is index 30, and
			// a day number must be reduced by one before indexing. C# requires the bracketed size
			// to equal the number of initializer items, so adding or removing a box means changing
			// both.
			CheckConfigRepeaterStartTimeRepeatWeeklyDays = new CheckBox[31]
			{
				checkConfigRepeaterStartTimeRepeatWeeklyDays1,
				checkConfigRepeaterStartTimeRepeatWeeklyDays2,
				checkConfigRepeaterStartTimeRepeatWeeklyDays3,
				checkConfigRepeaterStartTimeRepeatWeeklyDays4,
				checkConfigRepeaterStartTimeRepeatWeeklyDays5,
				checkConfigRepeaterStartTimeRepeatWeeklyDays6,
				checkConfigRepeaterStartTimeRepeatWeeklyDays7,
				checkConfigRepeaterStartTimeRepeatWeeklyDays8,
				checkConfigRepeaterStartTimeRepeatWeeklyDays9,
				checkConfigRepeaterStartTimeRepeatWeeklyDays10,
				checkConfigRepeaterStartTimeRepeatWeeklyDays11,
				checkConfigRepeaterStartTimeRepeatWeeklyDays12,
				checkConfigRepeaterStartTimeRepeatWeeklyDays13,
				checkConfigRepeaterStartTimeRepeatWeeklyDays14,
				checkConfigRepeaterStartTimeRepeatWeeklyDays15,
				checkConfigRepeaterStartTimeRepeatWeeklyDays16,
				checkConfigRepeaterStartTimeRepeatWeeklyDays17,
				checkConfigRepeaterStartTimeRepeatWeeklyDays18,
				checkConfigRepeaterStartTimeRepeatWeeklyDays19,
				checkConfigRepeaterStartTimeRepeatWeeklyDays20,
				checkConfigRepeaterStartTimeRepeatWeeklyDays21,
				checkConfigRepeaterStartTimeRepeatWeeklyDays22,
				checkConfigRepeaterStartTimeRepeatWeeklyDays23,
				checkConfigRepeaterStartTimeRepeatWeeklyDays24,
				checkConfigRepeaterStartTimeRepeatWeeklyDays25,
				checkConfigRepeaterStartTimeRepeatWeeklyDays26,
				checkConfigRepeaterStartTimeRepeatWeeklyDays27,
				checkConfigRepeaterStartTimeRepeatWeeklyDays28,
				checkConfigRepeaterStartTimeRepeatWeeklyDays29,
				checkConfigRepeaterStartTimeRepeatWeeklyDays30,
				checkConfigRepeaterStartTimeRepeatWeeklyDays31
			};

			// The index order runs Sunday to Saturday, the same as the start-time weekday array
			// above. It matches the numeric values of System.DayOfWeek, where Sunday is 0; for
			// example, (Int32)DayOfWeek.Wednesday is 3, which selects the Wednesday box.
			CheckConfigRepeaterModemUploadTimeWeekdays = new CheckBox[7]
			{
				checkConfigRepeaterModemUploadTimeWeekdaySunday,
				checkConfigRepeaterModemUploadTimeWeekdayMonday,
				checkConfigRepeaterModemUploadTimeWeekdayTuesday,
				checkConfigRepeaterModemUploadTimeWeekdayWednesday,
				checkConfigRepeaterModemUploadTimeWeekdayThursday,
				checkConfigRepeaterModemUploadTimeWeekdayFriday,
				checkConfigRepeaterModemUploadTimeWeekdaySaturday
			};
			// This array has the same layout as the start-time day array: index 0 is day 1 and
			// index 30 is day 31. Both day arrays therefore follow one indexing rule.
			CheckConfigRepeaterModemUploadTimeRepeatWeeklyDays = new CheckBox[31]
			{
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays1,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays2,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays3,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays4,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays5,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays6,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays7,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays8,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays9,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays10,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays11,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays12,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays13,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays14,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays15,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays16,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays17,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays18,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays19,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays20,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays21,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays22,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays23,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays24,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays25,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays26,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays27,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays28,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays29,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays30,
				checkConfigRepeaterModemUploadTimeRepeatWeeklyDays31
			};

			// This is the first of four parallel arrays for six manual meter rows. The element at
			// index k in each array comes from the controls numbered k, so row 2 is manufacturing
			// code box 2, identification number box 2, device type combo 2 and version box 2.
			// Reordering one array without the others would pair fields from different rows.
			TxtConfigRepeaterManualMetersAddManufacturerCodes = new TextBox[6]
			{
				txtConfigRepeaterManualMetersAddManufacturingCode0,
				txtConfigRepeaterManualMetersAddManufacturingCode1,
				txtConfigRepeaterManualMetersAddManufacturingCode2,
				txtConfigRepeaterManualMetersAddManufacturingCode3,
				txtConfigRepeaterManualMetersAddManufacturingCode4,
				txtConfigRepeaterManualMetersAddManufacturingCode5
			};
			// This array must keep the same order and length as the manufacturer code array, since
			// row k is read across all four arrays at the same index.
			TxtConfigRepeaterManualMetersAddIdentificationNumbers = new TextBox[6]
			{
				txtConfigRepeaterManualMetersAddIdentificationNumber0,
				txtConfigRepeaterManualMetersAddIdentificationNumber1,
				txtConfigRepeaterManualMetersAddIdentificationNumber2,
				txtConfigRepeaterManualMetersAddIdentificationNumber3,
				txtConfigRepeaterManualMetersAddIdentificationNumber4,
				txtConfigRepeaterManualMetersAddIdentificationNumber5
			};
			// The device type of each of the six rows is held in a combo box rather than a text
			// box. Index k matches row k of the other three arrays.
			ComboConfigRepeaterManualMetersAddDeviceTypes = new ComboBox[6]
			{
				comboConfigRepeaterManualMetersAddDeviceType0,
				comboConfigRepeaterManualMetersAddDeviceType1,
				comboConfigRepeaterManualMetersAddDeviceType2,
				comboConfigRepeaterManualMetersAddDeviceType3,
				comboConfigRepeaterManualMetersAddDeviceType4,
				comboConfigRepeaterManualMetersAddDeviceType5
			};
			// This is the last of the four six-element row arrays. Its length must match the
			// others so that an index valid in one array is valid in all of them.
			TxtConfigRepeaterManualMetersAddVersions = new TextBox[6]
			{
				txtConfigRepeaterManualMetersAddVersion0,
				txtConfigRepeaterManualMetersAddVersion1,
				txtConfigRepeaterManualMetersAddVersion2,
				txtConfigRepeaterManualMetersAddVersion3,
				txtConfigRepeaterManualMetersAddVersion4,
				txtConfigRepeaterManualMetersAddVersion5
			};

			// This array holds four accepted repeater ID boxes. Text box i is paired with label i
			// of the next array.
			TxtConfigRepeaterAcceptedRepeaterIds = new TextBox[4]
			{
				txtConfigRepeaterAcceptedRepeaterId0,
				txtConfigRepeaterAcceptedRepeaterId1,
				txtConfigRepeaterAcceptedRepeaterId2,
				txtConfigRepeaterAcceptedRepeaterId3
			};

			// This array is parallel to the ID box array: the label at index i belongs to text box
			// i. Both arrays must therefore keep the same order and the same length of four.
			LblConfigRepeaterAcceptedRepeaterIdsNotSupported = new Label[4]
			{
				lblConfigRepeaterAcceptedRepeaterId0NotSupported,
				lblConfigRepeaterAcceptedRepeaterId1NotSupported,
				lblConfigRepeaterAcceptedRepeaterId2NotSupported,
				lblConfigRepeaterAcceptedRepeaterId3NotSupported
			};

			// This is the first of four parallel twelve-row arrays for manufacturers to route.
			// Index k in each array refers to the controls numbered k; for example, index 11 is
			// the last row across manufacturer code, device type, version and filter suppression.
			TxtConfigRepeaterManufacturersToRouteManufacturerCodes = new TextBox[12]
			{
				txtConfigRepeaterManufacturersToRouteManufacturerCode0,
				txtConfigRepeaterManufacturersToRouteManufacturerCode1,
				txtConfigRepeaterManufacturersToRouteManufacturerCode2,
				txtConfigRepeaterManufacturersToRouteManufacturerCode3,
				txtConfigRepeaterManufacturersToRouteManufacturerCode4,
				txtConfigRepeaterManufacturersToRouteManufacturerCode5,
				txtConfigRepeaterManufacturersToRouteManufacturerCode6,
				txtConfigRepeaterManufacturersToRouteManufacturerCode7,
				txtConfigRepeaterManufacturersToRouteManufacturerCode8,
				txtConfigRepeaterManufacturersToRouteManufacturerCode9,
				txtConfigRepeaterManufacturersToRouteManufacturerCode10,
				txtConfigRepeaterManufacturersToRouteManufacturerCode11
			};
			// These are the device type combos for the twelve routing rows, aligned by index with
			// the manufacturer code boxes.
			ComboConfigRepeaterManufacturersToRouteDeviceTypes = new ComboBox[12]
			{
				comboConfigRepeaterManufacturersToRouteDeviceType0,
				comboConfigRepeaterManufacturersToRouteDeviceType1,
				comboConfigRepeaterManufacturersToRouteDeviceType2,
				comboConfigRepeaterManufacturersToRouteDeviceType3,
				comboConfigRepeaterManufacturersToRouteDeviceType4,
				comboConfigRepeaterManufacturersToRouteDeviceType5,
				comboConfigRepeaterManufacturersToRouteDeviceType6,
				comboConfigRepeaterManufacturersToRouteDeviceType7,
				comboConfigRepeaterManufacturersToRouteDeviceType8,
				comboConfigRepeaterManufacturersToRouteDeviceType9,
				comboConfigRepeaterManufacturersToRouteDeviceType10,
				comboConfigRepeaterManufacturersToRouteDeviceType11
			};
			// These are the version boxes for the same twelve rows. Index k matches index k of the
			// code and device type arrays.
			TxtConfigRepeaterManufacturersToRouteVersions = new TextBox[12]
			{
				txtConfigRepeaterManufacturersToRouteVersion0,
				txtConfigRepeaterManufacturersToRouteVersion1,
				txtConfigRepeaterManufacturersToRouteVersion2,
				txtConfigRepeaterManufacturersToRouteVersion3,
				txtConfigRepeaterManufacturersToRouteVersion4,
				txtConfigRepeaterManufacturersToRouteVersion5,
				txtConfigRepeaterManufacturersToRouteVersion6,
				txtConfigRepeaterManufacturersToRouteVersion7,
				txtConfigRepeaterManufacturersToRouteVersion8,
				txtConfigRepeaterManufacturersToRouteVersion9,
				txtConfigRepeaterManufacturersToRouteVersion10,
				txtConfigRepeaterManufacturersToRouteVersion11
			};
			// The filter suppression combos complete the twelve-row set. With all four arrays
			// holding twelve items, any index from 0 to 11 is valid in each.
			ComboConfigRepeaterManufacturersToRouteFilterSupressions = new ComboBox[12]
			{
				comboConfigRepeaterManufacturersToRouteFilterSupression0,
				comboConfigRepeaterManufacturersToRouteFilterSupression1,
				comboConfigRepeaterManufacturersToRouteFilterSupression2,
				comboConfigRepeaterManufacturersToRouteFilterSupression3,
				comboConfigRepeaterManufacturersToRouteFilterSupression4,
				comboConfigRepeaterManufacturersToRouteFilterSupression5,
				comboConfigRepeaterManufacturersToRouteFilterSupression6,
				comboConfigRepeaterManufacturersToRouteFilterSupression7,
				comboConfigRepeaterManufacturersToRouteFilterSupression8,
				comboConfigRepeaterManufacturersToRouteFilterSupression9,
				comboConfigRepeaterManufacturersToRouteFilterSupression10,
				comboConfigRepeaterManufacturersToRouteFilterSupression11
			};
			// This array holds eight suppression timer value boxes, with indexes 0 to 7 taken from
			// the controls numbered 0 to 7. No other array in this constructor is parallel to it.
			TxtConfigRepeaterSuppressionTimerIndexValues = new TextBox[8]
			{
				txtConfigRepeaterlSuppressionTimerIndexValue0,
				txtConfigRepeaterlSuppressionTimerIndexValue1,
				txtConfigRepeaterlSuppressionTimerIndexValue2,
				txtConfigRepeaterlSuppressionTimerIndexValue3,
				txtConfigRepeaterlSuppressionTimerIndexValue4,
				txtConfigRepeaterlSuppressionTimerIndexValue5,
				txtConfigRepeaterlSuppressionTimerIndexValue6,
				txtConfigRepeaterlSuppressionTimerIndexValue7
			};

			// Fill in list-based structures.
			EnabledModbusMasterSettingsIndexes = new List<Int32>();
			// Each collection starts empty and is created once per form, so later code can add to
			// it without first checking for null. The lists keep insertion order and accept
			// duplicate entries.
			ReceivedDataPackets = new List<ReceivedDataPackage>();
			ReceivedMeters = new List<GenericMeterTableEntity>();
			ReceivedExtendedDebugEvents = new List<ReceivedExtendedDebugEvent>();
			EncryptionKeys = new List<EncryptionKey>();
			// Unlike the lists, this set ignores repeats. Adding an entry already present, as
			// judged by FilteredMeterData's Equals and GetHashCode, leaves the set unchanged.
			CurrentlyFilteredMeters = new HashSet<FilteredMeterData>();

			// Assign background workers.
			bgwConfigRepeaterConnect.WorkerReportsProgress = true;
			// DoWork runs on a thread-pool thread, so its handler must not touch controls
			// directly. ProgressChanged and RunWorkerCompleted are raised through the
			// synchronization context captured by RunWorkerAsync, which puts them on the UI thread
			// when the worker is started from it.
			bgwConfigRepeaterConnect.DoWork += BgwConfigRepeaterConnect_DoWork;
			bgwConfigRepeaterConnect.RunWorkerCompleted += BgwConfigRepeaterConnect_RunWorkerCompleted;
			// The connect worker is the only one here that allows cancellation. Every other worker
			// sets this to false, so calling CancelAsync on any of them throws
			// InvalidOperationException.
			bgwConfigRepeaterConnect.WorkerSupportsCancellation = true;

			bgwConfigRepeaterExtendUptime.WorkerSupportsCancellation = false;
			bgwConfigRepeaterExtendUptime.WorkerReportsProgress = true;
			bgwConfigRepeaterExtendUptime.DoWork += BgwConfigRepeaterExtendUptime_DoWork;
			bgwConfigRepeaterExtendUptime.RunWorkerCompleted += BgwConfigRepeaterExtendUptime_RunWorkerCompleted;

			bgwConfigRepeaterDeviceTypeSuppressionTimersGetAll.WorkerSupportsCancellation = false;
			bgwConfigRepeaterDeviceTypeSuppressionTimersGetAll.WorkerReportsProgress = true;
			bgwConfigRepeaterDeviceTypeSuppressionTimersGetAll.DoWork += BgwConfigRepeaterDeviceTypeSuppressionTimersGetAll_DoWork;
			// With progress reporting enabled and a ProgressChanged handler attached, this worker
			// can send updates to the UI thread before DoWork has finished.
			bgwConfigRepeaterDeviceTypeSuppressionTimersGetAll.ProgressChanged += BgwConfigRepeaterDeviceTypeSuppressionTimersGetAll_ProgressChanged;
			// RunWorkerCompleted fires after DoWork returns or throws. An exception from DoWork is
			// delivered in the event arguments' Error property instead of escaping on the worker
			// thread.
			bgwConfigRepeaterDeviceTypeSuppressionTimersGetAll.RunWorkerCompleted += BgwConfigRepeaterDeviceTypeSuppressionTimersGetAll_RunWorkerCompleted;

			bgwConfigRepeaterDeviceTypeSuppressionTimersAdd.WorkerSupportsCancellation = false;
			bgwConfigRepeaterDeviceTypeSuppressionTimersAdd.WorkerReportsProgress = true;
			bgwConfigRepeaterDeviceTypeSuppressionTimersAdd.DoWork += BgwConfigRepeaterDeviceTypeSuppressionTimersAdd_DoWork;
			bgwConfigRepeaterDeviceTypeSuppressionTimersAdd.ProgressChanged += BgwConfigRepeaterDeviceTypeSuppressionTimersAdd_ProgressChanged;
			bgwConfigRepeaterDeviceTypeSuppressionTimersAdd.RunWorkerCompleted += BgwConfigRepeaterDeviceTypeSuppressionTimersAdd_RunWorkerCompleted;

			bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected.WorkerSupportsCancellation = false;
			bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected.WorkerReportsProgress = true;
			bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected.DoWork += BgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected_DoWork;
			bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected.ProgressChanged += BgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected_ProgressChanged;
			bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected.RunWorkerCompleted += BgwConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected_RunWorkerCompleted;

			bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteAll.WorkerSupportsCancellation = false;
			// WorkerReportsProgress keeps its default of false here, so this worker's DoWork must
			// not call ReportProgress, which would throw InvalidOperationException. The same holds
			// for every worker below that does not set the property to true.
			bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteAll.DoWork += BgwConfigRepeaterDeviceTypeSuppressionTimersDeleteAll_DoWork;
			bgwConfigRepeaterDeviceTypeSuppressionTimersDeleteAll.RunWorkerCompleted += BgwConfigRepeaterDeviceTypeSuppressionTimersDeleteAll_RunWorkerCompleted;

			bgwConfigRepeaterCustomMeterSuppressionTimersAdd.WorkerSupportsCancellation = false;
			bgwConfigRepeaterCustomMeterSuppressionTimersAdd.DoWork += BgwConfigRepeaterCustomMeterSuppressionTimersAdd_DoWork;
			bgwConfigRepeaterCustomMeterSuppressionTimersAdd.RunWorkerCompleted += BgwConfigRepeaterCustomMeterSuppressionTimersAdd_RunWorkerCompleted;

			bgwConfigRepeaterApplyChanges.WorkerSupportsCancellation = false;
			bgwConfigRepeaterApplyChanges.WorkerReportsProgress = true;
			// Each worker runs one job at a time. Calling RunWorkerAsync while IsBusy is true
			// throws InvalidOperationException, so a second apply cannot start until the first has
			// completed.
			bgwConfigRepeaterApplyChanges.DoWork += BgwConfigRepeaterApplyChanges_DoWork;
			bgwConfigRepeaterApplyChanges.ProgressChanged += BgwConfigRepeaterApplyChanges_ProgressChanged;
			bgwConfigRepeaterApplyChanges.RunWorkerCompleted += BgwConfigRepeaterApplyChanges_RunWorkerCompleted;

			bgwConfigRepeaterRestart.WorkerSupportsCancellation = false;
			bgwConfigRepeaterRestart.DoWork += BgwConfigRepeaterRestart_DoWork;
			bgwConfigRepeaterRestart.RunWorkerCompleted += BgwConfigRepeaterRestart_RunWorkerCompleted;

			bgwConfigRepeaterFactoryReset.WorkerSupportsCancellation = false;
			bgwConfigRepeaterFactoryReset.DoWork += BgwConfigRepeaterFactoryReset_DoWork;
			bgwConfigRepeaterFactoryReset.RunWorkerCompleted += BgwConfigRepeaterFactoryReset_RunWorkerCompleted;

			bgwConfigRepeaterLoginWithAccessPassword.WorkerSupportsCancellation = false;
			bgwConfigRepeaterLoginWithAccessPassword.DoWork += BgwConfigRepeaterLoginWithAccessPassword_DoWork;
			bgwConfigRepeaterLoginWithAccessPassword.RunWorkerCompleted += BgwConfigRepeaterLoginWithAccessPassword_RunWorkerCompleted;

			bgwConfigRepeaterChangeAccessPassword.WorkerSupportsCancellation = false;
			bgwConfigRepeaterChangeAccessPassword.DoWork += BgwConfigRepeaterChangeAccessPassword_DoWork;
			bgwConfigRepeaterChangeAccessPassword.RunWorkerCompleted += BgwConfigRepeaterChangeAccessPassword_RunWorkerCompleted;

			bgwConfigRepeaterSyncClock.WorkerSupportsCancellation = false;
			bgwConfigRepeaterSyncClock.DoWork += BgwConfigRepeaterSyncClock_DoWork;
			bgwConfigRepeaterSyncClock.RunWorkerCompleted += BgwConfigRepeaterSyncClock_RunWorkerCompleted;

			bgwConfigRepeaterRefreshEthernetSettings.WorkerSupportsCancellation = false;
			bgwConfigRepeaterRefreshEthernetSettings.DoWork += BgwConfigRepeaterRefreshEthernetSettings_DoWork;
			bgwConfigRepeaterRefreshEthernetSettings.RunWorkerCompleted += BgwConfigRepeaterRefreshEthernetSettings_RunWorkerCompleted;

			bgwConfigRepeaterManualMetersGetAll.WorkerSupportsCancellation = false;
			bgwConfigRepeaterManualMetersGetAll.WorkerReportsProgress = true;
			bgwConfigRepeaterManualMetersGetAll.DoWork += BgwConfigRepeaterManualMetersGetAll_DoWork;
			bgwConfigRepeaterManualMetersGetAll.ProgressChanged += BgwConfigRepeaterManualMetersGetAll_ProgressChanged;
			bgwConfigRepeaterManualMetersGetAll.RunWorkerCompleted += BgwConfigRepeaterManualMetersGetAll_RunWorkerCompleted;

			bgwConfigRepeaterManualMetersAdd.WorkerSupportsCancellation = false;
			bgwConfigRepeaterManualMetersAdd.WorkerReportsProgress = true;
			bgwConfigRepeaterManualMetersAdd.DoWork += BgwConfigRepeaterManualMetersAdd_DoWork;
			bgwConfigRepeaterManualMetersAdd.ProgressChanged += BgwConfigRepeaterManualMetersAdd_ProgressChanged;
			bgwConfigRepeaterManualMetersAdd.RunWorkerCompleted += BgwConfigRepeaterManualMetersAdd_RunWorkerCompleted;

			bgwConfigRepeaterManualMetersDeleteSelected.WorkerSupportsCancellation = false;
			bgwConfigRepeaterManualMetersDeleteSelected.WorkerReportsProgress = true;
			bgwConfigRepeaterManualMetersDeleteSelected.DoWork += BgwConfigRepeaterManualMetersDeleteSelected_DoWork;
			bgwConfigRepeaterManualMetersDeleteSelected.ProgressChanged += BgwConfigRepeaterManualMetersDeleteSelected_ProgressChanged;
			bgwConfigRepeaterManualMetersDeleteSelected.RunWorkerCompleted += BgwConfigRepeaterManualMetersDeleteSelected_RunWorkerCompleted;

			bgwConfigRepeaterManualMetersDeleteAll.WorkerSupportsCancellation = false;
			bgwConfigRepeaterManualMetersDeleteAll.DoWork += BgwConfigRepeaterManualMetersDeleteAll_DoWork;
			bgwConfigRepeaterManualMetersDeleteAll.RunWorkerCompleted += BgwConfigRepeaterManualMetersDeleteAll_RunWorkerCompleted;

			bgwConfigRepeaterAddCertificate.WorkerSupportsCancellation = false;
			bgwConfigRepeaterAddCertificate.DoWork += BgwConfigRepeaterAddCertificate_DoWork;
			bgwConfigRepeaterAddCertificate.RunWorkerCompleted += BgwConfigRepeaterAddCertificate_RunWorkerCompleted;

			bgwConfigRepeaterApplyCertificates.WorkerSupportsCancellation = false;
			bgwConfigRepeaterApplyCertificates.DoWork += BgwConfigRepeaterApplyCertificates_DoWork;
			bgwConfigRepeaterApplyCertificates.RunWorkerCompleted += BgwConfigRepeaterApplyCertificates_RunWorkerCompleted;

			bgwConfigRepeaterMiotyTestPacket.WorkerSupportsCancellation = false;
			bgwConfigRepeaterMiotyTestPacket.DoWork += BgwConfigRepeaterMiotyTestPacket_DoWork;
			bgwConfigRepeaterMiotyTestPacket.RunWorkerCompleted += BgwConfigRepeaterMiotyTestPacket_RunWorkerCompleted;

			bgwConfigRepeaterUpgradeBridge.WorkerSupportsCancellation = false;
			bgwConfigRepeaterUpgradeBridge.DoWork += BgwConfigRepeaterUpgradeBridge_DoWork;
			bgwConfigRepeaterUpgradeBridge.RunWorkerCompleted += BgwConfigRepeaterUpgradeBridge_RunWorkerCompleted;

			bgwConfigRepeaterUpgradeBridgeModem.WorkerSupportsCancellation = false;
			bgwConfigRepeaterUpgradeBridgeModem.DoWork += BgwConfigRepeaterUpgradeBridgeModem_DoWork;
			bgwConfigRepeaterUpgradeBridgeModem.RunWorkerCompleted += BgwConfigRepeaterUpgradeBridgeModem_RunWorkerCompleted;

			bgwConfigRepeaterRefreshAntennaGain.WorkerSupportsCancellation = false;
			bgwConfigRepeaterRefreshAntennaGain.DoWork += BgwConfigRepeaterRrefreshAntennaGain_DoWork;
			bgwConfigRepeaterRefreshAntennaGain.RunWorkerCompleted += BgwConfigRepeaterRrefreshAntennaGain_RunWorkerCompleted;

			bgwConfigRepeaterDisconnect.WorkerSupportsCancellation = false;
			bgwConfigRepeaterDisconnect.DoWork += BgwConfigRepeaterDisconnect_DoWork;
			bgwConfigRepeaterDisconnect.RunWorkerCompleted += BgwConfigRepeaterDisconnect_RunWorkerCompleted;

			// The pulse meter, pulse counter and Modbus master workers follow the same pattern as
			// the repeater workers. Their connect and apply-changes workers enable progress
			// reporting, while their restart and clock sync workers leave it off.
			bgwConfigPulseMeterConnect.WorkerSupportsCancellation = false;
			bgwConfigPulseMeterConnect.WorkerReportsProgress = true;
			bgwConfigPulseMeterConnect.DoWork += BgwConfigPulseMeterConnect_DoWork;
			bgwConfigPulseMeterConnect.ProgressChanged += BgwConfigPulseMeterConnect_ProgressChanged;
			bgwConfigPulseMeterConnect.RunWorkerCompleted += BgwConfigPulseMeterConnect_RunWorkerCompleted;

			bgwConfigPulseMeterApplyChanges.WorkerSupportsCancellation = false;
			bgwConfigPulseMeterApplyChanges.WorkerReportsProgress = true;
			bgwConfigPulseMeterApplyChanges.DoWork += BgwConfigPulseMeterApplyChanges_DoWork;
			bgwConfigPulseMeterApplyChanges.ProgressChanged += BgwConfigPulseMeterApplyChanges_ProgressChanged;
			bgwConfigPulseMeterApplyChanges.RunWorkerCompleted += BgwConfigPulseMeterApplyChanges_RunWorkerCompleted;

			bgwConfigPulseMeterRestart.WorkerSupportsCancellation = false;
			bgwConfigPulseMeterRestart.DoWork += BgwConfigPulseMeterRestart_DoWork;
			bgwConfigPulseMeterRestart.RunWorkerCompleted += BgwConfigPulseMeterRestart_RunWorkerCompleted;

			bgwConfigPulseMeterSyncClock.WorkerSupportsCancellation = false;
			bgwConfigPulseMeterSyncClock.DoWork += BgwConfigPulseMeterSyncClock_DoWork;
			bgwConfigPulseMeterSyncClock.RunWorkerCompleted += BgwConfigPulseMeterSyncClock_RunWorkerCompleted;

			bgwConfigPulseCounterConnect.WorkerSupportsCancellation = false;
			bgwConfigPulseCounterConnect.WorkerReportsProgress = true;
			bgwConfigPulseCounterConnect.DoWork += BgwConfigPulseCounterConnect_DoWork;
			bgwConfigPulseCounterConnect.ProgressChanged += BgwConfigPulseCounterConnect_ProgressChanged;
			bgwConfigPulseCounterConnect.RunWorkerCompleted += BgwConfigPulseCounterConnect_RunWorkerCompleted;

			bgwConfigPulseCounterApplyChanges.WorkerSupportsCancellation = false;
			bgwConfigPulseCounterApplyChanges.WorkerReportsProgress = true;
			bgwConfigPulseCounterApplyChanges.DoWork += BgwConfigPulseCounterApplyChanges_DoWork;
			bgwConfigPulseCounterApplyChanges.ProgressChanged += BgwConfigPulseCounterApplyChanges_ProgressChanged;
			bgwConfigPulseCounterApplyChanges.RunWorkerCompleted += BgwConfigPulseCounterApplyChanges_RunWorkerCompleted;

			bgwConfigPulseCounterRestart.WorkerSupportsCancellation = false;
			bgwConfigPulseCounterRestart.DoWork += BgwConfigPulseCounterRestart_DoWork;
			bgwConfigPulseCounterRestart.RunWorkerCompleted += BgwConfigPulseCounterRestart_RunWorkerCompleted;

			bgwConfigModbusMasterConnect.WorkerSupportsCancellation = false;
			bgwConfigModbusMasterConnect.WorkerReportsProgress = true;
			bgwConfigModbusMasterConnect.DoWork += BgwConfigModbusMasterConnect_DoWork;
			bgwConfigModbusMasterConnect.RunWorkerCompleted += BgwConfigModbusMasterConnect_RunWorkerCompleted;

			bgwConfigModbusMasterApplyChanges.WorkerSupportsCancellation = false;
			bgwConfigModbusMasterApplyChanges.WorkerReportsProgress = true;
			bgwConfigModbusMasterApplyChanges.DoWork += BgwConfigModbusMasterApplyChanges_DoWork;
			bgwConfigModbusMasterApplyChanges.ProgressChanged += BgwConfigModbusMasterApplyChanges_ProgressChanged;
			bgwConfigModbusMasterApplyChanges.RunWorkerCompleted += BgwConfigModbusMasterApplyChanges_RunWorkerCompleted;

			bgwConfigModbusMasterRestart.WorkerSupportsCancellation = false;
			bgwConfigModbusMasterRestart.DoWork += BgwConfigModbusMasterRestart_DoWork;
			bgwConfigModbusMasterRestart.RunWorkerCompleted += BgwConfigModbusMasterRestart_RunWorkerCompleted;

			// The extended debug workers get their handlers for every communicator type, including
			// those whose extended debug tab was removed above. Attaching handlers does not start
			// a worker; each one only runs once RunWorkerAsync is called.
			bgwConfigExtendedDebugCheck.WorkerSupportsCancellation = false;
			bgwConfigExtendedDebugCheck.DoWork += BgwConfigExtendedDebugCheck_DoWork;
			bgwConfigExtendedDebugCheck.RunWorkerCompleted += BgwConfigExtendedDebugCheck_RunWorkerCompleted;

			bgwConfigExtendedDebugChange.WorkerSupportsCancellation = false;
			bgwConfigExtendedDebugChange.DoWork += BgwConfigExtendedDebugChange_DoWork;
			bgwConfigExtendedDebugChange.RunWorkerCompleted += BgwConfigExtendedDebugChange_RunWorkerCompleted;

			// Finalize.
			Init();
		}

		#endregion
	}
}
