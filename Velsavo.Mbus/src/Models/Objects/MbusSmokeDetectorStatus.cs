/*
 * Flag values for the 16-bit status mask read by MbusSmokeDetector.
 */
namespace Velsavo.Mbus.Models.Objects
{
    public enum MbusSmokeDetectorStatus : ushort
    {
        LowBattery = 0x02,
        Alarm = 0x04,
        ManualTest = 0x08,
        Malfunction = 0x10,
        SensorHwError = 0x20,
        SensorConnError = 0x40,
        SensorEol = 0x100
    }
}
