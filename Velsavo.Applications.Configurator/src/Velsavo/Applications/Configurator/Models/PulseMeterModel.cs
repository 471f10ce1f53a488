/*
 * Holds a pulse meter's settings, clock readings and alarm text, plus Updated flags that the
 * caller sets by hand to mark edited values. The values and their flags are kept in two separate
 * groups. A new editable value therefore needs its flag added below and also in HasUpdatedValues,
 * which ORs all thirteen flags.
 */
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;
using System;

namespace Velsavo.Applications.Configurator.Models
{
    public class PulseMeterModel
    {
        public string FabricationId { get; set; }
        public EnapiVersion Version { get; set; }

        // Encryption key
        public string EncryptionKey { get; set; }

        public EnapiMbusMode MbusMode { get; set; }

        public bool UpdatedMbusModeInput { get; set; }
        public bool UpdatedMbusModeOutput { get; set; }
        public bool UpdatedMbusFrameFormatOutput { get; set; }

        public string MeterId { get; set; }

        public ushort TxInterval { get; set; }

        public string NewEncryptionKey { get; set; }

        public MbusVif Vif { get; set; }
        public MbusDeviceType NodeType { get; set; }
        public ulong Pulse { get; set; }
        public EnapiPulseFactor PulseFactor { get; set; }
        /// <summary>
        /// Each due date has its own flag, so one can be marked for writing without the other two.
        /// </summary>
        public EnapiDueDate DueDate0 { get; set; }
        public EnapiDueDate DueDate1 { get; set; }
        public EnapiDueDate DueDate2 { get; set; }
        /// <summary>
        /// CurrentClock, ClockDiff and Alarm have no flag, so they never make HasUpdatedValues
        /// true.
        /// </summary>
        public DateTime CurrentClock { get; set; }
        public TimeSpan ClockDiff { get; set; }
        public string Alarm { get; set; }


        public bool UpdatedTxInterval { get; set; }
        public bool UpdatedMeterId { get; set; }
        public bool UpdatedNewEncryptionKey { get; set; }
        public bool UpdatedVif { get; set; }
        public bool UpdatedNodeType { get; set; }
        public bool UpdatedPulse { get; set; }
        public bool UpdatedPulseFactor { get; set; }
        public bool UpdatedDueDate0 { get; set; }
        public bool UpdatedDueDate1 { get; set; }
        public bool UpdatedDueDate2 { get; set; }

        public bool HasUpdatedValues()
        {
            // FabricationId, Version and EncryptionKey are also left out, so editing only them
            // gives false.
            return UpdatedMbusModeInput ||
                   UpdatedMbusModeOutput ||
                   UpdatedMbusFrameFormatOutput ||
                   UpdatedTxInterval ||
                   UpdatedMeterId ||
                   UpdatedNewEncryptionKey ||
                   UpdatedVif ||
                   UpdatedNodeType ||
                   UpdatedPulse ||
                   UpdatedPulseFactor ||
                   UpdatedDueDate0 ||
                   UpdatedDueDate1 ||
                   UpdatedDueDate2;
        }
    }
}
