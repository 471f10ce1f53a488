namespace Velsavo.Serial
{
    /// <summary>
    /// A class holding information about the serial port.
    /// </summary>
    public class SerialConfiguration
    {
        /// <summary>
        /// Explicit values keep these enums stable for transports that map or cast them to platform
        /// settings.
        /// </summary>
        public enum SerialParity { None = 0, Odd = 1, Even = 2 };
        public enum SerialStopBits { One = 0, OnePointFive = 1, Two = 2 };

        /// <summary>
        /// Reserved port name meaning the transport should choose the port itself instead of
        /// opening a named one.
        /// </summary>
        public static readonly string AUTO_DETECT = "Auto";

        public string PortName { get; set; }
        public int Baudrate { get; set; }
        public SerialParity Parity { get; set; }
        public SerialStopBits StopBits { get; set; }

        /// <summary>
        /// Create a new serial configuration.
        /// </summary>
        /// <param name="portName">Serial port name (eg. COM1, /dev/ttyUSB0, Auto)</param>
        /// <param name="baudrate">The baudrate.</param>
        /// <param name="parity">Parity</param>
        /// <param name="stopBits">Stop bits</param>
        public SerialConfiguration(string portName = null,
                                   int baudrate = 115200,
                                   SerialParity parity = SerialParity.None,
                                   SerialStopBits stopBits = SerialStopBits.One)
        {
            PortName = portName;
            Baudrate = baudrate;
            Parity = parity;
            StopBits = stopBits;
        }

        /// <summary>
        /// Return a string representation of the configuration.
        /// </summary>
        /// <returns></returns>
        public override string ToString() => $"{PortName} @ {Baudrate} baud";
    }
}
