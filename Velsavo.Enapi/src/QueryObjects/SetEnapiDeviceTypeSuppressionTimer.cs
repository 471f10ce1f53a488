using System;
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.QueryObjects
{
    /// <summary>
    /// Writes a slot of the device type suppression timer table: the mapping's 3 bytes (slot,
    /// device type, timer index). Slot 0xFF adds the mapping in a free slot, which the reply names
    /// (0xFF when the table is full); device type and timer 0xFF clear the slot; all three 0xFF
    /// clear the whole table. The reply is parsed as for the Get.
    /// </summary>
    internal class SetEnapiDeviceTypeSuppressionTimer : GetEnapiDeviceTypeSuppressionTimer
    {
        internal SetEnapiDeviceTypeSuppressionTimer(EnapiDeviceTypeSuppressionTimer deviceTypeSuppressionTimer) : base(deviceTypeSuppressionTimer.SlotIndex)
            => DeviceTypeSuppressionTimer = deviceTypeSuppressionTimer;

        internal override byte[] GenerateRequest(EnapiVersion version)
        {
            var payload = DeviceTypeSuppressionTimer.ToBytes();
            var stream = GenerateRequestMemoryStream(EnapiCommand.Create(EnapiExtentionTable3Command.ENAPI_DEVICE_TYPE_SUPPRESSION_TIMER, Convert.ToUInt32(payload.Length)));
            stream.Write(payload, 0, payload.Length);
            return stream.ToArray();
        }
    }
}
