/*
 * Describes one slot that ties a device type to a suppression timer index, and converts it to and
 * from a three-byte payload of slot, device type and timer index. 0xFF marks an unused slot,
 * device type or index in both directions.
 */
using Velsavo.Enapi.Resources;
using Velsavo.Mbus.Models;
using System;
using System.IO;

namespace Velsavo.Enapi.Models
{
	public class EnapiDeviceTypeSuppressionTimer
	{
		public readonly static byte SLOT_INDEX_UNUSED = 0xFF;
		public readonly static byte DEVICE_TYPE_UNUSED = 0xFF;
		public readonly static byte SUPRESSION_TIMER_INDEX_UNUSED = 0xFF;

		public byte SlotIndex { get; set; }
		public MbusDeviceType? DeviceType { get; protected set; }
		public byte? SuppressionTimerIndex { get; protected set; }

		/// <summary>
		/// Every constructor chains to the three-argument one. Without a slot index, the slot is
		/// SLOT_INDEX_UNUSED.
		/// </summary>
		public EnapiDeviceTypeSuppressionTimer() : this(SLOT_INDEX_UNUSED) { }

		public EnapiDeviceTypeSuppressionTimer(byte slotIndex) : this(slotIndex, null, null) { }

		public EnapiDeviceTypeSuppressionTimer(MbusDeviceType deviceType, byte suppressionTimerIndex) : this(SLOT_INDEX_UNUSED, deviceType, suppressionTimerIndex) { }

		public EnapiDeviceTypeSuppressionTimer(byte slotIndex, MbusDeviceType? deviceType, byte? suppressionTimerIndex)
		{
			SlotIndex = slotIndex;
			DeviceType = deviceType;
			SuppressionTimerIndex = suppressionTimerIndex;
		}

		public static EnapiDeviceTypeSuppressionTimer CreateFromBytes(byte[] dataBytes, uint dataBytesOffset, uint payloadLength)
		{
			if (dataBytes == null)
			{
				throw new Exception(Resources.Enapi.MissingDataPacket);
			}

			// As in the other payload parsers, the subtraction is done as long, so an offset past
			// the end of the data fails here as well.
			if (dataBytes.Length - dataBytesOffset < payloadLength)
			{
				throw new Exception(Resources.Enapi.DataPacketTooShort);
			}
			EnapiDeviceTypeSuppressionTimer retVal = null;
			// A payload of fewer than three bytes returns null. When the slot byte is 0xFF, the
			// other two bytes are ignored and stay null. Example: FF 07 02 parses to an unused
			// slot with both fields null, which ToBytes writes back as FF FF FF.
			if (payloadLength >= 3)
			{
				byte slotIndex = dataBytes[dataBytesOffset];
				MbusDeviceType? deviceType = null;
				byte? suppressionTimerIndex = null;
				if (slotIndex != SLOT_INDEX_UNUSED)
				{
					deviceType = (MbusDeviceType)dataBytes[dataBytesOffset + 1];
					suppressionTimerIndex = dataBytes[dataBytesOffset + 2];
				}
				retVal = new EnapiDeviceTypeSuppressionTimer
				{
					SlotIndex = slotIndex,
					DeviceType = deviceType,
					SuppressionTimerIndex = suppressionTimerIndex,
				};
			}
			return retVal;
		}

		/// <summary>
		/// Always writes exactly three bytes, with null fields written as 0xFF.
		/// </summary>
		public byte[] ToBytes()
		{
			MemoryStream ms = new MemoryStream();
			ms.WriteByte(SlotIndex);
			ms.WriteByte(DeviceType.HasValue ? (byte)DeviceType.Value : DEVICE_TYPE_UNUSED);
			ms.WriteByte(SuppressionTimerIndex.HasValue ? SuppressionTimerIndex.Value : SUPRESSION_TIMER_INDEX_UNUSED);
			return ms.ToArray();
		}
	}
}
