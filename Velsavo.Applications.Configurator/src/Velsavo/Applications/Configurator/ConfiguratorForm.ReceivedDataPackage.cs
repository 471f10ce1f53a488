using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Threading;
using log4net.Appender;
using log4net.Layout;
using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Modbus;
using Velsavo.Modbus.Models;
using Velsavo.Mbus.Models;
using Velsavo.Mbus.Models.Objects;
using log4net;
using log4net.Util;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConfiguratorForm).Name);

        public class CustomDataGridView : DataGridView
        {
            public CustomDataGridView()
            {
                // Double buffering reduces flicker when a grid with many columns is redrawn as
                // packets arrive. DoubleBuffered is protected on DataGridView, which is why this
                // subclass exists.
                this.DoubleBuffered = true;
            }
        }

        #region Modbus settings
        /// <summary>
        /// Wraps one Modbus master setting as a grid row. Each fragment name doubles as the column
        /// header and as the lookup key in GetFragment.
        /// </summary>
        private class ModbusMasterSetting
        {
            /// <summary>
            /// "Enabled"
            /// </summary>
            public const string ENABLED = "Enabled";

            /// <summary>
            /// "Index"
            /// </summary>
            public const string FRAGMENT_INDEX = "Index";

            /// <summary>
            /// "Repeat minutes"
            /// </summary>
            public const string FRAGMENT_REPEAT_MINUTES = "Repeat minutes";

            /// <summary>
            /// "Baudrate"
            /// </summary>
            public const string FRAGMENT_BAUDRATE = "Baudrate";

            /// <summary>
            /// "Stopbit(s)"
            /// </summary>
            public const string FRAGMENT_STOPBITS = "Stopbit(s)";

            /// <summary>
            /// "Parity"
            /// </summary>
            public const string FRAGMENT_PARITY = "Parity";

            /// <summary>
            /// "Response type"
            /// </summary>
            public const string FRAGMENT_RESPONSE_TYPE = "Response type";

            /// <summary>
            /// "Slave address"
            /// </summary>
            public const string FRAGMENT_SLAVE_ADDRESS = "Slave address";

            /// <summary>
            /// "Function code"
            /// </summary>
            public const string FRAGMENT_FUNCTION_CODE = "Function code";

            /// <summary>
            /// "Start address"
            /// </summary>
            public const string FRAGMENT_START_ADDRESS = "Start address";

            /// <summary>
            /// "Quantity"
            /// </summary>
            public const string FRAGMENT_QUANTITY = "Quantity";

            /// <summary>
            /// "Timeout"
            /// </summary>
            public const string FRAGMENT_TIMEOUT = "Timeout";

            /// <summary>
            /// "Received at"
            /// </summary>
            public const string FRAGMENT_RECEIVED = "Received at";

            /// <summary>
            /// "Last received packet"
            /// </summary>
            public const string FRAGMENT_LAST_RECEIVED_PACKET = "Last received packet";

            private static string[] _AllFragments = null;

            /// <summary>
            /// The index (key) of the ith Modbus master settings.
            /// </summary>
            public int Index { get; private set; }

            /// <summary>
            /// The Enapi Modbus master setting.
            /// </summary>
            public EnapiModbusMasterSetting Setting { get; private set; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="index">The index (key) of the Modbus master settings.</param>
            public ModbusMasterSetting(int index) : this(index, new EnapiModbusMasterSetting(new ModbusRequest(), Convert.ToByte(index), 15)) { }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="index">The index (key) of the Modbus master setting.</param>
            /// <param name="setting">The Enapi Modbus master setting.</param>
            public ModbusMasterSetting(int index, EnapiModbusMasterSetting setting)
            {
                Index = index;
                Setting = setting;
            }

            /// <summary>
            /// Gets the value of a certain fragment (i.e. value of a property with a given name).
            /// </summary>
            /// <param name="fragment">The fragment (path) to the value.</param>
            /// <returns>The value matching <paramref name="fragment"/>.</returns>
            public object GetFragment(string fragment)
            {
                switch (fragment)
                {
                    case FRAGMENT_INDEX:
                        return Index;
                    case FRAGMENT_REPEAT_MINUTES:
                        return RepeatMinutesValue;
                    case FRAGMENT_BAUDRATE:
                        return BaudrateValue;
                    case FRAGMENT_STOPBITS:
                        return StopbitsValue;
                    case FRAGMENT_PARITY:
                        return ParityValue;
                    case FRAGMENT_RESPONSE_TYPE:
                        return ResponseTypeValue;
                    case FRAGMENT_SLAVE_ADDRESS:
                        return SlaveAddressValue;
                    case FRAGMENT_FUNCTION_CODE:
                        return FunctionCodeValue;
                    case FRAGMENT_START_ADDRESS:
                        return StartAddressValue;
                    case FRAGMENT_QUANTITY:
                        return QuantityValue;
                    case FRAGMENT_TIMEOUT:
                        // Timeout, received time and last packet have no source here and always
                        // show as an empty string. Any other unknown fragment returns null.
                        return ""; // N/A
                    case FRAGMENT_RECEIVED:
                        return ""; // N/A
                    case FRAGMENT_LAST_RECEIVED_PACKET:
                        return ""; // N/A
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Gets the type of a certain fragment (i.e. type of a property with a given name).
            /// </summary>
            /// <param name="fragment">The fragment (path) to the value.</param>
            /// <returns>The type of the value matching <paramref name="fragment"/>.</returns>
            public static Type GetFragmentType(string fragment)
            {
                switch (fragment)
                {
                    case FRAGMENT_INDEX:
                    case FRAGMENT_SLAVE_ADDRESS:
                    case FRAGMENT_START_ADDRESS:
                    case FRAGMENT_REPEAT_MINUTES:
                    case FRAGMENT_QUANTITY:
                        return typeof(int);
                    case FRAGMENT_BAUDRATE:
                        return typeof(EnapiModbusMasterSettingBaudrate);
                    case FRAGMENT_STOPBITS:
                        return typeof(EnapiModbusMasterSettingStopbits);
                    case FRAGMENT_PARITY:
                        return typeof(EnapiModbusMasterSettingParity);
                    case FRAGMENT_RESPONSE_TYPE:
                        return typeof(EnapiModbusMasterSettingResponseType);
                    case FRAGMENT_FUNCTION_CODE:
                        return typeof(ModbusFunctionCode);
                    default:
                        // Unknown fragments, including the three that are always empty, are typed
                        // as string.
                        return typeof(string);
                }
            }

            /// <summary>
            /// Whether the fragment is read-only (in the UI grid).
            /// </summary>
            /// <param name="fragment">The fragment (path) to the value.</param>
            /// <returns><c>true</c> if read-only; otherwise <c>false</c>.</returns>
            public static bool IsFragmentReadOnly(string fragment)
            {
                // Index is the row key, so it is the only column that is read-only.
                // IsFragmentEditable returns the opposite of this check for every fragment.
                if (fragment == FRAGMENT_INDEX)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Whether the fragment is editable (in the UI grid).
            /// </summary>
            /// <param name="fragment">The fragment (path) to the value.</param>
            /// <returns><c>true</c> if editable; otherwise <c>false</c>.</returns>
            public static bool IsFragmentEditable(string fragment)
            {
                if (fragment == FRAGMENT_INDEX)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Gets all fragments belonging to this class.
            /// </summary>
            public static string[] AllFragments
            {
                get
                {
                    // The array is built once and cached, with no locking. Callers that change the
                    // returned array change it for every later caller.
                    if (_AllFragments == null)
                    {
                        // Ensure that the order is exactly as below because this will determine the column order in GridView:
                        List<string> temp = new List<string>();
                        // The order of this list sets the grid column order.
                        // FRAGMENT_PAYLOAD_BYTES is not listed in the received package columns
                        // further down, so no column is built for it there.
                        temp.AddRange(new string[] {
                            FRAGMENT_INDEX
                            , FRAGMENT_REPEAT_MINUTES
                            , FRAGMENT_BAUDRATE
                            , FRAGMENT_STOPBITS
                            , FRAGMENT_PARITY
                            , FRAGMENT_RESPONSE_TYPE
                            , FRAGMENT_SLAVE_ADDRESS
                            , FRAGMENT_FUNCTION_CODE
                            , FRAGMENT_START_ADDRESS
                            , FRAGMENT_QUANTITY
                            , FRAGMENT_TIMEOUT
                            , FRAGMENT_RECEIVED
                            , FRAGMENT_LAST_RECEIVED_PACKET});
                        _AllFragments = temp.ToArray();
                    }
                    return _AllFragments;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_REPEAT_MINUTES"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_REPEAT_MINUTES"/>.</returns>
            internal int RepeatMinutesValue
            {
                get
                {
                    if (Setting != null)
                    {
                        return Setting.RepeatMinutes;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_BAUDRATE"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_BAUDRATE"/>.</returns>
            internal EnapiModbusMasterSettingBaudrate BaudrateValue
            {
                get
                {
                    if (Setting != null)
                    {
                        return Setting.Baudrate;
                    }
                    // With no Setting, 255 is cast to the enum as a placeholder. It may not match
                    // a named member, so a combo box cell may not be able to show it.
                    return (EnapiModbusMasterSettingBaudrate)255;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_STOPBITS"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_STOPBITS"/>.</returns>
            internal EnapiModbusMasterSettingStopbits StopbitsValue
            {
                get
                {
                    if (Setting != null)
                    {
                        return Setting.Stopbits;
                    }
                    return (EnapiModbusMasterSettingStopbits)255;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_PARITY"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_PARITY"/>.</returns>
            internal EnapiModbusMasterSettingParity ParityValue
            {
                get
                {
                    if (Setting != null)
                    {
                        return Setting.Parity;
                    }
                    return (EnapiModbusMasterSettingParity)255;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_RESPONSE_TYPE"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_RESPONSE_TYPE"/>.</returns>
            internal EnapiModbusMasterSettingResponseType ResponseTypeValue
            {
                get
                {
                    if (Setting != null)
                    {
                        return Setting.ResponseType;
                    }
                    return (EnapiModbusMasterSettingResponseType)255;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_SLAVE_ADDRESS"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_SLAVE_ADDRESS"/>.</returns>
            internal int SlaveAddressValue
            {
                get
                {
                    if (Setting != null && Setting.Request != null)
                    {
                        return Setting.Request.SlaveAddress;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_FUNCTION_CODE"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_FUNCTION_CODE"/>.</returns>
            internal ModbusFunctionCode FunctionCodeValue
            {
                get
                {
                    if (Setting != null && Setting.Request != null)
                    {
                        return Setting.Request.FunctionCode;
                    }
                    // With no request, function code 0 is returned as the placeholder.
                    return (ModbusFunctionCode)0;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_START_ADDRESS"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_START_ADDRESS"/>.</returns>
            internal int StartAddressValue
            {
                get
                {
                    if (Setting != null && Setting.Request != null)
                    {
                        return Setting.Request.StartAddress;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_QUANTITY"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_QUANTITY"/>.</returns>
            internal int QuantityValue
            {
                get
                {
                    if (Setting != null && Setting.Request != null)
                    {
                        return Setting.Request.Quantity;
                    }
                    return 0;
                }
            }

        }
        #endregion

        #region Received package
        private partial class ReceivedDataPackage
        {
            /// <summary>
            /// "Id"
            /// </summary>
            public const string FRAGMENT_ID = "Id";

            /// <summary>
            /// "Time"
            /// </summary>
            public const string FRAGMENT_RECEIVED = "Time";

            /// <summary>
            /// "RSSI"
            /// </summary>
            public const string FRAGMENT_RSSI = "RSSI";

            /// <summary>
            /// "MBUS mode"
            /// </summary>
            public const string FRAGMENT_MBUS_MODE = "MBUS mode";

            /// <summary>
            /// "Frame format"
            /// </summary>
            public const string FRAGMENT_FRAME_FORMAT = "Frame format";

            /// <summary>
            /// "Freq error (kHz)"
            /// </summary>
            public const string FRAGMENT_FREQUENCY_ERROR = "Freq error (kHz)";

            /// <summary>
            /// "Length"
            /// </summary>
            public const string FRAGMENT_LINKHEADER_LENGTH = "Length";

            /// <summary>
            /// "Man (LLA)"
            /// </summary>
            public const string FRAGMENT_LINKHEADER_MANUFACTURER_CODE = "Man (LLA)";

            /// <summary>
            /// "Serial (LLA)"
            /// </summary>
            public const string FRAGMENT_LINKHEADER_SERIAL = "Serial (LLA)";

            /// <summary>
            /// "Ver (LLA)"
            /// </summary>
            public const string FRAGMENT_LINKHEADER_VERSION = "Ver (LLA)";

            /// <summary>
            /// "Type (LLA)"
            /// </summary>
            public const string FRAGMENT_LINKHEADER_DEVICE_TYPE = "Type (LLA)";

            /// <summary>
            /// "NWK"
            /// </summary>
            public const string FRAGMENT_TRANSPORTHEADER_NWK = "NWK";

            /// <summary>
            /// "Status"
            /// </summary>
            public const string FRAGMENT_TRANSPORTHEADER_STATUS = "Status";

            /// <summary>
            /// "Enc.Mode"
            /// </summary>
            public const string FRAGMENT_TRANSPORTHEADER_MODE = "Enc.Mode";

            /// <summary>
            /// "Man (ALA)"
            /// </summary>
            public const string FRAGMENT_TRANSPORTHEADER_MANUFACTURER_CODE = "Man (ALA)";

            /// <summary>
            /// "Serial (ALA)"
            /// </summary>
            public const string FRAGMENT_TRANSPORTHEADER_SERIAL = "Serial (ALA)";

            /// <summary>
            /// "Ver (ALA)"
            /// </summary>
            public const string FRAGMENT_TRANSPORTHEADER_VERSION = "Ver (ALA)";

            /// <summary>
            /// "Type (ALA)"
            /// </summary>
            public const string FRAGMENT_TRANSPORTHEADER_DEVICE_TYPE = "Type (ALA)";

            /// <summary>
            /// "Acc"
            /// </summary>
            public const string FRAGMENT_TRANSPORTHEADER_ACC_NO = "Acc";

            /// <summary>
            /// "Last routed by (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_LAST_ROUTED_BY = "Last routed by (RP)";

            /// <summary>
            /// "Hop (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_HOPCOUNT = "Hop (RP)";

            /// <summary>
            /// "RX state (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_LISTENING_NOW = "RX state (RP)";

            /// <summary>
            /// "Time to change (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_TIME_TO_CHANGE = "Time to change (RP)";

            /// <summary>
            /// "Relative RSSI (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_RELATIVE_RSSI = "Relative RSSI (RP)";

            /// <summary>
            /// "Current time (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_CURRENT_TIME = "Current time (RP)";

            /// <summary>
            /// "Start time (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_START_TIME = "Start time (RP)";

            /// <summary>
            /// "Listen days (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_LISTEN_DAY_ARRAY = "Listen days (RP)";

            /// <summary>
            /// "Micro repeater (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_MICROREPEATER = "Micro repeater (RP)";

            /// <summary>
            /// "Mains connected (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_MAINS_CONNECTED = "Mains connected (RP)";

            /// <summary>
            /// "Listen active reason (RP)"
            /// </summary>
            public const string FRAGMENT_ROUTINGHEADER_LISTEN_ACTIVE_REASON = "Listen active reason (RP)";

            /// <summary>
            /// "Payload"
            /// </summary>
            public const string FRAGMENT_PAYLOAD_BYTES = "Payload";

            /// <summary>
            /// "Raw packet"
            /// </summary>
            public const string FRAGMENT_PACKET_BYTES = "Raw packet";

            /// <summary>
            /// "DR"
            /// </summary>
            public const string FRAGMENT_DR = "DR";

            /// <summary>
            /// Sets how many DR columns AllFragments exposes. Datarecord gets indexes 0 to 24.
            /// </summary>
            public const int MAX_NBR_OF_DR_FRAGMENTS = 25;
            private static string[] _AllFragments = null;
            private static string[] _AllDefaultFragments = null;

            private string _ReceivedString = null;
            private string _RssiString = null;
            private string _MbusModeString = null;
            private string _FrameFormatString = null;
            private string _FrequencyErrorString = null;
            private string _LinkHeader_ManufacturerCode = null;
            private string _LinkHeader_Serial = null;
            private string _LinkHeader_VersionString = null;
            private string _LinkHeader_DeviceTypeString = null;
            private string _TransportHeader_Mode = null;
            private string _TransportHeader_Status = null;
            private string _TransportHeader_AccNo = null;
            private string _TransportHeader_ManufacturerCode = null;
            private string _TransportHeader_Serial = null;
            private string _TransportHeader_VersionString = null;
            private string _TransportHeader_DeviceTypeString = null;
            private string _RoutingHeader_CurrentTime = null;
            private string _RoutingHeader_StartTime = null;
            private string _RoutingHeader_ListenDayArray = null;
            private string _RoutingHeader_MainsConnected = null;
            private string _RoutingHeader_MicroRepeater = null;
            private string _RoutingHeader_ListenActiveReason = null;
            private string _RoutingHeader_RelativeRssi = null;
            private string _PayloadBytesString = null;
            private string _PacketBytesString = null;
            private string[] _DrStrings = null;

            /// <summary>
            /// The Id (key) to this received package.
            /// </summary>
            public int Id { get; private set; }

            /// <summary>
            /// The local date/time this package has been received.
            /// </summary>
            public DateTime Received { get; private set; }

            /// <summary>
            /// The M-Bus link header, or <c>null</c> if not present.
            /// </summary>
            public MbusLinkHeader LinkHeader { get; private set; }

            /// <summary>
            /// The M-Bus transport header, or <c>null</c> if not present.
            /// </summary>
            public MbusTransportHeader TransportHeader { get; private set; }

            /// <summary>
            /// The payload bytes excluding any transport header.
            /// </summary>
            public byte[] PayloadBytes { get; private set; }

            /// <summary>
            /// The content of a packet excluding the link header.
            /// </summary>
            public byte[] PacketBytes { get; private set; }

            /// <summary>
            /// The encryption key bytes entered by user, or <c>null</c> if not present.
            /// </summary>
            public byte[] KeyBytes { get; internal set; }

            /// <summary>
            /// The M-Bus object matching the received <seealso cref="PacketBytes"/>.
            /// </summary>
            public MbusBaseObject MbusObject { get; internal set; }

            /// <summary>
            /// The RSSI value, or <c>null</c> if not provided.
            /// </summary>
            public int? RSSI { get; private set; }

            /// <summary>
            /// The M-Bus mode, or <c>null</c> if not provided.
            /// </summary>
            public EnapiMbusModeOutputType? MbusMode { get; private set; }

            /// <summary>
            /// The M-Bus frame format, or <c>null</c> if not provided.
            /// </summary>
            public EnapiMbusFrameOutputFormat? FrameFormat { get; private set; }

            /// <summary>
            /// The frequency error value, or <c>null</c> if not provided.
            /// </summary>
            public int? FrequencyError { get; private set; }

            /// <summary>
            /// The routing header, or <c>null</c> if not provided.
            /// </summary>
            public EnapiDataExtraRoutingHeader RoutingHeader { get; private set; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="id">The Id (key) to this received package.</param>
            /// <param name="e">The Enapi event arguments containing information about the package.</param>
            public ReceivedDataPackage(int id, EnapiCommunicatorReceivedDataEventArgs e) : this(id, e.Received, e.LinkHeader, e.TransportHeader, e.PayloadBytes, e.PacketBytes, e.RSSI, e.MbusMode, e.FrameFormat, e.FrequencyError, e.RoutingHeader) { }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="id">The Id (key) to this received package.</param>
            /// <param name="linkHeader">The M-Bus link header, or <c>null</c> if not present.</param>
            /// <param name="transportHeader">The M-Bus transport header, or <c>null</c> if not present.</param>
            /// <param name="payloadBytes">The payload bytes excluding any transport header.</param>
            /// <param name="packetBytes">The content of a packet excluding the link header.</param>
            /// <param name="rssi">The RSSI value, or <c>null</c> if not provided.</param>
            /// <param name="mbusMode">The M-Bus mode, or <c>null</c> if not provided.</param>
            /// <param name="frameFormat">The M-Bus frame format, or <c>null</c> if not provided.</param>
            /// <param name="frequencyError">The frequency error value, or <c>null</c> if not provided.</param>
            /// <param name="routingHeader">The routing header, or <c>null</c> if not provided.</param>
            public ReceivedDataPackage(int id, DateTime received, MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, byte[] payloadBytes, byte[] packetBytes, int? rssi, EnapiMbusModeOutputType? mbusMode, EnapiMbusFrameOutputFormat? frameFormat, int? frequencyError, EnapiDataExtraRoutingHeader routingHeader)
            {
                Id = id;
                Received = received;
                LinkHeader = linkHeader;
                TransportHeader = transportHeader;
                PayloadBytes = payloadBytes;
                PacketBytes = packetBytes;
                RSSI = rssi;
                MbusMode = mbusMode;
                FrameFormat = frameFormat;
                FrequencyError = frequencyError;
                RoutingHeader = routingHeader;
            }

            /// <summary>
            /// Gets the value of a certain fragment (i.e. value of a property with a given name).
            /// </summary>
            /// <param name="fragment">The fragment (path) to the value.</param>
            /// <returns>The value matching <paramref name="fragment"/>.</returns>
            public object GetFragment(string fragment)
            {
                switch (fragment)
                {
                    case FRAGMENT_ID:
                        return Id;
                    case FRAGMENT_RECEIVED:
                        return ReceivedString;
                    case FRAGMENT_RSSI:
                        return RssiString;
                    case FRAGMENT_MBUS_MODE:
                        return MbusModeString;
                    case FRAGMENT_FRAME_FORMAT:
                        return FrameFormatString;
                    case FRAGMENT_FREQUENCY_ERROR:
                        return FrequencyErrorString;

                    case FRAGMENT_LINKHEADER_LENGTH:
                        // Fragments built inline return null when their header is absent. The
                        // cached header properties return "" instead.
                        if (LinkHeader == null)
                            return null;
                        return LinkHeader.PacketLength.ToString();
                    case FRAGMENT_LINKHEADER_MANUFACTURER_CODE:
                        return LinkHeaderManufacturerCode;
                    case FRAGMENT_LINKHEADER_SERIAL:
                        return LinkHeaderSerial;
                    case FRAGMENT_LINKHEADER_VERSION:
                        return LinkHeaderVersionString;
                    case FRAGMENT_LINKHEADER_DEVICE_TYPE:
                        return LinkHeaderDeviceTypeString;

                    case FRAGMENT_TRANSPORTHEADER_NWK:
                        if (TransportHeader == null)
                            return null;
                        // Formats NWK as two hex digits plus "h", e.g. 0x7A becomes "7Ah". Version
                        // and Mode use the same format.
                        return ByteHelper.ByteToHexString(TransportHeader.NWK, "", '0', 2) + "h";
                    case FRAGMENT_TRANSPORTHEADER_MODE:
                        return TransportHeaderMode;
                    case FRAGMENT_TRANSPORTHEADER_STATUS:
                        return TransportHeaderStatus;
                    case FRAGMENT_TRANSPORTHEADER_ACC_NO:
                        return TransportHeaderAccNo;

                    case FRAGMENT_TRANSPORTHEADER_MANUFACTURER_CODE:
                        return TransportHeaderManufacturerCode;
                    case FRAGMENT_TRANSPORTHEADER_SERIAL:
                        return TransportHeaderSerial;
                    case FRAGMENT_TRANSPORTHEADER_VERSION:
                        return TransportHeaderVersionString;
                    case FRAGMENT_TRANSPORTHEADER_DEVICE_TYPE:
                        return TransportHeaderDeviceTypeString;

                    case FRAGMENT_ROUTINGHEADER_LAST_ROUTED_BY:
                        if (RoutingHeader == null)
                            return null;
                        // FromAddress is returned as it stands, while the other routing fields
                        // here are converted with ToString.
                        return RoutingHeader.FromAddress;
                    case FRAGMENT_ROUTINGHEADER_HOPCOUNT:
                        if (RoutingHeader == null)
                            return null;
                        return RoutingHeader.HopCount.ToString();
                    case FRAGMENT_ROUTINGHEADER_LISTENING_NOW:
                        if (RoutingHeader == null)
                            return null;
                        return RoutingHeader.ListeningNow.ToString();
                    case FRAGMENT_ROUTINGHEADER_TIME_TO_CHANGE:
                        if (RoutingHeader == null)
                            return null;
                        return RoutingHeader.TimeToChange.ToString();
                    case FRAGMENT_ROUTINGHEADER_RELATIVE_RSSI:
                        return RoutingHeaderRelativeRssi;

                    case FRAGMENT_ROUTINGHEADER_CURRENT_TIME:
                        return RoutingHeaderCurrentTime;
                    case FRAGMENT_ROUTINGHEADER_START_TIME:
                        return RoutingHeaderStartTime;
                    case FRAGMENT_ROUTINGHEADER_LISTEN_DAY_ARRAY:
                        return RoutingHeaderListenDayArray;
                    case FRAGMENT_ROUTINGHEADER_MICROREPEATER:
                        return RoutingHeaderMicroRepeater;
                    case FRAGMENT_ROUTINGHEADER_MAINS_CONNECTED:
                        return RoutingHeaderMainsConnected;
                    case FRAGMENT_ROUTINGHEADER_LISTEN_ACTIVE_REASON:
                        return RoutingHeaderListenActiveReason;

                    case FRAGMENT_PAYLOAD_BYTES:
                        return PayloadBytesString;
                    case FRAGMENT_PACKET_BYTES:
                        return PacketBytesString;

                    default:
                        // Data record columns are not named constants, so they are matched by
                        // prefix here. This default branch also throws on a null fragment, because
                        // StartsWith is called on it.
                        if (fragment.StartsWith(FRAGMENT_DR))
                        {
                            // The text after "DR" is parsed as a 1-based number and shifted to a
                            // 0-based index, so "DR1" asks for record 0. A non-numeric suffix
                            // makes Convert.ToInt32 throw, and any other fragment that merely
                            // starts with "DR" also lands here.
                            int drIndex = Convert.ToInt32(fragment.Substring(FRAGMENT_DR.Length)) - 1;
                            return Datarecord(drIndex);
                        }
                        return null;
                }
            }

            /// <summary>
            /// Gets the type of a certain fragment (i.e. type of a property with a given name).
            /// </summary>
            /// <param name="fragment">The fragment (path) to the value.</param>
            /// <returns>The type of the value matching <paramref name="fragment"/>.</returns>
            public static Type GetFragmentType(string fragment)
            {
                // Only Id, RSSI and frequency error are typed int, even though GetFragment returns
                // RSSI and frequency error as strings. A grid that converts by this type may need
                // to parse them.
                switch (fragment)
                {
                    case FRAGMENT_ID:
                    case FRAGMENT_RSSI:
                    case FRAGMENT_FREQUENCY_ERROR:
                        return typeof(int);
                    default:
                        return typeof(string);
                }
            }

            /// <summary>
            /// Gets all fragments belonging to this class.
            /// </summary>
            public static string[] AllFragments
            {
                get
                {
                    if (_AllFragments == null)
                    {
                        // Ensure that the order is exactly as below because this will determine the column order in GridView:
                        List<string> temp = new List<string>();
                        // This list holds only the fixed columns. The numbered DR columns are
                        // appended after it.
                        temp.AddRange(new string[] {
                            FRAGMENT_ID
                            , FRAGMENT_RECEIVED
                            , FRAGMENT_RSSI
                            , FRAGMENT_MBUS_MODE
                            , FRAGMENT_FRAME_FORMAT
                            , FRAGMENT_FREQUENCY_ERROR
                            , FRAGMENT_LINKHEADER_LENGTH
                            , FRAGMENT_LINKHEADER_MANUFACTURER_CODE
                            , FRAGMENT_LINKHEADER_SERIAL
                            , FRAGMENT_LINKHEADER_VERSION
                            , FRAGMENT_LINKHEADER_DEVICE_TYPE
                            , FRAGMENT_TRANSPORTHEADER_NWK
                            , FRAGMENT_TRANSPORTHEADER_MODE
                            , FRAGMENT_TRANSPORTHEADER_STATUS
                            , FRAGMENT_TRANSPORTHEADER_ACC_NO
                            , FRAGMENT_TRANSPORTHEADER_MANUFACTURER_CODE
                            , FRAGMENT_TRANSPORTHEADER_SERIAL
                            , FRAGMENT_TRANSPORTHEADER_VERSION
                            , FRAGMENT_TRANSPORTHEADER_DEVICE_TYPE
                            , FRAGMENT_ROUTINGHEADER_LAST_ROUTED_BY
                            , FRAGMENT_ROUTINGHEADER_HOPCOUNT
                            , FRAGMENT_ROUTINGHEADER_LISTENING_NOW
                            , FRAGMENT_ROUTINGHEADER_TIME_TO_CHANGE
                            , FRAGMENT_ROUTINGHEADER_CURRENT_TIME
                            , FRAGMENT_ROUTINGHEADER_START_TIME
                            , FRAGMENT_ROUTINGHEADER_LISTEN_DAY_ARRAY
                            , FRAGMENT_ROUTINGHEADER_MICROREPEATER
                            , FRAGMENT_ROUTINGHEADER_MAINS_CONNECTED
                            , FRAGMENT_ROUTINGHEADER_LISTEN_ACTIVE_REASON
                            , FRAGMENT_ROUTINGHEADER_RELATIVE_RSSI
                            , FRAGMENT_PACKET_BYTES
                        });
                        // Appends DR1 through DR25 after the fixed columns. The names are 1-based
                        // to match the parsing in GetFragment, so changing MAX_NBR_OF_DR_FRAGMENTS
                        // changes the column count without further edits.
                        for (int i = 0; i < MAX_NBR_OF_DR_FRAGMENTS; i++)
                            temp.Add(FRAGMENT_DR + (i + 1).ToString());
                        _AllFragments = temp.ToArray();
                    }
                    return _AllFragments;
                }
            }

            public static string[] AllDefaultFragments
            {
                get
                {
                    if (_AllDefaultFragments == null)
                    {
                        // These default columns are a subset of AllFragments in a different order:
                        // relative RSSI comes before time to change here.
                        _AllDefaultFragments = new string[]
                        {
                            FRAGMENT_ID
                            , FRAGMENT_RECEIVED
                            , FRAGMENT_RSSI
                            , FRAGMENT_LINKHEADER_LENGTH
                            , FRAGMENT_LINKHEADER_MANUFACTURER_CODE
                            , FRAGMENT_LINKHEADER_SERIAL
                            , FRAGMENT_LINKHEADER_VERSION
                            , FRAGMENT_LINKHEADER_DEVICE_TYPE
                            , FRAGMENT_ROUTINGHEADER_LAST_ROUTED_BY
                            , FRAGMENT_ROUTINGHEADER_HOPCOUNT
                            , FRAGMENT_ROUTINGHEADER_LISTENING_NOW
                            , FRAGMENT_ROUTINGHEADER_RELATIVE_RSSI
                            , FRAGMENT_ROUTINGHEADER_TIME_TO_CHANGE
                            , FRAGMENT_PACKET_BYTES
                        };
                    }
                    return _AllDefaultFragments;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_RECEIVED"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_RECEIVED"/>.</returns>
            internal string ReceivedString
            {
                get
                {
                    // Each display string is built once and cached in its field. This relies on
                    // the source properties staying fixed after construction, as their private
                    // setters ensure. A change to KeyBytes or MbusObject does not refresh these
                    // strings.
                    if (_ReceivedString == null)
                    {
                        // Uses the invariant culture with a colon before the milliseconds, e.g.
                        // "2020-01-02 13:04:05:123". Sorting the text keeps the time order.
                        _ReceivedString = Received.ToString("yyyy-MM-dd HH:mm:ss:fff", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    return _ReceivedString;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_RSSI"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_RSSI"/>.</returns>
            internal string RssiString
            {
                get
                {
                    if (_RssiString == null)
                    {
                        // A null result is stored back into the cache field, so a missing RSSI is
                        // looked up again on every read. The value is still null each time.
                        _RssiString = RSSI == null ? null : RSSI.ToString();
                    }
                    return _RssiString;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_MBUS_MODE"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_MBUS_MODE"/>.</returns>
            internal string MbusModeString
            {
                get
                {
                    if (_MbusModeString == null)
                    {
                        _MbusModeString = MbusMode == null ? null : MbusMode.ToString();
                    }
                    return _MbusModeString;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_FRAME_FORMAT"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_FRAME_FORMAT"/>.</returns>
            internal string FrameFormatString
            {
                get
                {
                    if (_FrameFormatString == null)
                    {
                        _FrameFormatString = FrameFormat == null ? null : FrameFormat.ToString();
                    }
                    return _FrameFormatString;
                }
            }

            /// <summary>
            /// Gets the value of this instance in the way defined by the fragment <see cref="FRAGMENT_FREQUENCY_ERROR"/>.
            /// </summary>
            /// <returns>The value of this instance in the way defined by the fragment <see cref="FRAGMENT_FREQUENCY_ERROR"/>.</returns>
            internal string FrequencyErrorString
            {
                get
                {
                    if (_FrequencyErrorString == null)
                    {
                        // FrequencyError is divided by 1000 with integer division, matching the
                        // "kHz" in the column title. The fraction is truncated toward zero, so
                        // 1999 shows as "1" and -1500 as "-1".
                        _FrequencyErrorString = FrequencyError == null ? null : (FrequencyError.Value / 1000).ToString();
                    }
                    return _FrequencyErrorString;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_LINKHEADER_MANUFACTURER_CODE"/> of the link header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_LINKHEADER_MANUFACTURER_CODE"/> of the link header.</returns>
            internal string LinkHeaderManufacturerCode
            {
                get
                {
                    // A missing link header gives "", while the Length column in GetFragment gives
                    // null for the same case, so the grid can see two different kinds of empty
                    // cell.
                    if (_LinkHeader_ManufacturerCode == null)
                    {
                        if (LinkHeader != null)
                        {
                            _LinkHeader_ManufacturerCode = LinkHeader.ManufacturerCode;
                        }
                        else
                        {
                            _LinkHeader_ManufacturerCode = "";
                        }
                    }
                    return _LinkHeader_ManufacturerCode;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_LINKHEADER_SERIAL"/> of the link header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_LINKHEADER_SERIAL"/> of the link header.</returns>
            internal string LinkHeaderSerial
            {
                get
                {
                    if (_LinkHeader_Serial == null)
                    {
                        if (LinkHeader != null)
                        {
                            _LinkHeader_Serial = LinkHeader.IdentificationNumber;
                        }
                        else
                        {
                            _LinkHeader_Serial = "";
                        }
                    }
                    return _LinkHeader_Serial;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_LINKHEADER_VERSION"/> of the link header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_LINKHEADER_VERSION"/> of the link header.</returns>
            internal string LinkHeaderVersionString
            {
                get
                {
                    if (_LinkHeader_VersionString == null)
                    {
                        if (LinkHeader != null)
                        {
                            _LinkHeader_VersionString = ByteHelper.ByteToHexString(LinkHeader.Version, "", '0', 2) + "h";
                        }
                        else
                        {
                            _LinkHeader_VersionString = "";
                        }
                    }
                    return _LinkHeader_VersionString;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_LINKHEADER_DEVICE_TYPE"/> of the link header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_LINKHEADER_DEVICE_TYPE"/> of the link header.</returns>
            internal string LinkHeaderDeviceTypeString
            {
                get
                {
                    if (_LinkHeader_DeviceTypeString == null)
                    {
                        if (LinkHeader != null)
                        {
                            _LinkHeader_DeviceTypeString = EnumHelper.GetDescriptionFromEnumValue(LinkHeader.DeviceType);
                        }
                        else
                        {
                            _LinkHeader_DeviceTypeString = "";
                        }
                    }
                    return _LinkHeader_DeviceTypeString;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_ACC_NO"/> of the transport header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_ACC_NO"/> of the transport header.</returns>
            internal string TransportHeaderAccNo
            {
                get
                {
                    if (_TransportHeader_AccNo == null)
                    {
                        if (TransportHeader != null)
                        {
                            _TransportHeader_AccNo = TransportHeader.AccessNumber.ToString();
                        }
                        else
                        {
                            _TransportHeader_AccNo = "";
                        }
                    }
                    return _TransportHeader_AccNo;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_MODE"/> of the transport header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_MODE"/> of the transport header.</returns>
            internal string TransportHeaderMode
            {
                get
                {
                    if (_TransportHeader_Mode == null)
                    {
                        if (TransportHeader != null)
                        {
                            _TransportHeader_Mode = ByteHelper.ByteToHexString(TransportHeader.Mode, "", '0', 2) + "h";
                        }
                        else
                        {
                            _TransportHeader_Mode = "";
                        }
                    }
                    return _TransportHeader_Mode;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_STATUS"/> of the transport header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_STATUS"/> of the transport header.</returns>
            internal string TransportHeaderStatus
            {
                get
                {
                    if (_TransportHeader_Status == null)
                    {
                        if (TransportHeader != null)
                        {
                            _TransportHeader_Status = TransportHeader.Status.ToString();
                        }
                        else
                        {
                            _TransportHeader_Status = "";
                        }
                    }
                    return _TransportHeader_Status;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_MANUFACTURER_CODE"/> of the transport header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_MANUFACTURER_CODE"/> of the transport header.</returns>
            internal string TransportHeaderManufacturerCode
            {
                get
                {
                    if (_TransportHeader_ManufacturerCode == null)
                    {
                        // Manufacturer, serial, version and device type exist only on the long
                        // transport header. A short header gives empty strings, not null.
                        if (TransportHeader != null && TransportHeader is MbusLongTransportHeader)
                        {
                            _TransportHeader_ManufacturerCode = (TransportHeader as MbusLongTransportHeader).ManufacturerCode;
                        }
                        else
                        {
                            _TransportHeader_ManufacturerCode = "";
                        }
                    }
                    return _TransportHeader_ManufacturerCode;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_SERIAL"/> of the transport header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_SERIAL"/> of the transport header.</returns>
            internal string TransportHeaderSerial
            {
                get
                {
                    if (_TransportHeader_Serial == null)
                    {
                        if (TransportHeader != null && TransportHeader is MbusLongTransportHeader)
                        {
                            _TransportHeader_Serial = (TransportHeader as MbusLongTransportHeader).IdentificationNumber;
                        }
                        else
                        {
                            _TransportHeader_Serial = "";
                        }
                    }
                    return _TransportHeader_Serial;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_VERSION"/> of the transport header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_VERSION"/> of the transport header.</returns>
            internal string TransportHeaderVersionString
            {
                get
                {
                    if (_TransportHeader_VersionString == null)
                    {
                        if (TransportHeader != null && TransportHeader is MbusLongTransportHeader)
                        {
                            _TransportHeader_VersionString = ByteHelper.ByteToHexString((TransportHeader as MbusLongTransportHeader).Version, "", '0', 2) + "h";
                        }
                        else
                        {
                            _TransportHeader_VersionString = "";
                        }
                    }
                    return _TransportHeader_VersionString;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_DEVICE_TYPE"/> of the transport header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_TRANSPORTHEADER_DEVICE_TYPE"/> of the transport header.</returns>
            internal string TransportHeaderDeviceTypeString
            {
                get
                {
                    if (_TransportHeader_DeviceTypeString == null)
                    {
                        if (TransportHeader != null && TransportHeader is MbusLongTransportHeader)
                        {
                            _TransportHeader_DeviceTypeString = EnumHelper.GetDescriptionFromEnumValue((TransportHeader as MbusLongTransportHeader).DeviceType);
                        }
                        else
                        {
                            _TransportHeader_DeviceTypeString = "";
                        }
                    }
                    return _TransportHeader_DeviceTypeString;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_ROUTINGHEADER_LISTEN_DAY_ARRAY"/> of the routing header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_ROUTINGHEADER_LISTEN_DAY_ARRAY"/> of the routing header.</returns>
            internal string RoutingHeaderListenDayArray
            {
                get
                {
                    if (_RoutingHeader_ListenDayArray == null)
                    {
                        // The listen days, current time, start time, mains and micro repeater
                        // columns are only filled for routing header version 9 or higher. Older
                        // headers show empty cells even when the fields hold values.
                        if (RoutingHeader != null && RoutingHeader.Version >= 9 && RoutingHeader.ListenDaysOfWeek != null)
                        {
                            _RoutingHeader_ListenDayArray = "";
                            for (int i = 0; i < RoutingHeader.ListenDaysOfWeek.Length; i++)
                            {
                                DayOfWeek day = RoutingHeader.ListenDaysOfWeek[i];
                                // Each day is shortened to two letters, so Monday becomes "Mo" and
                                // the days are joined by single spaces, e.g. "Mo We Fr".
                                _RoutingHeader_ListenDayArray += day.ToString().Substring(0, 1).ToUpper() + day.ToString().Substring(1, 1).ToLower();
                                // A space is added only between days, so there is no trailing
                                // space. An empty array gives "".
                                if ((i + 1) < RoutingHeader.ListenDaysOfWeek.Length)
                                    _RoutingHeader_ListenDayArray += " ";
                            }
                        }
                        else
                        {
                            _RoutingHeader_ListenDayArray = "";
                        }
                    }
                    return _RoutingHeader_ListenDayArray;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_ROUTINGHEADER_CURRENT_TIME"/> of the routing header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_ROUTINGHEADER_CURRENT_TIME"/> of the routing header.</returns>
            internal string RoutingHeaderCurrentTime
            {
                get
                {
                    if (_RoutingHeader_CurrentTime == null)
                    {
                        if (RoutingHeader != null && RoutingHeader.Version >= 9)
                        {
                            // DateTime.MinValue is treated as "no current time" and gives an empty
                            // cell.
                            if (!RoutingHeader.CurrentTime.Equals(DateTime.MinValue))
                            {
                                // The ?? never applies, because DateTime.ToString does not return
                                // null. The output follows the current culture, unlike the
                                // invariant format used for ReceivedString.
                                _RoutingHeader_CurrentTime = RoutingHeader.CurrentTime.ToString() ?? "";
                            }
                            else
                            { _RoutingHeader_CurrentTime = ""; }
                        }
                        else
                        {
                            _RoutingHeader_CurrentTime = "";
                        }
                    }
                    return _RoutingHeader_CurrentTime;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_ROUTINGHEADER_START_TIME"/> of the routing header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_ROUTINGHEADER_START_TIME"/> of the routing header.</returns>
            internal string RoutingHeaderStartTime
            {
                get
                {
                    if (_RoutingHeader_StartTime == null)
                    {
                        // ushort.MaxValue is treated as "no start time" and shows as an empty cell
                        // instead of "1092:15".
                        if (RoutingHeader != null && RoutingHeader.Version >= 9 && RoutingHeader.StartTime != ushort.MaxValue)
                        {
                            // StartTime is split into hours and minutes with no zero padding, so
                            // 545 shows as "9:5" rather than "09:05".
                            _RoutingHeader_StartTime = (RoutingHeader.StartTime / 60).ToString() + ":" + (RoutingHeader.StartTime % 60).ToString();
                        }
                        else
                        {
                            _RoutingHeader_StartTime = "";
                        }
                    }
                    return _RoutingHeader_StartTime;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_ROUTINGHEADER_MAINS_CONNECTED"/> of the routing header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_ROUTINGHEADER_MAINS_CONNECTED"/> of the routing header.</returns>
            internal string RoutingHeaderMainsConnected
            {
                get
                {
                    if (_RoutingHeader_MainsConnected == null)
                    {
                        if (RoutingHeader != null && RoutingHeader.Version >= 9)
                        {
                            _RoutingHeader_MainsConnected = RoutingHeader.MainsConnected.ToString();
                        }
                        else
                        {
                            _RoutingHeader_MainsConnected = "";
                        }
                    }
                    return _RoutingHeader_MainsConnected;
                }
            }

            /// <summary>
            /// Gets the string defined by the fragment <see cref="FRAGMENT_ROUTINGHEADER_MICROREPEATER"/> of the routing header.
            /// </summary>
            /// <returns>The string defined by the fragment <see cref="FRAGMENT_ROUTINGHEADER_MICROREPEATER"/> of the routing header.</returns>
            internal string RoutingHeaderMicroRepeater
            {
                get
                {
                    if (_RoutingHeader_MicroRepeater == null)
                    {
                        if (RoutingHeader != null && RoutingHeader.Version >= 9)
                        {
                            _RoutingHeader_MicroRepeater = RoutingHeader.DataFromMicroRepeater.ToString();
                        }
                        else
                        {
                            _RoutingHeader_MicroRepeater = "";
                        }
                    }
                    return _RoutingHeader_MicroRepeater;
                }
            }
        }
        #endregion

    }
}
