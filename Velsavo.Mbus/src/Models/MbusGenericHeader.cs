/*
 * Base type that gives every header a settable, overridable byte size.
 */
using System;

namespace Velsavo.Mbus.Models
{
    public class MbusGenericHeader
    {
        public virtual UInt32 HeaderSize { get; set; }
    }
}
