/*
 * Holds the private state of the configurator form: the communicator, the current UI mode and the
 * one before it, a deadline and timer for repeater modem config uptime, the device models being
 * edited, and lists, DataTables and BindingSources for received packets, meters, debug events,
 * suppression timers and encryption keys. Mode is the only member with logic: its setter keeps
 * PreviousMode current.
 */
using Velsavo.Applications.Configurator.Models;
using Velsavo.Enapi;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        #region Private properties


        internal AbstractEnapiCommunicator Communicator { get; set; }


        private GalveZaUxMode PreviousMode { get; set; }
        /// <summary>
        /// PreviousMode changes only when a different value is assigned, so after setting A, then
        /// B, then B again, PreviousMode is still A; it holds the mode before the last real change,
        /// not the last assignment.
        /// </summary>
        private GalveZaUxMode Mode
        {
            get
            {
                return _Mode;
            }

            set
            {
                if (_Mode != value)
                {
                    PreviousMode = _Mode;
                    _Mode = value;
                }
            }
        }
        private DateTime? RepeaterModemConfigUptimeDeadline { get; set; }
        /// <summary>
        /// The Timer alias makes this a System.Threading.Timer rather than the Windows Forms timer
        /// in scope, so its callbacks run on thread-pool threads, not the UI thread.
        /// </summary>
        private Timer RepeaterModemConfigUptimeTimer { get; set; }


        private RepeaterModel CurrentRepeater { get; set; }
        private PulseMeterModel CurrentPulseMeter { get; set; }
        private PulseCounterModel CurrentPulseCounter { get; set; }
        private ModbusMasterModel CurrentModbusMaster { get; set; }

        private List<int> EnabledModbusMasterSettingsIndexes { get; set; }
        private DataTable ModbusMasterSettingsDataTable { get; set; }

        private List<ReceivedDataPackage> ReceivedDataPackets { get; set; }
        private BindingSource ReceivedDataPacketsDataSource { get; set; }
        private DataTable AllReceivedDataPacketsDataTable { get; set; }
        private DataTable OnlyLatestReceivedDataPacketsDataTable { get; set; }
        private List<GenericMeterTableEntity> ReceivedMeters { get; set; }
        /// <summary>
        /// As a HashSet, entries that are equal under FilteredMeterData's equality are held only
        /// once.
        /// </summary>
        private HashSet<FilteredMeterData> CurrentlyFilteredMeters { get; set; }
        private DataTable ReceivedMetersDataTable { get; set; }
        private BindingSource ReceivedMetersDataSource { get; set; }
        private DataTable ManualMetersDataTable { get; set; }
        private BindingSource ManualMetersDataSource { get; set; }
        private DataTable DeviceTypeSuppressionTimersDataTable { get; set; }
        private BindingSource DeviceTypeSuppressionTimersDataSource { get; set; }

        private List<ReceivedExtendedDebugEvent> ReceivedExtendedDebugEvents { get; set; }
        private BindingSource ReceivedExtendedDebugEventsDataSource { get; set; }
        private DataTable AllReceivedExtendedDebugEventsDataTable { get; set; }

        private List<EncryptionKey> EncryptionKeys { get; set; }
        private DataTable EncryptionKeysDataTable { get; set; }
        private BindingSource EncryptionKeysDataSource { get; set; }



        #endregion
    }
}
