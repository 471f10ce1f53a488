using System;
using System.Threading.Tasks;
using Velsavo.DeviceStandIn;
using Velsavo.Enapi;
using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Serial;
using Xunit;
using B = Velsavo.Enapi.Models.EnapiBaseCommand;

namespace Velsavo.Tests
{
    /// <summary>
    /// Timers, schedules, suppression timers and clock: the wired communicator against the
    /// device stand-in; one round trip per wire shape, and the error answers the jobs rest on.
    /// </summary>
    public class CommunicatorTimersTests
    {
        private static Task<(EnapiWiredCommunicator, Device)> Connect(DeviceKind kind = DeviceKind.Repeater) => StandInTransport.Connect(kind);

        [Fact]
        public async Task TimersAreSetAndReadBack()
        {
            var (c, device) = await Connect();
            var timers = await c.SetListenTimer(new EnapiListenPauseTimer { ListenTimer = 10, PauseTimer = 300 });
            // Listen 10 and pause 300 are stored as two big-endian 16-bit values: 0x000A, then
            // 0x012C.
            Assert.Equal(new byte[] { 0x00, 0x0A, 0x01, 0x2C }, device.Value(B.ENAPI_LISTEN_TIMER));
            timers = await c.GetListenTimer();
            Assert.Equal((10, 300), (timers.ListenTimer, timers.PauseTimer));

            await c.SetListenTimerSettings(new EnapiListenTimerSettings { MinInterval = 2, MaxValue = 30 });
            var settings = await c.GetListenTimerSettings();
            Assert.Equal((2, 30), (settings.MinInterval, settings.MaxValue));

            Assert.Equal(1200, await c.SetStartupReedTimer(1200));
            Assert.Equal(1200, await c.GetStartupReedTimer());

            await c.SetMonthlyReading(new EnapiMonthlyReading { StartDayOfMonth = 15, StartTime = 8 * 60 + 30, ListenTime = 45 });
            var monthly = await c.GetMonthlyReading();
            // Start time 8 * 60 + 30 reads back as 510.
            Assert.Equal((15, 510, 45), (monthly.StartDayOfMonth, monthly.StartTime, monthly.ListenTime));
        }

        [Theory]
        [InlineData(DeviceKind.Repeater, 3)]   // version 11: start time and weekdays
        [InlineData(DeviceKind.Bridge, 8)]     // version 31, HW model 1, SVN 1020: weekly repetition too
        public async Task StartTimeSendsTheFieldsTheVersionTakes(DeviceKind kind, int payloadLength)
        {
            var (c, device) = await Connect(kind);
            await c.SetStartTime(new EnapiStartTime { StartTime = 360, DaysOfWeek = new[] { DayOfWeek.Monday, DayOfWeek.Friday }, RepeatWeekly = 2, RepeatWeeklyDays = 0x01020304 });
            // The repeater takes 3 bytes; the bridge's 8 add 5, as many as one repeat-weekly byte
            // and a four-byte repeat-days value need.
            Assert.Equal(payloadLength, device.Value(B.ENAPI_START_TIME).Length);
            var startTime = await c.GetStartTime();
            Assert.Equal(360, startTime.StartTime);
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Friday }, startTime.DaysOfWeek);
            // RepeatWeekly comes back only from the bridge; the repeater answer leaves it null.
            Assert.Equal(kind == DeviceKind.Bridge ? (byte?)2 : null, startTime.RepeatWeekly);
        }

        [Fact]
        public async Task SuppressionTimersAreSetAndReadBack()
        {
            var (c, device) = await Connect(DeviceKind.Bridge);
            var global = new EnapiGlobalSuppressionTimer(5) { Unit = EnapiGlobalSuppressionTimerUnit.Hours };
            // Raw value 0x85 is 0x80 plus the value 5, so the hours unit adds 0x80 here.
            Assert.Equal(0x85, (await c.SetGlobalSuppressionTimer(global)).RawValue);
            global = await c.GetGlobalSuppressionTimer();
            Assert.Equal((5, EnapiGlobalSuppressionTimerUnit.Hours), (global.Value, global.Unit));

            // Extension table 3.
            Assert.Equal(EnapiInternalSuppressionTimer.Enabled, await c.SetInternalSuppressionTimer(EnapiInternalSuppressionTimer.Enabled));
            Assert.Equal(EnapiInternalSuppressionTimer.Enabled, await c.GetInternalSuppressionTimer());
        }

        [Fact]
        public async Task ClockSyncSetsTheDeviceClockInUtc()
        {
            var (c, device) = await Connect(DeviceKind.PulseMeter);
            var hourAgo = DateTime.UtcNow.AddHours(-1);
            await c.SetCurrentClock(hourAgo);
            Assert.InRange(device.ClockOffset.TotalMinutes, -61, -59);
            var clock = await c.GetCurrentClock();
            Assert.Equal(DateTimeKind.Utc, clock.Kind);
            // The readback is UTC and within a few seconds of the time sent.
            Assert.InRange((clock - hourAgo).TotalSeconds, -1, 5);

            // A local time is converted, so syncing from either gives the same device clock.
            await c.SetCurrentClock(DateTime.Now);
            // Sending DateTime.Now must leave the device clock within 5 seconds of the current UTC
            // time, so the local value is converted before it goes out.
            Assert.InRange((await c.GetCurrentClock() - DateTime.UtcNow).TotalSeconds, -5, 5);
        }

        [Fact]
        public async Task DueDatesAreWrittenBySlotAndReadInOneQuery()
        {
            var (c, _) = await Connect(DeviceKind.PulseMeter);
            var due = new DateTime(2027, 3, 31, 23, 45, 0);
            var set = await c.SetDueDate(1, new EnapiDueDate { Type = EnapiDueDateType.NeverUpdate, DateTime = due });
            Assert.Equal(due, set.DateTime);

            // Three slots from 0 come back in one answer; slot 0 was never set and reads Off.
            var dueDates = await c.GetDueDates(3);
            Assert.Equal(3, dueDates.Length);
            Assert.Equal(EnapiDueDateType.Off, dueDates[0].Type);
            Assert.Equal((EnapiDueDateType.NeverUpdate, due), (dueDates[1].Type, dueDates[1].DateTime));
        }

        [Fact]
        public async Task UnsupportedLockedAndMismatchedAnswersFail()
        {
            var (c, device) = await Connect();
            device.Handle(B.ENAPI_LISTEN_TIMER_SETTINGS, p => Device.Reply(B.ENAPI_MESSAGE_NOT_SUPPORTED));
            await Assert.ThrowsAsync<EnapiCommandNotSupportedException>(() => c.GetListenTimerSettings());

            // A locked device keeps its clock.
            device.AutoLock = true;
            await Assert.ThrowsAsync<EnapiPasswordRequiredForAccessGroupException>(() => c.SetCurrentClock(DateTime.UtcNow.AddDays(-3)));
            Assert.InRange(device.ClockOffset.TotalSeconds, -1, 1);

            // A due date answer for another slot is not taken for the asked one.
            device.Handle(B.ENAPI_DUE_DATE, p => Device.Reply(B.ENAPI_DUE_DATE, 2, 0, 0, 0, 0, 0));
            // The forced reply starts with slot 2, which GetDueDates(1) did not ask for, so the
            // call must throw; any exception type is accepted.
            await Assert.ThrowsAnyAsync<Exception>(() => c.GetDueDates(1));
        }
    }
}
