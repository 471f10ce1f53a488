/*
 * Holds a pulse meter's settings as plain properties, paired with Updated flags that mark which
 * values have been changed. HasUpdatedValues reduces those flags to one answer.
 */
using System;
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;


namespace GalveZa.Models
{
    public class PulseMeterModel
    {
        public string FabricationId { get; set;}
        public EnapiVersion Version { get; set; }
        public string EncryptionKey { get; set; }
        public EnapiMbusMode MbusMode { get; set; }
        public string MeterId { get; set; }
        public ushort TxInterval { get; set; }
        public string NewEncryptionKey { get; set; }
        public MbusVif Vif { get; set; }
        public MbusDeviceType NodeType { get; set; }
        public ulong Pulse { get; set; }
        public EnapiPulseFactor PulseFactor { get; set; }
        public EnapiDueDate DueDate0 { get; set; }
        public EnapiDueDate DueDate1 { get; set; }
        public EnapiDueDate DueDate2 { get; set; }
        public DateTime CurrentClock { get; set; }
        public TimeSpan ClockDiff { get; set; }
        public string Alarm { get; set; }

        #region Pro
        /// <summary>
        /// Assigning a value never sets its flag, because these are plain auto-properties. Code
        /// that edits a setting must also set the matching flag, or HasUpdatedValues will not see
        /// the change.
        /// </summary>
        public bool UpdatedMbusModeInput { get; set; }
        public bool UpdatedMbusModeOutput { get; set; }
        public bool UpdatedMbusFrameFormatOutput { get; set; }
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
        #endregion Pro

        #region HasUpdatedValues

        /// <summary>
        /// True if any of all 13 Updated flags is set. FabricationId, Version, EncryptionKey,
        /// CurrentClock, ClockDiff and Alarm have no flag, so changing only those leaves this
        /// false.
        /// </summary>
        public bool HasUpdatedValues()
        {
            return
                UpdatedMbusModeInput ||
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
        #endregion HasUpdatedValues
    }
}
