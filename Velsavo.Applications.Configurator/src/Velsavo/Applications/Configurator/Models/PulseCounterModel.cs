/*
 * Carries a pulse counter's settings as read, plus the edited values to write back. Most values
 * are paired with an Updated flag, which the caller sets by hand because the auto-properties never
 * set one themselves. HasUpdatedValues ORs all ten flags, so a false result means nothing is
 * marked for writing.
 */
using Velsavo.Enapi.Models;
using Velsavo.Mbus.Models;

namespace Velsavo.Applications.Configurator.Models
{
    public class PulseCounterModel
    {
        public EnapiDeviceId DeviceId { get; set; }
        public EnapiVersion Version { get; set; }
        public EnapiAutoLock AutoLock { get; set; }

        // Encryption key
        public string EncryptionKey { get; set; }
        /// <summary>
        /// The flag belongs to NewEncryptionKey, not EncryptionKey. EncryptionKey has no flag and
        /// is never checked.
        /// </summary>
        public string NewEncryptionKey { get; set; }
        public bool UpdatedNewEncryptionKey { get; set; }

        public EnapiEncryptionMode EncryptionMode { get; set; }
        public bool UpdatedEncryptionMode { get; set; }

        public EnapiMbusMode MbusMode { get; set; }

        /// <summary>
        /// MbusMode has three separate flags for its parts instead of one flag for the whole value.
        /// </summary>
        public bool UpdatedMbusModeInput { get; set; }
        public bool UpdatedMbusModeOutput { get; set; }
        public bool UpdatedMbusFrameFormatOutput { get; set; }

        public ushort TxInterval { get; set; }
        public bool UpdatedTxInterval { get; set; }

        public MbusVif Vif { get; set; }
        public bool UpdatedVif { get; set; }

        public MbusDeviceType NodeType { get; set; }
        public bool UpdatedNodeType { get; set; }

        public ulong Pulse0 { get; set; }
        public bool UpdatedPulse0 { get; set; }
        public ulong Pulse1 { get; set; }
        public bool UpdatedPulse1 { get; set; }

        public bool HasUpdatedValues()
        {
            // DeviceId, Version, AutoLock and EncryptionKey have no flag and never affect the
            // result.
            return UpdatedNewEncryptionKey ||
                   UpdatedEncryptionMode ||
                   UpdatedMbusModeInput ||
                   UpdatedMbusModeOutput ||
                   UpdatedMbusFrameFormatOutput ||
                   UpdatedTxInterval ||
                   UpdatedVif ||
                   UpdatedNodeType ||
                   UpdatedPulse0 ||
                   UpdatedPulse1;
        }
    }
}
