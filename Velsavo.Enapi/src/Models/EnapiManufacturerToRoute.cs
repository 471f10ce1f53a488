/*
 * Describes one entry of a manufacturer routing list: a slot index and a manufacturer code,
 * optionally narrowed by device type, version and a filter-suppression setting. CreateFromBytes
 * and ToBytes share one positional layout: the index, then two manufacturer bytes, then the
 * optional fields in that order.
 */
using Velsavo.Enapi.Resources;
using Velsavo.Helpers;
using Velsavo.Mbus;
using Velsavo.Mbus.Models;
using System;
using System.IO;

namespace Velsavo.Enapi.Models
{
	public class EnapiManufacturerToRoute : IEquatable<EnapiManufacturerToRoute>
	{
		private readonly static byte[] MANUFACTURER_WILDCARD = new byte[] { 0xFF, 0xFF };
		public readonly static byte MAX_NBR_OF_INDEXES = 12;

		public byte Index { get; protected set; }
		public string ManufacturerCode { get; protected set; }
		public MbusDeviceType? DeviceType { get; internal set; }
		public byte? Version { get; internal set; }
		public EnapiManufacturerToRouteFilterSuppression? FilterSuppression { get; internal set; }

		public EnapiManufacturerToRoute(byte index, string manufacturerCode) : this(index, manufacturerCode, null, null, null) { }

		public EnapiManufacturerToRoute(byte index, string manufacturerCode, MbusDeviceType? deviceType, byte? version, EnapiManufacturerToRouteFilterSuppression? filterSuppression)
		{
			Index = index;
			ManufacturerCode = manufacturerCode;
			DeviceType = deviceType;
			Version = version;
			FilterSuppression = filterSuppression;
		}

		public static EnapiManufacturerToRoute CreateFromBytes(EnapiVersion version, byte[] dataBytes, uint dataBytesOffset, uint payloadLength)
		{
			if (dataBytes == null)
			{
				throw new Exception(Resources.Enapi.MissingDataPacket);
			}

			// At least three bytes are required, for the index and the two manufacturer bytes.
			// Shorter payloads throw instead of returning null.
			if (dataBytes.Length - dataBytesOffset < payloadLength || payloadLength < 3)
			{
				throw new Exception(Resources.Enapi.DataPacketTooShort);
			}

			byte index = dataBytes[dataBytesOffset];
			string manufacturerCode = MbusHelper.BytesToManufacturerCode(dataBytes, dataBytesOffset + 1);

			EnapiManufacturerToRoute retVal = new EnapiManufacturerToRoute(index, manufacturerCode);
			// Each optional field is read only when the payload reaches its position. A 4-byte
			// payload sets DeviceType and leaves Version and FilterSuppression null.
			if (payloadLength >= 4)
			{
				retVal.DeviceType = (MbusDeviceType)dataBytes[dataBytesOffset + 3];
			}
			if (payloadLength >= 5)
			{
				retVal.Version = dataBytes[dataBytesOffset + 4];
			}
			if (payloadLength >= 6)
			{
				retVal.FilterSuppression = (EnapiManufacturerToRouteFilterSuppression)dataBytes[dataBytesOffset + 5];
			}
			return retVal;
		}

		public byte[] ToBytes(EnapiVersion version)
		{
			MemoryStream ms = new MemoryStream();
			ms.WriteByte(Index);
			// A null or empty manufacturer code is written as the FF FF wildcard.
			if (!string.IsNullOrEmpty(ManufacturerCode))
			{
				var bytes = MbusHelper.ManufacturerCodeToBytes(ManufacturerCode);
				ms.Write(bytes, 0, bytes.Length);
			}
			else
			{
				// If manufacturer code is not specified use wild card
				ms.Write(MANUFACTURER_WILDCARD, 0, MANUFACTURER_WILDCARD.Length);
			}
			// The optional bytes carry no tag, so CreateFromBytes reads the fourth, fifth and
			// sixth bytes as device type, version and filter suppression. A later field comes back
			// to its own property only when the fields before it are set.
			if (this.DeviceType.HasValue)
			{
				ms.WriteByte((byte)DeviceType.Value);
			}
			if (this.Version.HasValue)
			{
				ms.WriteByte(this.Version.Value);
			}
			if (this.FilterSuppression.HasValue)
			{
				ms.WriteByte((byte)this.FilterSuppression.Value);
			}
			return ms.ToArray();
		}

		/// <summary>
		/// Entries are equal when their index and manufacturer code match, using ordinal string
		/// comparison. The optional fields are ignored.
		/// </summary>
		public bool Equals(EnapiManufacturerToRoute other)
		{
			if (other != null && this.Index == other.Index && string.Equals(this.ManufacturerCode, other.ManufacturerCode))
			{
				return true;
			}
			return false;
		}
	}
}
