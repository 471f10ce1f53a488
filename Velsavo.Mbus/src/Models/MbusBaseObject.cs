using Velsavo.Helpers;
using System;

namespace Velsavo.Mbus.Models
{
    /// <summary>
    /// Base class for decoded objects
    /// </summary>
    public class MbusBaseObject
    {
        /// <summary>
        /// Manufacturer code, 3 letters based on the addresss
        /// </summary>
        public string ManufacturerCode { get; set; }

        /// <summary>
        /// Identification number
        /// </summary>
        public string IdentificationNumber { get; set; }

        /// <summary>
        /// Version
        /// </summary>
        public byte Version { get; set; }

        /// <summary>
        /// The M-Bus message type describing which side started the communication
        /// </summary>
        public MbusMessageType MbusMessageType { get; set; }
    }
}
