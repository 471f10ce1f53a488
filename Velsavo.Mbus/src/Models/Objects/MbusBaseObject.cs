/*
 * Defines the base for device objects built from a link header and a transport header: the
 * constructor copies the identity fields and transport status and creates two empty lists. The
 * many Add*TestResult helpers each format one measurement into a TestResult with a name, a string
 * value and an optional unit, and all of them pass through the protected AddTestResult. That
 * method stores the result and also appends a "Name: ValueUnit" line to the log, so test results
 * and free-text log entries are interleaved in call order. Subclasses implement Validate, and
 * callers read the collected data afterwards through GetTestResults and GetLogs.
 */
using Velsavo.Mbus.Models.Datarecords;
using System;

namespace Velsavo.Mbus.Models.Objects
{
    public abstract class MbusBaseObject
    {
        /// <summary>
        /// These identity fields are set only by the constructor; AllDataRecords has an internal
        /// setter and Antenna a public one.
        /// </summary>
        public string ManufacturerCode { get; private set; }
        public string IdentificationNumber { get; private set; }
        public byte Version { get; private set; }
        public MbusDeviceType DeviceType { get; private set; }
        public MbusTransportStatus TransportStatus { get; private set; }
        /// <summary>
        /// Not assigned in the constructor, so this stays null until assembly code sets it.
        /// </summary>
        public MbusDatarecordCollection AllDataRecords { get; internal set; }

        public byte? Antenna { get; set; }


        /// <summary>
        /// Holds both AddLog text and the lines generated for each test result, in the order they
        /// were added.
        /// </summary>
        private System.Collections.Generic.List<string> Logs;
        private System.Collections.Generic.List<TestResult> TestResults;

        public MbusBaseObject(MbusLinkHeader linkHeader, MbusTransportHeader transportHeader)
        {
            this.ManufacturerCode = linkHeader.ManufacturerCode;
            this.IdentificationNumber = linkHeader.IdentificationNumber;
            this.Version = linkHeader.Version;
            this.DeviceType = linkHeader.DeviceType;

            this.TransportStatus = transportHeader.Status;


            // Both lists are created here so the add and get methods never meet a null list.
            this.Logs = new System.Collections.Generic.List<string>();
            this.TestResults = new System.Collections.Generic.List<TestResult>();
        }

        public abstract bool Validate();

        /// <summary>
        /// Value is always held as a string, and Unit stays null for helpers that pass no unit.
        /// </summary>
        public class TestResult
        {
            public string Name { get; set; }
            public string Value { get; set; }
            public string Unit { get; set; }
            public TestResult()
            {

            }
        }

        public TestResult AddTemperatureTestResult(double temperature)
        {
            // Math.Round uses to-even rounding at midpoints, and ToString follows the current
            // culture, so 21.456 becomes "21.46" or "21,46" depending on locale.
            return AddTestResult(new TestResult() { Name = "Temperature", Value = Math.Round(temperature, 2).ToString(), Unit = "C" });
        }

        public TestResult AddHumidityTestResult(double humidity)
        {
            return AddTestResult(new TestResult() { Name = "Humidity", Value = Math.Round(humidity, 1).ToString(), Unit = "%" });
        }

        public TestResult AddRadonTestResult(int radon)
        {
            return AddTestResult(new TestResult() { Name = "Radon", Value = radon.ToString(), Unit = "Bq/m3" });
        }

        public TestResult AddPressureTestResult(int pressure)
        {
            return AddTestResult(new TestResult() { Name = "Pressure", Value = pressure.ToString(), Unit = "mbar" });
        }

        public TestResult AddCarbonDioxideTestResult(int cardonDioxide)
        {
            return AddTestResult(new TestResult() { Name = "CO2", Value = cardonDioxide.ToString(), Unit = "ppm" });
        }

        /// <summary>
        /// The value is an integer in millivolts and is stored as is; for example, 3300 gives
        /// "3300" with unit "mV".
        /// </summary>
        public TestResult AddVoltageTestResult(int voltageMillis)
        {
            return AddVoltageTestResult("Voltage", voltageMillis);
        }

        public TestResult AddVoltageTestResult(string name, int voltageMillis)
        {
            return AddTestResult(new TestResult() { Name = name, Value = voltageMillis.ToString(), Unit = "mV" });
        }

        public TestResult AddCurrentTestResult(double currentMillis)
        {
            return AddCurrentTestResult("Current", currentMillis);
        }

        public TestResult AddCurrentTestResult(string name, double currentMillis)
        {
            return AddTestResult(new TestResult() { Name = name, Value = Math.Round(currentMillis, 1).ToString(), Unit = "mA" });
        }

        /// <summary>
        /// No unit is set, so the log line ends right after the number.
        /// </summary>
        public TestResult AddQuantityTestResult(string name, ulong quantity)
        {
            return AddTestResult(new TestResult() { Name = name, Value = quantity.ToString() });
        }

        public TestResult AddHexTestResult(string name, uint value)
        {
            // X8 gives eight zero-padded uppercase hex digits, so 255 becomes "000000FF"; the
            // ushort overload below uses X4 and gives "00FF".
            return AddTestResult(new TestResult() { Name = name, Value = value.ToString("X8"), Unit = "h" });
        }

        public TestResult AddHexTestResult(string name, ushort value)
        {
            return AddTestResult(new TestResult() { Name = name, Value = value.ToString("X4"), Unit = "h" });
        }

        public TestResult AddSvnVersionTestResult(int value)
        {
            return AddTestResult("SVN version", value);
        }

        public TestResult AddTestResult(string name, int value)
        {
            return AddTestResult(name, value.ToString());
        }

        /// <summary>
        /// The text comes from DateTime.ToString with no format, so it depends on the current
        /// culture.
        /// </summary>
        public TestResult AddTestResult(string name, DateTime value)
        {
            return AddTestResult(name, value.ToString());
        }

        public TestResult AddTestResult(string name, string value)
        {
            return AddTestResult(new TestResult() { Name = name, Value = value });
        }

        public TestResult AddTestResult(string name, string value, string unit)
        {
            return AddTestResult(new TestResult() { Name = name, Value = value, Unit = unit });
        }

        /// <summary>
        /// The unit is appended with no space, so a humidity of 45.47 is logged as "Humidity:
        /// 45.5%".
        /// </summary>
        protected TestResult AddTestResult(TestResult result)
        {
            this.TestResults.Add(result);

            string resultStr = $"{result.Name}: {result.Value}";
            if (result.Unit != null)
                resultStr += result.Unit;

            AddLog(resultStr);
            return result;
        }

        public void AddLog(string log)
        {
            this.Logs.Add(log);
        }

        /// <summary>
        /// Returns null rather than an empty array when nothing was added, so callers must check
        /// for null; the array is a snapshot, and later additions do not change it.
        /// </summary>
        public TestResult[] GetTestResults()
        {
            if (this.TestResults.Count > 0)
                return this.TestResults.ToArray();
            return null;
        }

        public string[] GetLogs()
        {
            if (this.Logs.Count > 0)
                return this.Logs.ToArray();
            return null;
        }

    }
}
