/*
 * Holds the row objects for the form's packet and meter tables, plus a grid subclass that repaints
 * without flicker. Each row answers by fragment name, and these names act as column keys. The
 * static lists say which columns exist and in what order, GetFragmentType gives a column's value
 * type, and GetFragment gives one row's value for it. Most display strings are built on first read
 * and cached in private fields, so repeated reads do no new work. Meter rows sort and compare by
 * their combined manufacturer code and identification number.
 */
using System;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using log4net;
using Velsavo.Enapi;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using GalveZa.Models;
using SerialPortLib;
using Timer = System.Threading.Timer;
using Velsavo.SerialCommon;

namespace GalveZa
{
    public partial class GalveZa : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GalveZa).Name);

        #region enum and classes

        /// <summary>
        /// Its only change is turning on the protected DoubleBuffered flag. The control then draws
        /// off-screen first, which cuts flicker when many rows repaint.
        /// </summary>
        public class CustomDataGridView : DataGridView
        {
            public CustomDataGridView()
            {
                this.DoubleBuffered = true;
            }
        }

        /// <summary>
        /// Snapshot of one received packet. Its properties have private setters and are assigned
        /// only in the constructor, which is what keeps the cached strings below valid. LinkHeader
        /// and RoutingHeader may be null, and every property that reads a header checks it first.
        /// </summary>
        private class ReceivedDataPackage
        {
            /// <summary>
            /// To add a fragment, add a case to GetFragment and an entry to AllFragments, plus
            /// AllDefaultFragments if it belongs to the default set. Add a GetFragmentType case if
            /// its value is not a string.
            /// </summary>
            public const string FRAGMENT_ID = "Id";
            public const string FRAGMENT_TIME = "Time";
            public const string FRAGMENT_RSSI = "RSSI";
            public const string FRAGMENT_LENGTH = "Length";
            public const string FRAGMENT_MANUFACTURER_CODE = "Man";
            public const string FRAGMENT_SERIAL = "Serial";
            public const string FRAGMENT_VERSION = "Ver";
            public const string FRAGMENT_DEVICE_TYPE = "Type";
            public const string FRAGMENT_RP_LAST_ROUTED_BY = "RP: Last routed by";
            public const string FRAGMENT_RP_HOPCOUNT = "RP: Hop";
            public const string FRAGMENT_RP_LISTENING_NOW = "RP: RX state";
            public const string FRAGMENT_RP_TIME_TO_CHANGE = "RP: Time to change";
            public const string FRAGMENT_RP_RSSI = "RP: RSSI";
            public const string FRAGMENT_RP_CURRENT_TIME = "RP: Current time";
            public const string FRAGMENT_RP_START_TIME = "RP: Start time";
            public const string FRAGMENT_RP_LISTEN_DAY_ARRAY = "RP: Listen days";
            public const string FRAGMENT_RP_MICROREPEATER = "RP: Micro repeater";
            public const string FRAGMENT_RP_MAINS_CONNECTED = "RP: Mains connected";
            public const string FRAGMENT_RP_LISTEN_ACTIVE_REASON = "RP: Listen active reason";
            public const string FRAGMENT_RAW_PACKET = "Raw packet";

            public int Id { get; private set; }
            public DateTime Time { get; private set; }
            public int RSSI { get; private set; }
            public MbusLinkHeader LinkHeader { get; private set; }
            public MbusTransportHeader TransportHeader { get; private set; }
            public EnapiDataExtraRoutingHeader RoutingHeader { get; private set; }
            public byte[] RawBytes { get; private set; }
            /// <summary>
            /// Stamps the packet with the local time of this call, so Time records when the event
            /// was handled, not a time carried inside the packet.
            /// </summary>
            public ReceivedDataPackage(int id, EnapiProtocolDataReceivedEventArgs e)
                : this(id, DateTime.Now, e)
            {

            }
            public ReceivedDataPackage(int id, DateTime time, EnapiProtocolDataReceivedEventArgs e)
                : this(id, time, e.RSSI, e.LinkHeader, e.TransportHeader, e.RoutingHeader, e.RawBytes)
            {

            }
            /// <summary>
            /// Stores the parts as given and checks none of them, so null headers are accepted and
            /// left to the readers below.
            /// </summary>
            public ReceivedDataPackage(int id, DateTime time, int rssi, MbusLinkHeader linkHeader, MbusTransportHeader transportHeader, EnapiDataExtraRoutingHeader routingHeader, byte[] rawBytes)
            {
                Id = id;
                Time = time;
                RSSI = rssi;
                LinkHeader = linkHeader;
                TransportHeader = transportHeader;
                RoutingHeader = routingHeader;
                RawBytes = rawBytes;
            }

            /// <summary>
            /// Id and RSSI come back as boxed ints, matching GetFragmentType, and numeric header
            /// fields such as PacketLength and HopCount go through ToString. A null result means
            /// the header the value comes from is missing, the name matches no case, or, for RP:
            /// RSSI, no limit is set.
            /// </summary>
            public object GetFragment(string fragment)
            {
                switch (fragment)
                {
                    case FRAGMENT_ID:
                        return Id;
                    case FRAGMENT_TIME:
                        return TimeString;
                    case FRAGMENT_RSSI:
                        return RSSI;
                    case FRAGMENT_LENGTH:
                        return LinkHeader?.PacketLength.ToString();
                    case FRAGMENT_MANUFACTURER_CODE:
                        return LinkHeader?.ManufacturerCode;
                    case FRAGMENT_SERIAL:
                        return LinkHeader?.IdentificationNumber;
                    case FRAGMENT_VERSION:
                        return VersionString;
                    case FRAGMENT_DEVICE_TYPE:
                        return DeviceTypeString;
                    case FRAGMENT_RP_LAST_ROUTED_BY:
                        return RoutingHeader?.FromAddress;
                    case FRAGMENT_RP_HOPCOUNT:
                        return RoutingHeader?.HopCount.ToString();
                    case FRAGMENT_RP_LISTENING_NOW:
                        return RoutingHeader?.ListeningNow.ToString();
                    case FRAGMENT_RP_TIME_TO_CHANGE:
                        return RoutingHeader?.TimeToChange.ToString();
                    case FRAGMENT_RP_RSSI:
                        return RP_RSSI;
                    case FRAGMENT_RP_CURRENT_TIME:
                        return CurrentTime;
                    case FRAGMENT_RP_START_TIME:
                        return StartTime;
                    case FRAGMENT_RP_LISTEN_DAY_ARRAY:
                        return ListenDayArray;
                    case FRAGMENT_RP_MICROREPEATER:
                        return MicroRepeater;
                    case FRAGMENT_RP_MAINS_CONNECTED:
                        return MainsConnected;
                    case FRAGMENT_RP_LISTEN_ACTIVE_REASON:
                        return ListenActiveReason;
                    case FRAGMENT_RAW_PACKET:
                        return RawBytesString;
                    default:
                        return null;
                }
            }
            /// <summary>
            /// Returns int only for Id and RSSI, the two fragments GetFragment returns as numbers.
            /// Every other name, including unknown ones, gets string.
            /// </summary>
            public static Type GetFragmentType(string fragment)
            {
                switch (fragment)
                {
                    case FRAGMENT_ID:
                    case FRAGMENT_RSSI:
                        return typeof(int);
                    default:
                        return typeof(string);
                }
            }

            /// <summary>
            /// Built on first read, after which every call returns the same array instance, so
            /// changing an element changes it for all later callers. It holds all 20 fragment
            /// names.
            /// </summary>
            private static string[] _AllFragments = null;
            public static string[] AllFragments {
                get
                {
                    if (_AllFragments == null)
                    {
                        _AllFragments = new string[] {
                            FRAGMENT_ID,
                            FRAGMENT_TIME,
                            FRAGMENT_RSSI,
                            FRAGMENT_LENGTH,
                            FRAGMENT_MANUFACTURER_CODE,
                            FRAGMENT_SERIAL,
                            FRAGMENT_VERSION,
                            FRAGMENT_DEVICE_TYPE,
                            FRAGMENT_RP_LAST_ROUTED_BY,
                            FRAGMENT_RP_HOPCOUNT,
                            FRAGMENT_RP_LISTENING_NOW,
                            FRAGMENT_RP_TIME_TO_CHANGE,
                            FRAGMENT_RP_CURRENT_TIME,
                            FRAGMENT_RP_START_TIME,
                            FRAGMENT_RP_LISTEN_DAY_ARRAY,
                            FRAGMENT_RP_MICROREPEATER,
                            FRAGMENT_RP_MAINS_CONNECTED,
                            FRAGMENT_RP_LISTEN_ACTIVE_REASON,
                            FRAGMENT_RP_RSSI,
                            FRAGMENT_RAW_PACKET
                        };
                    }
                    return _AllFragments;
                }
            }

            /// <summary>
            /// A 14-name subset of AllFragments. It places RP: RSSI before RP: Time to change and
            /// leaves out the current time, start time, listen days, micro repeater, mains and
            /// listen reason fields.
            /// </summary>
            private static string[] _AllDefaultFragments = null;
            public static string[] AllDefaultFragments
            {
                get
                {
                    if (_AllDefaultFragments == null)
                    {
                        _AllDefaultFragments = new string[]
                        {
                            FRAGMENT_ID,
                            FRAGMENT_TIME,
                            FRAGMENT_RSSI,
                            FRAGMENT_LENGTH,
                            FRAGMENT_MANUFACTURER_CODE,
                            FRAGMENT_SERIAL,
                            FRAGMENT_VERSION,
                            FRAGMENT_DEVICE_TYPE,
                            FRAGMENT_RP_LAST_ROUTED_BY,
                            FRAGMENT_RP_HOPCOUNT,
                            FRAGMENT_RP_LISTENING_NOW,
                            FRAGMENT_RP_RSSI,
                            FRAGMENT_RP_TIME_TO_CHANGE,
                            FRAGMENT_RAW_PACKET,
                        };
                    }
                    return _AllDefaultFragments;
                }
            }

            private string _TimeString = null;
            internal string TimeString
            {
                get
                {
                    if (_TimeString == null)
                    {
                        // Uses a fixed pattern with milliseconds and the invariant culture, so the
                        // text does not vary with regional settings. A colon, not a dot, comes
                        // before the milliseconds.
                        _TimeString = Time.ToString("yyyy-MM-dd HH:mm:ss:fff", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    return _TimeString;
                }
            }

            private string _VersionString = null;
            internal string VersionString
            {
                get
                {
                    // The cache test relies on null. When LinkHeader is null the result stays
                    // null, so this check runs again on every read.
                    if (_VersionString == null)
                    {
                        if (LinkHeader != null)
                            _VersionString = LinkHeader.Version.ByteToHexString("", "0", 2) + "h";
                        else
                            _VersionString = null;
                    }
                    return _VersionString;
                }
            }

            private string _DeviceTypeString = null;
            internal string DeviceTypeString
            {
                get
                {
                    if (_DeviceTypeString == null)
                    {
                        // Falls back to N/A when there is no link header, whereas VersionString
                        // returns null in that case.
                        if (LinkHeader != null)
                            _DeviceTypeString = LinkHeader.DeviceType.GetDescriptionFromEnumValue();
                        else
                            _DeviceTypeString = "N/A";
                    }
                    return _DeviceTypeString;
                }
            }

            private string _RP_ListenDayArray = null;
            internal string ListenDayArray
            {
                get
                {
                    if (_RP_ListenDayArray == null)
                    {
                        // Needs a routing header of version 9 or later with a non-null day array;
                        // otherwise an empty string is cached. Each name is cut to two letters,
                        // first upper and second lower, so elements whose ToString is Monday and
                        // Friday give "Mo Fr". Each name must have at least two characters or
                        // Substring throws.
                        if (RoutingHeader != null && RoutingHeader.Version >= 9 && RoutingHeader.ListenDaysOfWeek != null)
                        {
                            _RP_ListenDayArray = "";
                            for (int day = 0; day < RoutingHeader.ListenDaysOfWeek.Length; day++)
                            {
                                var weekday = RoutingHeader.ListenDaysOfWeek[day];
                                _RP_ListenDayArray += weekday.ToString().Substring(0, 1).ToUpper() + weekday.ToString().Substring(1, 1).ToLower();
                                // Adds a space only between entries, so the text never ends with
                                // one.
                                if (day + 1 < RoutingHeader.ListenDaysOfWeek.Length)
                                {
                                    _RP_ListenDayArray += " ";
                                }
                            }
                        }
                        else
                        {
                            _RP_ListenDayArray = "";
                        }
                    }

                    return _RP_ListenDayArray;
                }
            }

            private string _RP_CurrentTime = null;
            internal string CurrentTime
            {
                get
                {
                    if (_RP_CurrentTime == null)
                    {
                        // A header older than version 9, or a clock equal to DateTime.MinValue,
                        // counts as no value and caches an empty string.
                        if (RoutingHeader != null && RoutingHeader.Version >= 9
                            && RoutingHeader.CurrentTime.Equals(DateTime.MinValue) == false)
                        {
                            _RP_CurrentTime = RoutingHeader.CurrentTime.ToString() ?? "";
                        }
                        else
                        {
                            _RP_CurrentTime = "";
                        }
                    }
                    return _RP_CurrentTime;
                }
            }

            private string _RP_StartTime = null;
            internal string StartTime
            {
                get
                {
                    if (_RP_StartTime == null)
                    {
                        // The value is split by 60 into the parts before and after the colon, with
                        // no zero padding, so 485 gives 8:5 and 600 gives 10:0. ushort.MaxValue
                        // (65535) counts as unset and gives an empty string.
                        if (RoutingHeader != null && RoutingHeader.Version >= 9 && RoutingHeader.StartTime != ushort.MaxValue)
                        {
                            _RP_StartTime = (RoutingHeader.StartTime / 60) + ":" + (RoutingHeader.StartTime % 60);
                        }
                        else
                        {
                            _RP_StartTime = "";
                        }
                    }
                    return _RP_StartTime;
                }
            }

            private string _RP_MainsConnected = null;
            internal string MainsConnected
            {
                get
                {
                    if (_RP_MainsConnected == null)
                    {
                        // This and the next two properties give a value only for routing header
                        // version 9 or later. Older or missing headers cache an empty string, so
                        // the cell is blank rather than showing a default such as False.
                        if (RoutingHeader != null && RoutingHeader.Version >= 9)
                        {
                            _RP_MainsConnected = RoutingHeader.MainsConnected.ToString();
                        }
                        else
                        {
                            _RP_MainsConnected = "";
                        }
                    }
                    return _RP_MainsConnected;
                }
            }

            private string _RP_MicroRepeater = null;
            internal string MicroRepeater
            {
                get
                {
                    if (_RP_MicroRepeater == null)
                    {
                        if (RoutingHeader != null && RoutingHeader.Version >= 9)
                        {
                            _RP_MicroRepeater = RoutingHeader.DataFromMicroRepeater.ToString();
                        }
                        else
                        {
                            _RP_MicroRepeater = "";
                        }
                    }
                    return _RP_MicroRepeater;
                }
            }

            private string _RP_ListenActiveReason = null;
            internal string ListenActiveReason
            {
                get
                {
                    if (_RP_ListenActiveReason == null)
                    {
                        if (RoutingHeader != null && RoutingHeader.Version >= 9)
                        {
                            _RP_ListenActiveReason = RoutingHeader.ListenActiveReason.ToString();
                        }
                        else
                        {
                            _RP_ListenActiveReason = "";
                        }
                    }
                    return _RP_ListenActiveReason;
                }
            }

            private string _RP_LIMIT = null;
            internal string RP_RSSI
            {
                get
                {
                    if (_RP_LIMIT == null)
                    {
                        // A limit of 0 leaves the field null, so GetFragment returns null and this
                        // test repeats on each read. Any other limit gives minus (100 - 3 ×
                        // limit): a limit of 1 gives -97 and a limit of 3 gives -91.
                        if (RoutingHeader != null && RoutingHeader.RP_LIMIT != 0x000)
                        {
                            _RP_LIMIT = "-" + (100 - (RoutingHeader.RP_LIMIT * 0x003));
                            // A limit of exactly 7 gives -79 with a leading <, producing <-79.
                            if (RoutingHeader.RP_LIMIT == 0x007)
                            {
                                _RP_LIMIT = "<" + _RP_LIMIT;
                            }
                        }
                    }
                    return _RP_LIMIT;
                }
            }

            private string _RawBytesString = null;
            internal string RawBytesString
            {
                get
                {
                    if (_RawBytesString == null)
                    {
                        // Converted once by ByteArrayToHexString and cached for the Raw packet
                        // column.
                        _RawBytesString = RawBytes.ByteArrayToHexString(0);
                    }
                    return _RawBytesString;
                }
            }
        }

        /// <summary>
        /// Row object for a meter list. It is either taken from a received link header or entered
        /// by hand with only an index, manufacturer code and identification number. Identity, those
        /// two parts joined by one space, is its key: ordering and equality both use it, and
        /// ConvertIdentityProperties splits that text back into its parts.
        /// </summary>
        private class GenericMeterTableEntity : IComparable<GenericMeterTableEntity>, IEquatable<GenericMeterTableEntity>
        {
            public const string FILTERED = "Filtered";
            public const string SELECTED = "Selected";
            public const string FRAGMENT_INDEX = "Index";
            public const string FRAGMENT_IDENTITY = "Identity";
            public const string FRAGMENT_DEVICE_TYPE = "Type";
            public const string FRAGMENT_VERSION = "Version";

            private static string[] _AllReceivedMeterFragments = null;
            /// <summary>
            /// Received meters show Identity and Type, while manually entered ones show Index and
            /// Identity.
            /// </summary>
            public static string[] AllReceivedMeterFragments
            {
                get
                {
                    if (_AllReceivedMeterFragments == null)
                    {
                        _AllReceivedMeterFragments = new string[]
                        {
                            FRAGMENT_IDENTITY,
                            FRAGMENT_DEVICE_TYPE,
                        };
                    }
                    return _AllReceivedMeterFragments;
                }
            }

            private static string[] _AllManualMeterFragments = null;
            public static string[] AllManualMeterFragments
            {
                get
                {
                    if (_AllManualMeterFragments == null)
                    {
                        _AllManualMeterFragments = new string[]
                        {
                            FRAGMENT_INDEX,
                            FRAGMENT_IDENTITY,
                        };
                    }
                    return _AllManualMeterFragments;
                }
            }

            public int Index { get; private set; }
            
            /// <summary>
            /// These four properties have public setters. Identity, DeviceTypeString and
            /// VersionString are cached on first read, so a change made after that read does not
            /// show in them.
            /// </summary>
            public string ManufacturerCode { get; set; }
            public string IdentificationNumber { get; set; }
            public byte Version { get; set; }
            public MbusDeviceType DeviceType { get; set; }

            /// <summary>
            /// linkHeader must not be null, because its fields are read before the constructor body
            /// runs.
            /// </summary>
            public GenericMeterTableEntity(int index, MbusLinkHeader linkHeader)
                : this(index, linkHeader.ManufacturerCode, linkHeader.IdentificationNumber, linkHeader.Version, linkHeader.DeviceType)
            {

            }
            /// <summary>
            /// Manual entry: version and device type are set to 0, so DeviceTypeString shows
            /// whatever description enum value 0 has.
            /// </summary>
            public GenericMeterTableEntity(int index, string manufacturerCode, string identificationNumber)
                : this(index, manufacturerCode, identificationNumber, (byte)0, (MbusDeviceType)0)
            {

            }
            public GenericMeterTableEntity(int index, string manufacturerCode, string identificationNumber, byte version, MbusDeviceType deviceType)
            {
                Index = index;
                ManufacturerCode = manufacturerCode;
                IdentificationNumber = identificationNumber;
                Version = version;
                DeviceType = deviceType;
            }

            /// <summary>
            /// Index comes back as a boxed int and the other fragments as cached strings; unknown
            /// names give null.
            /// </summary>
            public object GetFragment(string fragment)
            {
                switch (fragment)
                {
                    case FRAGMENT_INDEX:
                        return Index;
                    case FRAGMENT_IDENTITY:
                        return Identity;
                    case FRAGMENT_DEVICE_TYPE:
                        return DeviceTypeString;
                    case FRAGMENT_VERSION:
                        return VersionString;
                    default:
                        return null;
                }
            }

            public static Type GetFragmentType(string fragment)
            {
                switch (fragment)
                {
                    case FRAGMENT_INDEX:
                        return typeof(int);
                    default:
                        return typeof (string);
                }
            }

            /// <summary>
            /// Compares the Identity text as strings, not numbers, so ABC 2 sorts after ABC 10. A
            /// null argument gives a positive result, which places null first.
            /// </summary>
            public int CompareTo(GenericMeterTableEntity obj)
            {
                return Identity.CompareTo(obj?.Identity);
            }

            public bool Equals(GenericMeterTableEntity other)
            {
                // Equal only when the Identity texts match exactly, whatever the index, version or
                // device type; a null argument gives false.
                return Identity.Equals(other?.Identity);
            }

            private string _IdentityString = null;
            internal string Identity {
                get
                {
                    if (_IdentityString == null)
                    {
                        // For example, ABC and 12345678 give "ABC 12345678". A null part becomes
                        // empty text, so null and 123 give " 123".
                        _IdentityString = string.Format("{0} {1}", ManufacturerCode, IdentificationNumber);
                    }

                    return _IdentityString;
                }
            }

            private string _DeviceTypeString = null;
            internal string DeviceTypeString
            {
                get
                {
                    if (_DeviceTypeString == null)
                    {
                        _DeviceTypeString = DeviceType.GetDescriptionFromEnumValue();
                    }

                    return _DeviceTypeString;
                }
            }

            private string _VersionString = null;
            internal string VersionString
            {
                get
                {
                    if (_VersionString == null)
                    {
                        _VersionString = Version.ByteToHexString("", "0", 2) + "h";
                    }

                    return _VersionString;
                }
            }

            /// <summary>
            /// The inverse of Identity: it succeeds only when splitting on spaces yields exactly
            /// two parts, so "ABC 12345678" gives ABC and 12345678. Null or empty text, text with
            /// no space, or text with two spaces in a row (three parts) returns false with both
            /// outputs null. A leading space still passes, giving an empty manufacturer code.
            /// </summary>
            public static bool ConvertIdentityProperties(string identity, out string manufacturerCode, out string identificationNumber)
            {
                if (!string.IsNullOrEmpty(identity))
                {
                    var split = identity.Split(new char[] { ' ' });
                    if (split != null && split.Length == 2)
                    {
                        manufacturerCode = split[0];
                        identificationNumber = split[1];
                        return true;
                    }
                }
                manufacturerCode = null;
                identificationNumber = null;
                return false;
            }
        }

        #endregion enum and classes
    }
}
