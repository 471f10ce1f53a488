/*
 * Defines the row objects the configurator form shows in its tables: received data packages,
 * meters, extended debug events, encryption keys and manufacturer/ID filter pairs. The meter,
 * debug-event and key rows each declare fragment-name constants that act as column keys. Static
 * arrays list which keys make up a given table, GetFragmentType gives each column's value type,
 * and GetFragment returns the cell value for one row and key. Most display strings are built on
 * first read and kept in private fields, so raw bytes, times and enum values are formatted once
 * per row. Meters and keys compare and test equality on their identity fields only, so they can be
 * sorted and matched no matter what the other columns hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections.Concurrent;

using Velsavo.Enapi;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;
using Velsavo.Mbus;
using Velsavo.Helpers;
using System.Globalization;

using Velsavo.Mqtt;
using Velsavo.Mbus.Models.Datarecords;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        #region sub classes
        //
        // ReceivedDataPackage
        //
        private partial class ReceivedDataPackage
        {
            #region internal properties
            /// <summary>
            /// The reason text is produced only for routing headers of version 9 or higher. A
            /// missing header or an older version gives an empty string, and that empty string is
            /// cached like a real value.
            /// </summary>
            internal string RoutingHeaderListenActiveReason
            {
                get
                {
                    if (_RoutingHeader_ListenActiveReason == null)
                    {
                        // Example: a header with Version 8 falls through to the else branch, so
                        // the column shows blank rather than the header's ListenActiveReason
                        // value.
                        if (RoutingHeader != null && RoutingHeader.Version >= 9)
                        {
                            _RoutingHeader_ListenActiveReason = RoutingHeader.ListenActiveReason.ToString();
                        }
                        else
                        {
                            _RoutingHeader_ListenActiveReason = "";
                        }
                    }
                    return _RoutingHeader_ListenActiveReason;
                }
            }
            /// <summary>
            /// The stored RelativeRssi is negated and shown as text, with a "&lt;" prefix when the
            /// negated value is 79 or lower. Example: RelativeRssi 85 becomes -85, which is at most
            /// 79, so the result is "&lt;-85".
            /// </summary>
            internal string RoutingHeaderRelativeRssi
            {
                get
                {
                    if (_RoutingHeader_RelativeRssi == null)
                    {
                        // A missing header, or a RelativeRssi of 100 or more, leaves the cached
                        // field null. The getter then returns null and re-runs this check on every
                        // later read.
                        if (RoutingHeader != null && RoutingHeader.RelativeRssi < 100)
                        {
                            int invertedRelativeRssi = RoutingHeader.RelativeRssi * -1;
                            _RoutingHeader_RelativeRssi = invertedRelativeRssi.ToString() ?? "";
                            if (invertedRelativeRssi <= 79)
                            {
                                _RoutingHeader_RelativeRssi = "<" + _RoutingHeader_RelativeRssi;
                            }
                        }
                    }
                    return _RoutingHeader_RelativeRssi;
                }
            }
            internal string PayloadBytesString
            {
                get
                {
                    if (_PayloadBytesString == null)
                    {
                        // The packet's payload bytes are rendered once as hex text separated by
                        // spaces, and later reads reuse the cached string.
                        _PayloadBytesString = ByteHelper.ByteArrayToHexString(PayloadBytes, 0, "", " ", "", "");
                    }
                    return _PayloadBytesString;
                }
            }

            internal string PacketBytesString
            {
                get
                {
                    if (_PacketBytesString == null)
                    {
                        // Same formatting as PayloadBytesString, but applied to the whole packet
                        // bytes rather than only the payload.
                        _PacketBytesString = ByteHelper.ByteArrayToHexString(PacketBytes, 0, "", " ", "", "");
                    }
                    return _PacketBytesString;
                }
            }

            /// <summary>
            /// Returns the text of one data record of the decoded M-Bus object. On the first call
            /// it fills a fixed array of MAX_NBR_OF_DR_FRAGMENTS slots, so index must lie in 0 to
            /// MAX_NBR_OF_DR_FRAGMENTS - 1. Slots with no matching record return "".
            /// </summary>
            internal string Datarecord(int index)
            {
                if (_DrStrings == null)
                {
                    // Every slot is set to "" first, so a package with no M-Bus object, or with
                    // fewer records than slots, still gives a non-null string for every valid
                    // index.
                    _DrStrings = new string[MAX_NBR_OF_DR_FRAGMENTS];
                    for (int i = 0; i < _DrStrings.Length; i++)
                    {
                        _DrStrings[i] = "";
                    }

                    if (MbusObject != null && MbusObject.AllDataRecords != null)
                    {
                        // Both bounds apply. If the object has three records, slots 0 to 2 get
                        // their ToString text and the rest stay empty. Records beyond the slot
                        // count are not shown.
                        for (int i = 0; i < _DrStrings.Length && i < MbusObject.AllDataRecords.Count; i++)
                        {
                            _DrStrings[i] = MbusObject.AllDataRecords[i].ToString();
                        }
                    }
                }
                return _DrStrings[index];
            }
            #endregion internal properties
        }

        //
        // GenericMeterTableEntity
        //
        /// <summary>
        /// This is a generic Meter.
        /// It is used as a base 'struct' for a lot of functions
        /// in the Configurator App.
        /// </summary>
        private class GenericMeterTableEntity : IComparable<GenericMeterTableEntity>, IEquatable<GenericMeterTableEntity>
        {
            #region public constants
            /// <summary>
            /// These are column keys shared by the meter tables. GetFragment has a case for each
            /// FRAGMENT_ constant but not for FILTERED or SELECTED.
            /// </summary>
            public const string FILTERED = "Filtered";
            public const string SELECTED = "Selected";
            public const string FRAGMENT_INDEX = "Index";
            public const string FRAGMENT_TIME = "Time";
            public const string FRAGMENT_LINKHEADER_MANUFACTURER_CODE = "MAN";
            public const string FRAGMENT_LINKHEADER_IDENTIFICATION_MUMBER = "ID";
            public const string FRAGMENT_RSSI = "RSSI";
            public const string FRAGMENT_DEVICE_TYPE = "Type";
            public const string FRAGMENT_VERSION = "Version";
            public const string FRAGMENT_SUPPRESSION_TIMER_INDEX = "Suppression index";
            #endregion constants

            #region private static fields
            /// <summary>
            /// Each column list is built on first access and then shared by all meter rows.
            /// </summary>
            private static string[] _AllReceivedMeterFragments;
            private static string[] _AllManualMeterFragments;
            private static string[] _AllDeviceTypeSuppressionTimerFragments;
            #endregion fields

            #region private fields
            /// <summary>
            /// These fields cache the formatted text of DeviceType, Version and
            /// SuppressionTimerIndex. Each one reflects the property value at the time of its first
            /// read.
            /// </summary>
            private string _DeviceTypeString;
            private string _VersionString;
            private string _SuppressionTimerIndexString;
            #endregion fields

            #region public properties
            /// <summary>
            /// Only the constructor sets Index and Received. The identity, radio and suppression
            /// values have public setters, so they can be filled in after construction.
            /// </summary>
            public int Index { get; private set; }
            public DateTime? Received { get; private set; }
            public string ManufacturerCode { get; set; }
            public string IdentificationNumber { get; set; }
            public int? RSSI { get; set; }
            public byte? Version { get; set; }
            public MbusDeviceType? DeviceType { get; set; }
            public byte? SuppressionTimerIndex { get; set; }
            public bool? HasCustomSuppressionTimerIndex { get; set; }
            #endregion  properties

            #region constructor
            /// <summary>
            /// Creates a meter that has only a row index. The received time, the identity fields,
            /// the version, the device type and the RSSI are all left null.
            /// </summary>
            public GenericMeterTableEntity(
                int index)
                : this(
                    index,
                    null,
                    (MbusLinkHeader)null)
            { }

            /// <summary>
            /// Copies the manufacturer code, identification number, version and device type from
            /// the link header. A null header leaves all four null through the null-conditional
            /// accesses.
            /// </summary>
            public GenericMeterTableEntity(
                int index,
                DateTime? received,
                MbusLinkHeader linkHeader,
                int? rssi = null)
                : this(
                    index,
                    received,
                    linkHeader?.ManufacturerCode,
                    linkHeader?.IdentificationNumber,
                    linkHeader?.Version,
                    linkHeader?.DeviceType,
                    rssi)
            { }

            /// <summary>
            /// Used when only the manufacturer and ID are known. Version and device type stay null,
            /// so their columns show empty text.
            /// </summary>
            public GenericMeterTableEntity(
                int index,
                DateTime? received,
                string manufacturerCode,
                string identificationNumber,
                int? rssi = null)
                : this(
                    index,
                    received,
                    manufacturerCode,
                    identificationNumber,
                    null,
                    null,
                    rssi)
            { }

            /// <summary>
            /// Every other constructor ends up in this one. The suppression timer fields always
            /// start null, so SuppressionTimerIndexString shows empty until a caller sets them.
            /// </summary>
            public GenericMeterTableEntity(
                int index,
                DateTime? received,
                string manufacturerCode,
                string identificationNumber,
                byte? version,
                MbusDeviceType? deviceType,
                int? rssi)
            {
                Index = index;
                Received = received;
                ManufacturerCode = manufacturerCode;
                IdentificationNumber = identificationNumber;
                Version = version;
                DeviceType = deviceType;
                RSSI = rssi;

                SuppressionTimerIndex = null;
                HasCustomSuppressionTimerIndex = null;
            }
            #endregion constructor

            #region public methods
            /// <summary>
            /// Maps a column key to the value for this meter. Index comes back as an int; every
            /// other known key comes back as display text. An unknown key gives null.
            /// </summary>
            public object GetFragment(string fragment)
            {
                switch (fragment)
                {
                    case FRAGMENT_INDEX:
                        return Index;
                    case FRAGMENT_TIME:
                        return TimeString;
                    case FRAGMENT_LINKHEADER_MANUFACTURER_CODE:
                        return ManufacturerCodeString;
                    case FRAGMENT_LINKHEADER_IDENTIFICATION_MUMBER:
                        return IdentificationNumberString;
                    case FRAGMENT_RSSI:
                        return RssiString;
                    case FRAGMENT_DEVICE_TYPE:
                        return DeviceTypeString;
                    case FRAGMENT_VERSION:
                        return VersionString;
                    case FRAGMENT_SUPPRESSION_TIMER_INDEX:
                        return SuppressionTimerIndexString;
                    default:
                        break;
                }
                return null;
            }
            /// <summary>
            /// Only the index column is numeric. Every other key, known or not, is typed as string,
            /// which matches what GetFragment returns for it.
            /// </summary>
            public static Type GetFragmentType(string fragment)
            {
                if (fragment == FRAGMENT_INDEX)
                {
                    return typeof(int);
                }
                return typeof(string);
            }
            /// <summary>
            /// Orders meters by identification number first and uses the manufacturer code only to
            /// break ties. Index, time, RSSI and the other columns play no part in the result.
            /// </summary>
            public int CompareTo(GenericMeterTableEntity obj)
            {
                // IdentificationNumberString turns a null ID into "", so a null ID and an empty ID
                // compare as equal. The comparison is ordinary string.CompareTo, which is
                // culture-sensitive.
                int result = IdentificationNumberString.CompareTo(obj?.IdentificationNumberString);

                if (result == 0)
                {
                    // When this meter has no manufacturer code, it sorts before a meter that has
                    // one. Example: with equal IDs, null or "" against "ABC" gives -1, while ""
                    // against null stays 0.
                    if (string.IsNullOrEmpty(ManufacturerCode))
                    {
                        if (!string.IsNullOrEmpty(obj.ManufacturerCode))
                        {
                            result = -1;
                        }
                    }
                    else
                    {
                        // When this meter has a code and the other has none, string.CompareTo
                        // against null returns 1, which mirrors the -1 case above.
                        result = ManufacturerCode.CompareTo(obj?.ManufacturerCode);
                    }
                }
                return result;
            }

            /// <summary>
            /// Equality is defined by CompareTo. Two rows with the same ID and manufacturer are
            /// equal even when their index, RSSI or version differ.
            /// </summary>
            public bool Equals(GenericMeterTableEntity other)
            {
                return CompareTo(other) == 0;
            }
            #endregion public methods

            #region public properties

            /// <summary>
            /// When reveiving a 'new' meter, we need to know which fragemnts will be available from
            /// that package. THis means that these fragments are needed inside the table that will
            /// contain this meter object
            /// </summary>
            public static string[] AllReceivedMeterFragments
            {
                get
                {
                    if (_AllReceivedMeterFragments == null)
                    {
                        // A newly received meter only brings the manufacturer, ID and device type
                        // columns, so a table built from this list has no index, time or RSSI
                        // column.
                        _AllReceivedMeterFragments = new string[]
                        {
                            FRAGMENT_LINKHEADER_MANUFACTURER_CODE,
                            FRAGMENT_LINKHEADER_IDENTIFICATION_MUMBER,
                            FRAGMENT_DEVICE_TYPE
                        };
                    }
                    return _AllReceivedMeterFragments;
                }
            }

            /// <summary>
            /// The list in the configurator of manual meters contains all needed information to build a sort and setup routing lists for Velsavo devices
            /// </summary>
            public static string[] AllManualMeterFragments
            {
                get
                {
                    if (_AllManualMeterFragments == null)
                    {
                        // The order of this array sets the column order of the manual meter table:
                        // index, then identity, then the radio fields, with time and RSSI last.
                        _AllManualMeterFragments = new string[]
                        {
                            FRAGMENT_INDEX,
                            FRAGMENT_LINKHEADER_MANUFACTURER_CODE,
                            FRAGMENT_LINKHEADER_IDENTIFICATION_MUMBER,
                            FRAGMENT_DEVICE_TYPE,
                            FRAGMENT_VERSION,
                            FRAGMENT_SUPPRESSION_TIMER_INDEX,
                            FRAGMENT_TIME,
                            FRAGMENT_RSSI,
                        };
                    }
                    return _AllManualMeterFragments;
                }
            }

            public static string[] AllDeviceTypeSuppressionTimerFragments
            {
                get
                {
                    if (_AllDeviceTypeSuppressionTimerFragments == null)
                    {
                        // This table keeps only the index, device type and suppression index
                        // columns, leaving out the manufacturer and ID.
                        _AllDeviceTypeSuppressionTimerFragments = new string[]
                        {
                            FRAGMENT_INDEX,
                            FRAGMENT_DEVICE_TYPE,
                            FRAGMENT_SUPPRESSION_TIMER_INDEX
                        };
                    }
                    return _AllDeviceTypeSuppressionTimerFragments;
                }
            }
            /// <summary>
            /// The time is formatted with the invariant culture as a 24-hour time of day, for
            /// example "14:05:09". The date part is dropped, and a meter with no received time
            /// shows "".
            /// </summary>
            internal string TimeString
            {
                get
                {
                    if (!Received.HasValue)
                        return "";
                    return Received.Value.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                }
            }
            internal string ManufacturerCodeString
            {
                get
                {
                    return ManufacturerCode ?? "";
                }
            }
            internal string IdentificationNumberString
            {
                get
                {
                    return IdentificationNumber ?? "";
                }
            }
            /// <summary>
            /// Unlike the other string properties, a missing RSSI returns null rather than "". The
            /// value is not cached, so it always follows the current RSSI.
            /// </summary>
            internal string RssiString
            {
                get
                {
                    if (!RSSI.HasValue)
                        return null;
                    return RSSI.ToString();
                }
            }
            internal string DeviceTypeString
            {
                get
                {
                    if (_DeviceTypeString == null)
                    {
                        // The device type is shown through EnumHelper's description text rather
                        // than its name, and a missing device type caches string.Empty.
                        _DeviceTypeString = DeviceType.HasValue ? EnumHelper.GetDescriptionFromEnumValue(DeviceType) : string.Empty;
                    }
                    return _DeviceTypeString;
                }
            }
            internal string VersionString
            {
                get
                {
                    if (_VersionString == null)
                    {
                        // The version byte is turned into hex text by ByteHelper, and an "h"
                        // suffix is appended to it. A null version gives an empty string.
                        _VersionString = Version.HasValue ? ByteHelper.ByteToHexString(Version.Value, "", '0', 2) + "h" : string.Empty;
                    }
                    return _VersionString;
                }
            }
            internal string SuppressionTimerIndexString
            {
                get
                {
                    if (_SuppressionTimerIndexString == null)
                    {
                        // Example: index 3 with the custom flag set gives "3 (custom)". Index 3
                        // with the flag false or null gives "3". No index gives "" whatever the
                        // flag holds.
                        if (SuppressionTimerIndex.HasValue)
                        {
                            _SuppressionTimerIndexString = SuppressionTimerIndex.ToString();
                            if (HasCustomSuppressionTimerIndex.HasValue)
                            {
                                if (HasCustomSuppressionTimerIndex.Value)
                                {
                                    _SuppressionTimerIndexString += " (custom)";
                                }
                            }
                        }
                        else
                        {
                            _SuppressionTimerIndexString = string.Empty;
                        }
                    }
                    return _SuppressionTimerIndexString;
                }
            }
            #endregion public properties
        }

        //
        // ReceivedExtendedDebugEvent
        //
        private class ReceivedExtendedDebugEvent
        {
            #region public constants
            /// <summary>
            /// These are the column keys for the extended debug log. The index and time keys use
            /// the same text as the meter table's keys.
            /// </summary>
            public const string FRAGMENT_INDEX = "Index";
            public const string FRAGMENT_RECEIVED = "Time";
            public const string FRAGMENT_COMMAND = "Command";
            public const string FRAGMENT_DATA_ASCII = "ASCII data";
            public const string FRAGMENT_DATA_HEX = "HEX data";
            public const string FRAGMENT_PACKET_BYTES = "Raw packet";
            #endregion constants

            #region private static fields
            /// <summary>
            /// The column list is built once and shared by all debug events. The cached strings
            /// below are filled per event when first read.
            /// </summary>
            private static string[] _AllFragments;
            #endregion fields

            #region private fields
            private string _ReceivedString;
            private string _CommandString;
            private string _DataAsciiString;
            private string _DataHexString;
            private string _PacketBytesString;
            #endregion private fields

            #region public properties
            public int Index { get; private set; }
            public DateTime Received { get; private set; }
            public EnapiExtentionTable41Command Command { get; private set; }
            public EnapiExtendedDebugData Data { get; private set; }
            public byte[] PacketBytes { get; private set; }
            #endregion public properties

            #region constructor
            /// <summary>
            /// Stamps the event with DateTime.Now, which is the local clock at the moment the row
            /// is created, rather than a time carried in the event arguments.
            /// </summary>
            public ReceivedExtendedDebugEvent(
                int index,
                EnapiPacketizerReceivedExtendedDebugPacketEventArgs eventArgs)
                : this(index,
                      DateTime.Now,
                      eventArgs)
            { }

            /// <summary>
            /// Unpacks the command, the debug data and the raw packet bytes from the packetizer's
            /// event arguments. A null eventArgs would fail here.
            /// </summary>
            public ReceivedExtendedDebugEvent(
                int index,
                DateTime received,
                EnapiPacketizerReceivedExtendedDebugPacketEventArgs eventArgs)
                : this(
                      index,
                      received,
                      eventArgs.Command,
                      eventArgs.ExtendedDebugData,
                      eventArgs.PacketBytes)
            { }

            public ReceivedExtendedDebugEvent(
                int index,
                DateTime received,
                EnapiExtentionTable41Command command,
                EnapiExtendedDebugData data,
                byte[] packetBytes)
            {
                Index = index;
                Received = received;
                Command = command;
                Data = data;
                PacketBytes = packetBytes;
            }
            #endregion constructor

            #region public methods
            /// <summary>
            /// Same pattern as the meter rows: Index is returned as an int, the other known keys
            /// return cached display strings, and an unknown key returns null.
            /// </summary>
            public object GetFragment(string fragment)
            {
                switch (fragment)
                {
                    case FRAGMENT_INDEX:
                        return Index;
                    case FRAGMENT_RECEIVED:
                        return ReceivedString;
                    case FRAGMENT_COMMAND:
                        return CommandString;
                    case FRAGMENT_DATA_ASCII:
                        return DataAsciiString;
                    case FRAGMENT_DATA_HEX:
                        return DataHexString;
                    case FRAGMENT_PACKET_BYTES:
                        return PacketBytesString;
                    default:
                        break;
                }
                return null;
            }
            public static Type GetFragmentType(string fragment)
            {
                if (fragment == FRAGMENT_INDEX)
                {
                    return typeof(int);
                }
                return typeof(string);
            }
            #endregion public methods

            #region public properties
            /// <summary>
            /// When setting up a log system, we need to know which fragemnts that there are.
            /// Therefore we find all the fragments here and store them inside this one place
            /// </summary>
            public static string[] AllFragments
            {
                get
                {
                    if (_AllFragments == null)
                    {
                        // The order of this array is the column order of the debug log.
                        List<string> fragments = new List<string>();
                        fragments.AddRange(new string[] {
                            FRAGMENT_INDEX,
                            FRAGMENT_RECEIVED,
                            FRAGMENT_COMMAND,
                            FRAGMENT_DATA_ASCII,
                            FRAGMENT_DATA_HEX,
                            FRAGMENT_PACKET_BYTES,
                        });

                        _AllFragments = fragments.ToArray();
                    }
                    return _AllFragments;
                }
            }
            internal string ReceivedString
            {
                get
                {
                    if (_ReceivedString == null)
                    {
                        // The timestamp uses the invariant culture and includes milliseconds after
                        // a colon rather than a dot, for example "...13:02:07:045".
                        _ReceivedString = Received.ToString("yyyy-MM-dd HH:mm:ss:fff", CultureInfo.InvariantCulture);
                    }
                    return _ReceivedString;
                }
            }
            internal string CommandString
            {
                get
                {
                    if (_CommandString == null)
                    {
                        // Formatting through "{0}" gives the command's ToString text, or an empty
                        // string if the value is null.
                        _CommandString = string.Format("{0}", Command);
                    }
                    return _CommandString;
                }
            }
            internal string DataAsciiString
            {
                get
                {
                    if (_DataAsciiString == null)
                    {
                        // The debug data decides per event whether an ASCII view applies. When it
                        // does not, the column shows "N/A" instead of being left blank.
                        if (Data.SupportsFormat(EnapiExtendedDebugData.DebugDataFormatType.Ascii))
                        {
                            // ASCIIEncoding replaces bytes above 0x7F with '?', so this view may
                            // lose characters that the hex column still shows.
                            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                            _DataAsciiString = asciiEncoding.GetString(Data.DebugData);
                        }
                        else
                        {
                            _DataAsciiString = "N/A";
                        }
                    }
                    return _DataAsciiString;
                }
            }
            internal string DataHexString
            {
                get
                {
                    if (_DataHexString == null)
                    {
                        // The hex view is controlled by its own format flag, so an event can show
                        // ASCII, hex, both, or "N/A" in both columns.
                        if (Data.SupportsFormat(EnapiExtendedDebugData.DebugDataFormatType.Hex))
                        {
                            _DataHexString = ByteHelper.ByteArrayToHexString(Data.DebugData, 0, "", " ", "", "");
                        }
                        else
                        {
                            _DataHexString = "N/A";
                        }
                    }
                    return _DataHexString;
                }
            }
            internal string PacketBytesString
            {
                get
                {
                    if (_PacketBytesString == null)
                    {
                        // The whole raw packet is shown as space-separated hex text. This is
                        // separate from the debug payload shown in the data columns.
                        _PacketBytesString = ByteHelper.ByteArrayToHexString(PacketBytes, 0, "", " ", "", "");
                    }
                    return _PacketBytesString;
                }
            }
            #endregion public static properties
        }

        //
        // EncryptionKey
        //
        private class EncryptionKey : IComparable<EncryptionKey>, IEquatable<EncryptionKey>
        {
            #region public constants
            /// <summary>
            /// A key row has only two columns, the meter ID and the key bytes, and both are typed
            /// as string.
            /// </summary>
            public const string FRAGMENT_IDENTIFICATION_NUMBER = "ID";
            public const string FRAGMENT_KEY = "Key";
            #endregion constants

            #region private static fields
            private static string[] _AllFragments;
            #endregion fields

            #region private fields
            private string _IdentificationNumberString;
            private string _KeyBytesString;
            #endregion fields

            #region public properties
            /// <summary>
            /// Both properties are settable, but the cached strings below keep whatever text was
            /// built on their first read.
            /// </summary>
            public string IdentificationNumber { get; set; }
            public byte[] KeyBytes { get; set; }
            #endregion properties

            #region constructor
            public EncryptionKey(string identificationNumber, byte[] keyBytes)
            {
                IdentificationNumber = identificationNumber;
                KeyBytes = keyBytes;
            }
            #endregion constructor

            #region public methods
            /// <summary>
            /// Returns the ID text or the key as hex text for the given column key. Any other key
            /// returns null.
            /// </summary>
            public object GetFragment(string fragment)
            {
                switch (fragment)
                {
                    case FRAGMENT_IDENTIFICATION_NUMBER:
                        return IdentificationNumberString;
                    case FRAGMENT_KEY:
                        return KeyBytesString;
                    default:
                        break;
                }
                return null;
            }
            public static Type GetFragmentType(string fragment)
            {
                return typeof(string);
            }
            #endregion public methods

            #region public properties
            /// <summary>
            /// When setting up a log system, we need to know which fragemnts that there are.
            /// Therefore we find all the fragments here and store them inside this one place
            /// </summary>
            public static string[] AllFragments
            {
                get
                {
                    if (_AllFragments == null)
                    {
                        _AllFragments = new string[]
                        {
                            FRAGMENT_IDENTIFICATION_NUMBER,
                            FRAGMENT_KEY,
                        };
                    }
                    return _AllFragments;
                }
            }
            internal string IdentificationNumberString
            {
                get
                {
                    if (_IdentificationNumberString == null)
                    {
                        // Formatting through "{0}" turns a null identification number into ""
                        // instead of throwing.
                        _IdentificationNumberString = string.Format("{0}", IdentificationNumber);
                    }
                    return _IdentificationNumberString;
                }
            }
            internal string KeyBytesString
            {
                get
                {
                    if (_KeyBytesString == null)
                    {
                        // The key bytes are shown as space-separated hex text, so a key of n bytes
                        // becomes n two-character groups.
                        _KeyBytesString = ByteHelper.ByteArrayToHexString(KeyBytes, 0, "", " ", "", "");
                    }
                    return _KeyBytesString;
                }
            }
            #endregion public properties

            #region public methods
            /// <summary>
            /// Keys are ordered and matched on the identification number only. Two entries with the
            /// same ID but different key bytes compare as 0 and are equal.
            /// </summary>
            public int CompareTo(EncryptionKey obj)
            {
                return IdentificationNumber.CompareTo(obj?.IdentificationNumber);
            }

            /// <summary>
            /// A null other gives a null argument to string.Equals, which returns false.
            /// </summary>
            public bool Equals(EncryptionKey other)
            {
                return IdentificationNumber.Equals(other?.IdentificationNumber);
            }
            #endregion public methods
        }

        //
        // FilteredMeterData
        //
        private class FilteredMeterData
        {
            /// <summary>
            /// This is a manufacturer/ID pair used as a value-equality key. Both parts must match
            /// for two instances to be equal.
            /// </summary>
            public string ManufacturerCode { get; set; }
            public string IdentificationNumber { get; set; }
            public override bool Equals(object obj)
            {
                FilteredMeterData o = obj as FilteredMeterData;
                return o != null
                    && ManufacturerCode.Equals(o.ManufacturerCode)
                    && IdentificationNumber.Equals(o.IdentificationNumber);
            }

            /// <summary>
            /// The hash comes from the concatenated text, so equal pairs always share a hash.
            /// Different pairs such as "AB"/"C123" and "ABC"/"123" also share one, and Equals still
            /// tells them apart.
            /// </summary>
            public override int GetHashCode()
            {
                return (ManufacturerCode + IdentificationNumber).GetHashCode();
            }
        }

        #endregion sub classes
    }
}
