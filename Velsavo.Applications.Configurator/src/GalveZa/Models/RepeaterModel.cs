/*
 * Holds a repeater's settings as plain auto-properties: a base set, and a set grouped under the
 * Pro region. Alongside them are Updated flags, one per editable value. Assigning a value never
 * sets its flag, so code that edits a setting must set both. HasUpdatedValues reduces all the
 * flags to a single answer about whether anything was changed.
 */
using System;
using Velsavo.Enapi.Models;

namespace GalveZa.Models
{
    public class RepeaterModel
    {
        public string RepeaterId { get; set; }
        public string EncryptionKey { get; set; }
        public EnapiVersion Version { get; set; }
        public EnapiEncryptionMode EncryptionMode { get; set; }
        public string LastMessageFromRepeater { get; set; }
        public EnapiMbusMode MbusMode { get; set; }
        public EnapiRouteMessagesMode RouteMessagesMode { get; set; }
        public string NewEncryptionKey { get; set; }
        public byte SupressionTimer { get; set; }
        public EnapiStartTime StartTime { get; set; }
        public EnapiMonthlyReading MonthlyReading { get; set; }
        public DateTime CurrentClock { get; set; }
        public TimeSpan ClockDiff { get; set; }
        public ushort ListenTimer { get; set; }
        public ushort PauseTimer { get; set; }
        public ushort StartupReedTimer { get; set; }
        public ushort MinRSSI { get; set; }
        public string NextHopRepeaterId { get; set; }
        /// <summary>
        /// The accepted repeaters are four fixed slots, each with its own flag, rather than a list.
        /// Adding a fifth needs a new property, a new flag and a new term in HasUpdatedValues.
        /// </summary>
        public string AcceptedRepeaterId0 { get; set; }
        public string AcceptedRepeaterId1 { get; set; }
        public string AcceptedRepeaterId2 { get; set; }
        public string AcceptedRepeaterId3 { get; set; }

        public byte MaxHops { get; set; }

        #region Pro
        public bool AppendRssi { get; set; }
        public byte AntennaGain { get; set; }
        public bool AutomaticMeterInstallation { get; set; }
        public bool OnlyRouteLongPackets { get; set; }
        /// <summary>
        /// The accepted manufacturers are likewise twelve fixed slots, each paired with its own
        /// Updated flag below.
        /// </summary>
        public string AcceptedManufacturerId0 { get; set; }
        public string AcceptedManufacturerId1 { get; set; }
        public string AcceptedManufacturerId2 { get; set; }
        public string AcceptedManufacturerId3 { get; set; }
        public string AcceptedManufacturerId4 { get; set; }
        public string AcceptedManufacturerId5 { get; set; }
        public string AcceptedManufacturerId6 { get; set; }
        public string AcceptedManufacturerId7 { get; set; }
        public string AcceptedManufacturerId8 { get; set; }
        public string AcceptedManufacturerId9 { get; set; }
        public string AcceptedManufacturerId10 { get; set; }
        public string AcceptedManufacturerId11 { get; set; }
        public string ManufacturerId { get; set; }
        /// <summary>
        /// Each flag starts false and is never cleared by this class. Resetting after a write is
        /// left to whoever uses the model.
        /// </summary>
        public bool UpdatedEncryptionMode { get; set; }
        public bool UpdatedRouteMessagesMode { get; set; }
        public bool UpdatedMbusModeInput { get; set; }
        public bool UpdatedMbusModeOutput { get; set; }
        public bool UpdatedMbusFrameFormatOutput { get; set; }
        public bool UpdatedSupressionTimer { get; set; }
        public bool UpdatedStartTime { get; set; }
        public bool UpdatedMonthlyReading { get; set; }
        public bool UpdatedListenTimer { get; set; }
        public bool UpdatedPauseTimer { get; set; }
        public bool UpdatedStartupReedTimer { get; set; }
        public bool UpdatedMinRSSI { get; set; }
        public bool UpdatedNextHopRepeaterId { get; set; }
        public bool UpdatedAcceptedRepeaterId0 { get; set; }
        public bool UpdatedAcceptedRepeaterId1 { get; set; }
        public bool UpdatedAcceptedRepeaterId2 { get; set; }
        public bool UpdatedAcceptedRepeaterId3 { get; set; }
        public bool UpdatedMaxHops { get; set; }
        public bool UpdatedAppendRssi { get; set; }
        public bool UpdatedAntennaGain { get; set; }
        public bool UpdatedAutomaticMeterInstallation { get; set; }
        public bool UpdatedOnlyRouteLongPackets { get; set; }
        public bool UpdatedAcceptedManufacturerId0 { get; set; }
        public bool UpdatedAcceptedManufacturerId1 { get; set; }
        public bool UpdatedAcceptedManufacturerId2 { get; set; }
        public bool UpdatedAcceptedManufacturerId3 { get; set; }
        public bool UpdatedAcceptedManufacturerId4 { get; set; }
        public bool UpdatedAcceptedManufacturerId5 { get; set; }
        public bool UpdatedAcceptedManufacturerId6 { get; set; }
        public bool UpdatedAcceptedManufacturerId7 { get; set; }
        public bool UpdatedAcceptedManufacturerId8 { get; set; }
        public bool UpdatedAcceptedManufacturerId9 { get; set; }
        public bool UpdatedAcceptedManufacturerId10 { get; set; }
        public bool UpdatedAcceptedManufacturerId11 { get; set; }
        #endregion Pro

        #region HasUpdatedValues

        /// <summary>
        /// True if any of all 34 Updated flags is set. The checks run in a different order from the
        /// declarations, so a new flag must be added here by hand. RepeaterId, EncryptionKey,
        /// Version, LastMessageFromRepeater, CurrentClock, ClockDiff and ManufacturerId have no
        /// flag and never affect the result.
        /// </summary>
        public bool HasUpdatedValues()
        {
            return
                UpdatedMbusModeInput ||
                UpdatedMbusModeOutput ||
                UpdatedMbusFrameFormatOutput ||
                UpdatedRouteMessagesMode ||
                UpdatedEncryptionMode ||
                UpdatedSupressionTimer ||
                UpdatedListenTimer ||
                UpdatedPauseTimer ||
                UpdatedStartupReedTimer ||
                UpdatedMinRSSI ||
                UpdatedNextHopRepeaterId ||
                UpdatedAcceptedRepeaterId0 ||
                UpdatedAcceptedRepeaterId1 ||
                UpdatedAcceptedRepeaterId2 ||
                UpdatedAcceptedRepeaterId3 ||
                UpdatedAppendRssi ||
                UpdatedMaxHops ||
                UpdatedAutomaticMeterInstallation ||
                UpdatedAntennaGain ||
                UpdatedOnlyRouteLongPackets ||
                UpdatedAcceptedManufacturerId0 ||
                UpdatedAcceptedManufacturerId1 ||
                UpdatedAcceptedManufacturerId2 ||
                UpdatedAcceptedManufacturerId3 ||
                UpdatedAcceptedManufacturerId4 ||
                UpdatedAcceptedManufacturerId5 ||
                UpdatedAcceptedManufacturerId6 ||
                UpdatedAcceptedManufacturerId7 ||
                UpdatedAcceptedManufacturerId8 ||
                UpdatedAcceptedManufacturerId9 ||
                UpdatedAcceptedManufacturerId10 ||
                UpdatedAcceptedManufacturerId11 ||
                UpdatedStartTime ||
                UpdatedMonthlyReading;
        }
        #endregion HasUpdatedValues
    }
}
