/*
 * Extends the base M-Bus object with a settable one-byte antenna value.
 */
using Velsavo.Common.Models.DataConvertation;

namespace Velsavo.Mbus.Models.Objects
{
    /// <inheritdoc />
    public class MbusMultiAntennaObject : MbusBaseObject
    {
        public byte Antenna { get; set; }

    }
}
