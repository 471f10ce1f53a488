/*
 * Holds a meter filter for a suppression timer and converts it to and from its payload bytes. The
 * filter is a manufacturer, identification number, version and device type, plus an optional timer
 * index. CreateFromBytes reads these from fixed positions. ToBytes writes them in the same order
 * and puts 0xFF wildcards in place of any field left unset.
 */
using Velsavo.Enapi.Resources;
using Velsavo.Helpers;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;
using System;
using System.IO;

namespace Velsavo.Enapi.Models
{
	public class EnapiCustomMeterSuppressionTimer
	{
		/// <summary>
		/// Each wildcard filler has the same width as the field it replaces, so the written payload
		/// keeps the offsets that CreateFromBytes reads.
		/// </summary>
		private static readonly byte[] MANUFACTURER_CODE_ALL = new byte[] { 0xFF, 0xFF };
		private static readonly byte[] IDENTIFICATION_NUMBER_ALL = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };
		private static readonly byte[] VERSION_WILDCARD = new byte[] { 0xFF };
		private static readonly byte[] DEVICE_TYPE_WILDCARD = new byte[] { 0xFF };

		public string ManufacturerCode { get; set; }
		public string IdentificationNumber { get; set; }
		public byte? Version { get; set; }
		public MbusDeviceType? DeviceType { get; set; }
		public byte? SuppressionTimerIndex { get; set; }

		/// <summary>
		/// Needs at least 8 payload bytes: manufacturer 2, identification number 4, version 1,
		/// device type 1. A ninth byte, if present, is the timer index. Shorter payloads return null.
		/// </summary>
		public static EnapiCustomMeterSuppressionTimer CreateFromBytes(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset, uint payloadLength)
		{
			if (dataBytes == null)
			{
				throw new Exception(Resources.Enapi.MissingDataPacket);
			}

			// The subtraction is done as long, so an offset past the end of the data also fails
			// this check instead of wrapping around.
			if (dataBytes.Length - dataBytesOffset < payloadLength)
			{
				throw new Exception(Resources.Enapi.DataPacketTooShort);
			}
			EnapiCustomMeterSuppressionTimer retVal = null;
			if (payloadLength >= 8)
			{
				// Wildcards are not mapped back to null: a parsed 0xFF version or device type
				// stays a value.
				retVal = new EnapiCustomMeterSuppressionTimer
				{
					ManufacturerCode = MbusHelper.BytesToManufacturerCode(dataBytes, dataBytesOffset),
					IdentificationNumber = MbusHelper.BytesToIdentificationNumber(dataBytes, dataBytesOffset + 2, 4),
					Version = dataBytes[dataBytesOffset + 6],
					DeviceType = (MbusDeviceType)dataBytes[dataBytesOffset + 7]
				};
				if (payloadLength >= 9)
				{
					retVal.SuppressionTimerIndex = dataBytes[dataBytesOffset + 8];
				}
			}
			return retVal;
		}

		public byte[] ToBytes(EnapiVersion version)
		{
			MemoryStream ms = new MemoryStream();
			// A null or empty string counts as unset for both the manufacturer code and the
			// identification number.
			if (!string.IsNullOrEmpty(ManufacturerCode))
			{
				var manufacturerCodeBytes = MbusHelper.ManufacturerCodeToBytes(ManufacturerCode);
				ms.Write(manufacturerCodeBytes, 0, manufacturerCodeBytes.Length);
			}
			else
			{
				// If manufacturer code is not specified use wild card
				ms.Write(MANUFACTURER_CODE_ALL, 0, MANUFACTURER_CODE_ALL.Length);
			}

			if (!string.IsNullOrEmpty(IdentificationNumber))
			{
				var identificationNumberBytes = MbusHelper.IdentificationNumberToBytes(IdentificationNumber);
				ms.Write(identificationNumberBytes, 0, identificationNumberBytes.Length);
			}
			else
			{
				// If identification number is not specified use wild card
				ms.Write(IDENTIFICATION_NUMBER_ALL, 0, IDENTIFICATION_NUMBER_ALL.Length);
			}

			// ToBytes writes version before device type, which is the same order
			// CreateFromBytes reads them in.
			if (Version.HasValue)
			{
				ms.WriteByte(Version.Value);
			}
			else
			{
				ms.Write(VERSION_WILDCARD, 0, VERSION_WILDCARD.Length);
			}
			if (DeviceType.HasValue)
			{
				ms.WriteByte((byte)DeviceType.Value);
			}
			else
			{
				ms.Write(DEVICE_TYPE_WILDCARD, 0, DEVICE_TYPE_WILDCARD.Length);
			}
			// The timer index is appended only when it is set, which gives the optional ninth byte
			// that CreateFromBytes checks for.
			if (SuppressionTimerIndex.HasValue)
			{
				ms.WriteByte(SuppressionTimerIndex.Value);
			}
			return ms.ToArray();
		}
	}
}
