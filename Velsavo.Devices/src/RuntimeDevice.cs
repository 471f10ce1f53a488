/*
 * A device that gathers test results and log lines at runtime. Results added through the
 * Add*TestResult helpers go into an in-memory list, which is combined with the TestResults array
 * inherited from Device whenever a snapshot is built. Each addition raises
 * OnTestResultsChangedEvent with the full combined list. MergeTestResults folds the in-memory list
 * into TestResults and empties it, raising the event only when something changed, while logs sit
 * in a separate list that only grows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velsavo.Online.Models;

namespace Velsavo.Devices
{
    /// <summary>
    /// Carries a snapshot array of all combined test results at the moment the event was raised;
    /// OnTestResultsChanged never sets it to null.
    /// </summary>
    public class RuntimeDeviceTestResultsChangedEventArgs : EventArgs
    {
        #region Public properties

        public RuntimeDevice Device { get; set; }
        public DeviceTestResult[] TestResults { get; set; }

        #endregion
    }

    public class RuntimeDevice : Device
    {
        #region Fields

        /// <summary>
        /// Log lines in the order added, such as the failure messages written by Validate; nothing
        /// in this class removes them.
        /// </summary>
        private List<string> _logs;

        /// <summary>
        /// Results added since the last MergeTestResults; every snapshot places them after the base
        /// TestResults, and a merge clears them.
        /// </summary>
        private List<DeviceTestResult> _testResultList;

        #endregion

        #region Events

        /// <summary>
        /// Raised after every added result, and by MergeTestResults when the results changed.
        /// </summary>
        public event EventHandler<RuntimeDeviceTestResultsChangedEventArgs> OnTestResultsChangedEvent;

        #endregion

        #region Public properties

        public string[] AccessPasswords { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        #endregion

        #region Constructors

        public RuntimeDevice() : this((Device)null)
        {
        }

        /// <summary>
        /// Both lists start empty, so the add and log methods can use them straight away.
        /// </summary>
        public RuntimeDevice(Device basedOnDevice) : base(basedOnDevice)
        {
            _logs = new List<string>();

            _testResultList = new List<DeviceTestResult>();
        }

        #endregion

        #region Public methods

        #region Add TestResults

        public DeviceTestResult AddTemperatureTestResult(double temperature)
        {
            var temperatureTestResult = new DeviceTestResult { Comment = "Temperature" };

            // The value is rounded to two decimals before formatting, so 21.456 becomes "21.46";
            // ToString uses the current culture, so the decimal separator may be a comma.
            temperature = Math.Round(temperature, 2);
            {
                temperatureTestResult.Value = temperature.ToString() ?? "";
                temperatureTestResult.Unit = "C";
                return AddTestResult(temperatureTestResult);
            }
        }

        public DeviceTestResult AddHumidityTestResult(double humidity)
        {
            var temperatureTestResult = new DeviceTestResult { Comment = "Humidity" };

            // Rounded to one decimal, so 45.67 becomes "45.7" with unit %.
            humidity = Math.Round(humidity, 1);
            {
                temperatureTestResult.Value = humidity.ToString() ?? "";
                temperatureTestResult.Unit = "%";
                return AddTestResult(temperatureTestResult);
            }
        }

        public DeviceTestResult AddRadonTestResult(int radon)
        {
            return AddTestResult(new DeviceTestResult { Comment = "Radon", Value = radon.ToString() ?? "", Unit = "Bq/m3" });
        }

        public DeviceTestResult AddPressureTestResult(int pressure)
        {
            return AddTestResult(new DeviceTestResult { Comment = "Pressure", Value = pressure.ToString() ?? "", Unit = "mbar" });
        }

        public DeviceTestResult AddCarbonDioxideTestResult(int cardonDioxide)
        {
            return AddTestResult(new DeviceTestResult { Comment = "CO2", Value = cardonDioxide.ToString() ?? "", Unit = "ppm" });
        }

        /// <summary>
        /// Records the integer unchanged under the name Voltage with unit mV; no scaling is
        /// applied.
        /// </summary>
        public DeviceTestResult AddVoltageTestResult(int voltageMillis)
        {
            return AddVoltageTestResult("Voltage", voltageMillis);
        }

        public DeviceTestResult AddVoltageTestResult(string name, int voltageMillis)
        {
            return AddTestResult(new DeviceTestResult { Comment = name, Value = voltageMillis.ToString() ?? "", Unit = "mV" });
        }

        /// <summary>
        /// The unit defaults to hours, so AddDurationTestResult(5) records value "5" with unit "h".
        /// </summary>
        public DeviceTestResult AddDurationTestResult(int value, string unit = "h")
        {
            return AddDurationTestResult("Duration", value, unit);
        }

        public DeviceTestResult AddDurationTestResult(string name, int value, string unit = "h")
        {
            return AddTestResult(new DeviceTestResult { Comment = name, Value = value.ToString() ?? "", Unit = unit });
        }

        public DeviceTestResult AddCurrentTestResult(double currentMillis)
        {
            return AddCurrentTestResult("Voltage", currentMillis);
        }

        public DeviceTestResult AddCurrentTestResult(string name, double currentMillis)
        {
            var temperatureTestResult = new DeviceTestResult { Comment = name };

            // Rounded to one decimal with unit mA, so 12.34 becomes "12.3".
            currentMillis = Math.Round(currentMillis, 1);
            {
                temperatureTestResult.Value = currentMillis.ToString() ?? "";
                temperatureTestResult.Unit = "mA";
                return AddTestResult(temperatureTestResult);
            }
        }

        public DeviceTestResult AddSvnVersionTestResult(int value)
        {
            return AddTestResult("SVN version", value);
        }

        public DeviceTestResult AddReleaseVersionTestResult(string value)
        {
            return AddTestResult("Release version", value);
        }

        public DeviceTestResult AddQuantityTestResult(string name, ulong quantity)
        {
            return AddTestResult(new DeviceTestResult { Comment = name, Value = quantity.ToString() ?? "" });
        }

        public DeviceTestResult AddHexTestResult(string name, uint value)
        {
            // Zero-padded to eight uppercase hex digits, so 255 gives "000000FF" with unit h.
            return AddTestResult(new DeviceTestResult { Comment = name, Value = value.ToString("X8"), Unit = "h" });
        }

        public DeviceTestResult AddHexTestResult(string name, ushort value)
        {
            // Four digits for a ushort, so 255 gives "00FF".
            return AddTestResult(new DeviceTestResult { Comment = name, Value = value.ToString("X4"), Unit = "h" });
        }

        public DeviceTestResult AddImeiTestResult(string value)
        {
            return AddTestResult(new DeviceTestResult { Comment = "IMEI", Value = value });
        }

        public DeviceTestResult AddIccidTestResult(string value)
        {
            return AddTestResult(new DeviceTestResult { Comment = "ICCID", Value = value });
        }

        public DeviceTestResult AddTestResult(string name, int value)
        {
            return AddTestResult(name, value.ToString() ?? "");
        }

        public DeviceTestResult AddTestResult(string name, DateTime value)
        {
            // Formatted with the current culture's default date and time pattern.
            return AddTestResult(name, value.ToString() ?? "");
        }

        public DeviceTestResult AddTestResult(string name, string value)
        {
            return AddTestResult(new DeviceTestResult { Comment = name, Value = value });
        }

        public DeviceTestResult AddTestResult(string name, string value, string unit)
        {
            return AddTestResult(new DeviceTestResult { Comment = name, Value = value, Unit = unit });
        }

        /// <summary>
        /// Every addition raises the event with a freshly built combined list, so three additions
        /// in a row fire three events whose lists grow by one each time.
        /// </summary>
        protected DeviceTestResult AddTestResult(DeviceTestResult result)
        {
            _testResultList.Add(result);
            OnTestResultsChanged(BuildCurrentTestResults());

            return result;
        }

        #endregion

        public DeviceTestResult[] GetCurrentTestResults()
        {
            var testResults = BuildCurrentTestResults();

            // Returns null rather than an empty array when neither store holds any results.
            return testResults.Count > 0 ? testResults.ToArray() : null;
        }

        /// <summary>
        /// Always returns a new list, so callers may change it without affecting _testResultList or
        /// TestResults; the result objects themselves are shared.
        /// </summary>
        private List<DeviceTestResult> BuildCurrentTestResults()
        {
            // Get memory test results or empty list
            var memoryTestResults = _testResultList ?? new List<DeviceTestResult>();

            // CASE: Baseclass has test results - and - Exists memory test results
            if (TestResults != null && TestResults.Length > 0 && memoryTestResults.Count > 0)
            {
                // Copy test results from base
                var mergedTestResults = new List<DeviceTestResult>();
                // Base entries that Contains also finds in the memory list are dropped here, so
                // each appears once, at its memory-list position: base [A, B] with memory [A, C]
                // gives [B, A, C].
                foreach (var result in TestResults)
                {
                    if (!memoryTestResults.Contains(result))
                    {
                        mergedTestResults.Add(result);
                    }
                }
                
                // Append memory test results after base test results
                mergedTestResults.AddRange(memoryTestResults);

                return mergedTestResults;
            }

            // CASE: Exists memory test results
            if (memoryTestResults.Count > 0)
            {
                // Copy current memory test results
                return new List<DeviceTestResult>(memoryTestResults);
            }

            // CASE: Baseclass has test results
            if (TestResults != null && TestResults.Length > 0)
            {
                // Copy test results from base
                return TestResults.ToList();
            }

            // CASE: Fallback to empty list
            return new List<DeviceTestResult>();
        }

        public void MergeTestResults()
        {
            // The old array is captured before TestResults is overwritten, so the comparison below
            // sees the previous state.
            var currentTestResults = TestResults;
            var hadMemoryTestResults = _testResultList != null && _testResultList.Count > 0;
            var newTestResults = BuildCurrentTestResults();
            // Any pending memory result counts as a change even if the merged list equals the old
            // one. With nothing pending, the lists are compared by Comment, Value and Unit, so a
            // second merge with nothing added in between raises no event.
            var hasChanged = hadMemoryTestResults || !AreTestResultsEqual(currentTestResults, newTestResults);

            // An empty combination is stored as null, matching what GetCurrentTestResults returns.
            TestResults = newTestResults.Count > 0 ? newTestResults.ToArray() : null;

            if (_testResultList == null)
            {
                _testResultList = new List<DeviceTestResult>();
            }
            else
            {
                // Cleared after the merge so the next snapshot does not append the same results a
                // second time.
                _testResultList.Clear();
            }

            if (hasChanged)
            {
                // Raised last, so handlers already see the updated TestResults and an empty memory
                // list.
                OnTestResultsChanged(newTestResults);
            }
        }

        protected void OnTestResultsChanged(List<DeviceTestResult> testResults)
        {
            // A null list is sent as an empty array, so handlers never receive null TestResults.
            OnTestResultsChangedEvent?.Invoke(this, new RuntimeDeviceTestResultsChangedEventArgs
            {
                Device = this,
                TestResults = testResults?.ToArray() ?? Array.Empty<DeviceTestResult>()
            });
        }

        private static bool AreTestResultsEqual(IReadOnlyList<DeviceTestResult> first, IReadOnlyList<DeviceTestResult> second)
        {
            // Null counts as zero entries, so null and an empty list compare equal; otherwise the
            // lists must match pairwise, in order.
            var firstCount = first?.Count ?? 0;
            var secondCount = second?.Count ?? 0;

            if (firstCount != secondCount)
            {
                return false;
            }

            for (var i = 0; i < firstCount; i++)
            {
                if (!AreTestResultsEqual(first[i], second[i]))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool AreTestResultsEqual(DeviceTestResult first, DeviceTestResult second)
        {
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            if (first == null || second == null)
            {
                return false;
            }

            // Only these three properties are compared, using ordinal, case-sensitive string
            // equality.
            return first.Comment == second.Comment
                && first.Value == second.Value
                && first.Unit == second.Unit;
        }

        public void AddLog(string log)
        {
            _logs.Add(log);
        }

        public string[] GetLogs()
        {
            // Null when nothing has been logged, not an empty array.
            return _logs.Count > 0 ? _logs.ToArray() : null;
        }

        #endregion
    }
}
