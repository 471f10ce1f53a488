/*
 * Wraps a SerialPort as a transport: SetupTransport opens it from a SerialConfiguration,
 * WriteTransportData sends bytes and CleanupTransport closes it and detaches the handler. Incoming
 * bytes are drained under a one-slot semaphore and passed to ReceivedTransportData as one array
 * per drain. On Mono, a background thread polls the port and calls the same handler. That thread
 * stops once the Port field no longer refers to its port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using log4net;

namespace Velsavo.Serial.NetFramwork {
    public class SerialTransport : AbstractSerialTransport {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SerialTransport));

        private SerialPort Port = null;
        /// <summary>
        /// One slot keeps the event handler, overlapping events and the Mono loop from interleaving
        /// reads, so each batch reaches ReceivedTransportData whole.
        /// </summary>
        private readonly Semaphore ReadPortData = new Semaphore(1, 1);

        public override async Task<string[]> GetAllPortNames() {
            await Task.Yield();
            List<string> filteredPortNames = new List<string>();
            string[] portNames = SerialPort.GetPortNames();
            foreach (string portName in portNames) {
                // Duplicate names are dropped, so a list holding COM3 twice yields one COM3.
                if (!filteredPortNames.Contains(portName))
                    filteredPortNames.Add(portName);
            }
            filteredPortNames.Sort();
            return filteredPortNames.ToArray();
        }

        private Parity GetParityFromConfig(SerialConfiguration configuration) {
            switch (configuration.Parity) {
                case SerialConfiguration.SerialParity.Even: return Parity.Even;
                case SerialConfiguration.SerialParity.Odd: return Parity.Odd;
                // Any value other than Even or Odd gives Parity.None.
                default: return Parity.None;
            }
        }

        private StopBits GetStopBitsFromConfig(SerialConfiguration configuration) {
            switch (configuration.StopBits) {
                case SerialConfiguration.SerialStopBits.OnePointFive: return StopBits.OnePointFive;
                case SerialConfiguration.SerialStopBits.Two: return StopBits.Two;
                // Any value other than OnePointFive or Two gives StopBits.One.
                default: return StopBits.One;
            }
        }

        public override async Task<bool> SetupTransport(SerialConfiguration configuration) {
            await Task.Yield();
            string name = configuration.PortName;
            int baudrate = configuration.Baudrate;
            Parity parity = GetParityFromConfig(configuration);
            // Data bits are always 8, whatever the configuration holds.
            int dataBits = 8;
            StopBits stopBits = GetStopBitsFromConfig(configuration);

            Port = new SerialPort(name, baudrate, parity, dataBits, stopBits);
            Port.DataReceived += SerialTransport_DataReceived;
            try {
                Port.Open();
                // Mono never raises DataReceived, so there a background loop hands on what arrives.
                if (Type.GetType("Mono.Runtime") != null)
                    new Thread(MonoReadLoop) { IsBackground = true, Name = "SerialTransport " + name }.Start(Port);
            } catch (Exception e) {
                Logger.Warn("Failed opening port", e);
                // Detaching the handler and clearing the field makes later writes return false.
                Port.DataReceived -= SerialTransport_DataReceived;
                Port = null;
            }
            return (Port != null) && Port.IsOpen;
        }

        public override async Task<bool> WriteTransportData(byte[] data) {
            await Task.Yield();
            // Returns false without writing when no port is open or the data is null or empty;
            // exceptions from Write are not caught.
            if ((Port != null) && (Port.IsOpen) && (data != null) && (data.Length > 0)) {
                Port.Write(data, 0, data.Length);
                return true;
            }
            return false;
        }

        public override async Task<bool> CleanupTransport() {
            // The base cleanup runs before the port is closed.
            await base.CleanupTransport();
            try {
                // With no port set up, this throws, the exception is logged, and the method
                // returns false.
                Port.Close();
                Port.DataReceived -= SerialTransport_DataReceived;
                Port = null;
                return true;
            } catch (Exception e) {
                Logger.Warn("Failed closing port", e);
            }
            return false;
        }

        private void SerialTransport_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            // The port that raised the event is read, not the field, which CleanupTransport may
            // clear meanwhile.
            var port = (SerialPort)sender;
            if (!port.IsOpen) { Logger.Warn("Ignored serial data -- port is NOT open"); return; }
            ReadPortData.WaitOne();
            try {
                MemoryStream tempStream = new MemoryStream();
                // Repeats while bytes keep arriving, so one call may gather several chunks into
                // one array.
                while (port.IsOpen && port.BytesToRead > 0)
                {
                    int count = port.BytesToRead;
                    byte[] data = new byte[count];
                    // Only the bytes that Read returns are handed on.
                    int read = port.Read(data, 0, count);
                    tempStream.Write(data, 0, read);
                }
                // Runs even when nothing was read, handing on an empty array.
                ReceivedTransportData(tempStream.ToArray());
            } finally {
                ReadPortData.Release();
            }
        }

        private void MonoReadLoop(object state) {
            var port = (SerialPort)state;
            try {
                // Ends when CleanupTransport clears Port, a later SetupTransport replaces it, or
                // the port closes; any exception also ends it and is logged at debug level.
                while (port == Port && port.IsOpen) {
                    // The event arguments are null here, which the handler never reads.
                    if (port.BytesToRead > 0) SerialTransport_DataReceived(port, null);
                    else Thread.Sleep(5);
                }
            } catch (Exception e) {
                Logger.Debug("Serial read loop ended", e);
            }
        }
    }
}
