// Device stand-in (README, Stand-ins): the answers for the timers, schedules, suppression timers and
// clock (AbstractEnapiCommunicator.Timers.cs). A Set keeps its value and the Get answers with it;
// the clock keeps running from the time it was set. Defaults are plain values.
using System;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;
using B = Velsavo.Enapi.Models.EnapiBaseCommand;

namespace Velsavo.DeviceStandIn
{
    public partial class Device
    {
        /// <summary>Device clock minus the host's UTC clock; SetCurrentClock sets it.</summary>
        public TimeSpan ClockOffset { get; set; }

        /// <summary>The device clock (UTC).</summary>
        public DateTime Clock => DateTime.UtcNow + ClockOffset;

        /// <summary>
        /// Whether this device's start time carries the weekly repetition after the weekdays (as
        /// RepeaterModel.SupportStartTimeRepeatWeekly and EnapiStartTime.ToBytes): LTE bridges (HW model 1) from SVN 1012.
        /// </summary>
        private bool StartTimeRepeatWeekly => DeviceType == MbusDeviceType.VelsavoBridge && HwModel == 1 && Svn >= 1012;

        partial void RegisterTimers()
        {
            // Listen and pause timers (2 bytes each, big-endian, in minutes or 10-second units).
            Setting(B.ENAPI_LISTEN_TIMER, B.ENAPI_SET_LISTEN_TIMER, new byte[] { 0x00, 0x05, 0x00, 0x37 });
            // Minimum interval, maximum value.
            Setting(B.ENAPI_LISTEN_TIMER_SETTINGS, B.ENAPI_SET_LISTEN_TIMER_SETTINGS, new byte[] { 1, 60 });
            Setting(B.ENAPI_STARTUP_REED_TIMER, B.ENAPI_SET_STARTUP_REED_TIMER, new byte[] { 0x00, 0x3C });
            // Start time 00:00 (minutes, big-endian), every day of the week; with the weekly repetition, no
            // repeat days (FFFFFFFF) and every week (1).
            Setting(B.ENAPI_START_TIME, B.ENAPI_SET_START_TIME, StartTimeRepeatWeekly
                ? new byte[] { 0x00, 0x00, 0x7F, 0xFF, 0xFF, 0xFF, 0xFF, (byte)EnapiRepeatWeeklyType.OnEveryWeek }
                : new byte[] { 0x00, 0x00, 0x7F });
            // Day of month, start time (FFFF: no monthly reading), listen time.
            Setting(B.ENAPI_MONTHLY_READING, B.ENAPI_SET_MONTHLY_READING, new byte[] { 0x00, 0xFF, 0xFF, 0x00, 0x00 });
            Setting(EnapiExtentionTable3Command.ENAPI_GET_INTERNAL_SUPPRESSION_TIMER, EnapiExtentionTable3Command.ENAPI_SET_INTERNAL_SUPPRESSION_TIMER, new byte[] { (byte)EnapiInternalSuppressionTimer.Disabled });

            // Clock: seconds since 1970-01-01 UTC (4 bytes, big-endian).
            Func<byte[]> clock = () => Reply(B.ENAPI_CLOCK, ((uint)new DateTimeOffset(Clock).ToUnixTimeSeconds()).UnsignedIntToBytes(true));
            Handle(B.ENAPI_CLOCK, p => clock());
            Handle(B.ENAPI_SET_CLOCK, p =>
            {
                ClockOffset = DateTimeOffset.FromUnixTimeSeconds(ByteHelper.BytesToUnsignedInt(p, 0, true)).UtcDateTime - DateTime.UtcNow;
                return clock();
            }, 1);

            // Due dates: 3 slots of type and date (seconds since 1970, big-endian); Off when unset.
            Table(B.ENAPI_DUE_DATE, B.ENAPI_SET_DUE_DATE, 3, new byte[] { (byte)EnapiDueDateType.Off, 0, 0, 0, 0 });
        }
    }
}
