/*
 * Holds a Modbus master's settings as plain properties, with boolean flags that the caller sets to
 * mark which parts of the M-Bus mode were edited. HasUpdatedValues reads only those flags.
 */
using Velsavo.Enapi.Models;

namespace Velsavo.Applications.Configurator.Models
{
    public class ModbusMasterModel
    {
        public string Id { get; set; }
        public EnapiVersion Version {get; set; }

        // Encryption key
        public string EncryptionKey { get; set; }

        public EnapiMbusMode MbusMode { get; set; }

        /// <summary>
        /// These three flags all belong to the one MbusMode value. Assigning MbusMode never sets
        /// them, so the caller must set each one itself.
        /// </summary>
        public bool UpdatedMbusModeInput { get; set; }
        public bool UpdatedMbusModeOutput { get; set; }
        public bool UpdatedMbusFrameFormatOutput { get; set; }

        public EnapiModbusMasterSetting[] ModbusSettings { get; set; }

        public bool HasUpdatedValues()
        {
            // Returns true when any flag is set. ModbusSettings has no flag, so editing only it
            // gives false.
            return UpdatedMbusModeInput ||
                   UpdatedMbusModeOutput ||
                   UpdatedMbusFrameFormatOutput;
        }
    }
}
