using System;
using System.Linq;
using System.Threading.Tasks;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;

namespace Velsavo.Enapi
{
    /// <summary>
    /// Get/Set methods of the timers, schedules, suppression timers and clock. Each Set returns the
    /// value the device answers with, which may differ from the value sent.
    /// </summary>
    public abstract partial class AbstractEnapiCommunicator
    {
        #region Listen and pause timers

        /// <summary>
        /// Listen and pause timers in the device's units (minutes, or 10 seconds where the device
        /// supports it; the caller converts).
        /// </summary>
        public async Task<EnapiListenPauseTimer> GetListenTimer()
        {
            var queryObject = new GetEnapiListenTimer();
            await QueryDataObject(queryObject);
            return new EnapiListenPauseTimer { ListenTimer = queryObject.ListenTimer, PauseTimer = queryObject.PauseTimer };
        }

        /// <summary>
        /// Listen and pause are always written together.
        /// </summary>
        public async Task<EnapiListenPauseTimer> SetListenTimer(EnapiListenPauseTimer listenPauseTimer)
        {
            var queryObject = new SetEnapiListenTimer(listenPauseTimer.ListenTimer, listenPauseTimer.PauseTimer);
            await QueryDataObject(queryObject);
            return new EnapiListenPauseTimer { ListenTimer = queryObject.ListenTimer, PauseTimer = queryObject.PauseTimer };
        }

        public async Task<EnapiListenTimerSettings> GetListenTimerSettings()
        {
            var queryObject = new GetEnapiListenTimerSettings();
            await QueryDataObject(queryObject);
            return queryObject.ListenTimerSettings;
        }

        public async Task<EnapiListenTimerSettings> SetListenTimerSettings(EnapiListenTimerSettings listenTimerSettings)
        {
            var queryObject = new SetEnapiListenTimerSettings(listenTimerSettings);
            await QueryDataObject(queryObject);
            return queryObject.ListenTimerSettings;
        }

        public async Task<ushort> GetStartupReedTimer()
        {
            var queryObject = new GetEnapiStartupReedTimer();
            await QueryDataObject(queryObject);
            return queryObject.StartupReedTimer;
        }

        public async Task<ushort> SetStartupReedTimer(ushort startupReedTimer)
        {
            var queryObject = new SetEnapiStartupReedTimer(startupReedTimer);
            await QueryDataObject(queryObject);
            return queryObject.StartupReedTimer;
        }

        #endregion

        #region Schedules

        public async Task<EnapiStartTime> GetStartTime()
        {
            var queryObject = new GetEnapiStartTime();
            await QueryDataObject(queryObject);
            return queryObject.StartTime;
        }

        /// <summary>
        /// Sends as many fields as the connected device's version takes (EnapiStartTime.ToBytes).
        /// </summary>
        public async Task<EnapiStartTime> SetStartTime(EnapiStartTime startTime)
        {
            var queryObject = new SetEnapiStartTime(startTime);
            await QueryDataObject(queryObject);
            return queryObject.StartTime;
        }

        public async Task<EnapiMonthlyReading> GetMonthlyReading()
        {
            var queryObject = new GetEnapiMonthlyReading();
            await QueryDataObject(queryObject);
            return queryObject.MonthlyReading;
        }

        public async Task<EnapiMonthlyReading> SetMonthlyReading(EnapiMonthlyReading monthlyReading)
        {
            var queryObject = new SetEnapiMonthlyReading(monthlyReading);
            await QueryDataObject(queryObject);
            return queryObject.MonthlyReading;
        }

        #endregion

        #region Suppression timers

        /// <summary>
        /// The global (message) suppression timer: one byte, bit 7 selects hours instead of minutes.
        /// </summary>
        public async Task<EnapiGlobalSuppressionTimer> GetGlobalSuppressionTimer()
        {
            var queryObject = new GetEnapiSupressionTimer();
            await QueryDataObject(queryObject);
            return new EnapiGlobalSuppressionTimer(queryObject.SupressionTimer);
        }

        public async Task<EnapiGlobalSuppressionTimer> SetGlobalSuppressionTimer(EnapiGlobalSuppressionTimer globalSuppressionTimer)
        {
            var queryObject = new SetEnapiSupressionTimer(globalSuppressionTimer.RawValue);
            await QueryDataObject(queryObject);
            return new EnapiGlobalSuppressionTimer(queryObject.SupressionTimer);
        }

        public async Task<EnapiInternalSuppressionTimer> GetInternalSuppressionTimer()
        {
            var queryObject = new GetEnapiInternalSuppressionTimer();
            await QueryDataObject(queryObject);
            return queryObject.InternalSuppressionTimer;
        }

        public async Task<EnapiInternalSuppressionTimer> SetInternalSuppressionTimer(EnapiInternalSuppressionTimer internalSuppressionTimer)
        {
            var queryObject = new SetEnapiInternalSuppressionTimer(internalSuppressionTimer);
            await QueryDataObject(queryObject);
            return queryObject.InternalSuppressionTimer;
        }

        #endregion

        #region Clock and due dates

        /// <summary>
        /// The device clock, in UTC.
        /// </summary>
        public async Task<DateTime> GetCurrentClock()
        {
            var queryObject = new GetEnapiCurrentClock();
            await QueryDataObject(queryObject);
            return queryObject.CurrentClock;
        }

        /// <summary>
        /// Sets the device clock (UTC; a local time is converted) and returns the clock the device
        /// answers with.
        /// </summary>
        public async Task<DateTime> SetCurrentClock(DateTime currentClock)
        {
            var queryObject = new SetEnapiCurrentClock(currentClock);
            await QueryDataObject(queryObject);
            return queryObject.CurrentClock;
        }

        /// <summary>
        /// Reads due date slots 0 to nbrOfDueDates - 1 in one query; element i is slot i.
        /// </summary>
        public async Task<EnapiDueDate[]> GetDueDates(int nbrOfDueDates = 3)
        {
            var queryObjects = Enumerable.Range(0, nbrOfDueDates).Select(i => new GetEnapiDueDate((byte)i)).ToArray();
            await QueryDataObjects(queryObjects);
            return queryObjects.Select(q => q.DueDate).ToArray();
        }

        public async Task<EnapiDueDate> SetDueDate(byte index, EnapiDueDate dueDate)
        {
            var queryObject = new SetEnapiDueDate(index, dueDate);
            await QueryDataObject(queryObject);
            return queryObject.DueDate;
        }

        #endregion
    }
}
