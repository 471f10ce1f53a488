/*
 * Declares the M-Bus message-type codes as a byte-backed enumeration, giving each named kind a
 * fixed value.
 */
using Velsavo.Common.Models;
using Velsavo.Mbus.Models;
using Velsavo.Mbus.Models.Datarecords;
using Velsavo.Mbus.Models.Datarecords.Using_doubles_or_strings;
using Velsavo.Mbus.Models.Objects;
using Velsavo.Mbus.Models.ReferenceTables;
using Velsavo.Mbus.Utils;
using Velsavo.Mbus.Utils.LongMessageFrame;

using System.Collections.Concurrent;

namespace Velsavo.Mbus.Models
{
    /// <summary>
    /// Backing with byte keeps each code to one octet.
    /// </summary>
    public enum MbusMessageType : byte { SMOKE_DETECTOR = 0x1A, REPEATER = 0x32 }
}
