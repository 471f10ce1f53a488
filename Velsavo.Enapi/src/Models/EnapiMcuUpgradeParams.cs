/*
 * Plain data holder for one MCU firmware upgrade: the target hardware model and version, the
 * firmware version and the firmware URL.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiMcuUpgradeParams
    {
        public byte HardwareModel { get; set; }

        public byte HardwareVersion { get; set; }

        public ushort FirmwareVersion { get; set; }

        public string FirmwareUrl { get; set; }
    }
}
