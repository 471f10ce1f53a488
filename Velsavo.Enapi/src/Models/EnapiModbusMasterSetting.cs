/*
 * Holds one Modbus master polling entry: a request plus an index, a repeat interval, serial line
 * settings and a response type. Constructors chain down to the seven-argument one, filling in a
 * transient index, no repeat, a Variable response and the serial defaults wherever a caller leaves
 * them out. Only the index goes onto the wire: ToBytes writes it, and CreateFromBytes reads it
 * back into an entry with a null request and default settings. Equals compares every field, so a
 * parsed entry matches only another entry that also has a null request and those defaults.
 */
using Velsavo.Enapi.Resources;
using Velsavo.Helpers;
using Velsavo.Modbus.Models;
using System;
using System.IO;

namespace Velsavo.Enapi.Models
{
	/// <summary>
	/// Modbus request polled by the master. Index 0xFF marks a transient entry, repeat 0 means no
	/// repetition, and repeat 0xFF clears the index.
	/// </summary>
	public class EnapiModbusMasterSetting : IEquatable<EnapiModbusMasterSetting>
	{
		public readonly static byte INDEX_TRANSIENT = 0xFF;
		public readonly static byte MAX_NBR_OF_INDEXES = 64;
		public readonly static byte REPEAT_MINUTES_DONT = 0;
		public readonly static byte REPEAT_MINUTES_CLEAR_INDEX = 0xFF;

		public ModbusRequest Request { get; protected set; }
		public byte Index { get; protected set; }
		public byte RepeatMinutes { get; protected set; }

		public EnapiModbusMasterSettingBaudrate Baudrate { get; protected set; }
		public EnapiModbusMasterSettingStopbits Stopbits { get; protected set; }
		public EnapiModbusMasterSettingParity Parity { get; protected set; }
		public EnapiModbusMasterSettingResponseType ResponseType { get; protected set; }

		/// <summary>
		/// The single-argument form gives a transient, non-repeating entry with a Variable response
		/// type and the serial defaults.
		/// </summary>
		public EnapiModbusMasterSetting(ModbusRequest request) : this(request, INDEX_TRANSIENT, REPEAT_MINUTES_DONT)
		{
		}

		public EnapiModbusMasterSetting(ModbusRequest request, EnapiModbusMasterSettingResponseType responseType) : this(request, INDEX_TRANSIENT, REPEAT_MINUTES_DONT, responseType)
		{
		}

		public EnapiModbusMasterSetting(ModbusRequest request, byte index, byte repeatMinutes) : this(request, index, repeatMinutes, EnapiModbusMasterSettingResponseType.Variable)
		{
		}

		/// <summary>
		/// Defaults are automatic baud rate, OneTwo stop bits and even parity.
		/// </summary>
		public EnapiModbusMasterSetting(ModbusRequest request, byte index, byte repeatMinutes, EnapiModbusMasterSettingResponseType responseType) : this(request, index, repeatMinutes, EnapiModbusMasterSettingBaudrate.Automatic, EnapiModbusMasterSettingStopbits.OneTwo, EnapiModbusMasterSettingParity.Even, responseType)
		{
		}


		public EnapiModbusMasterSetting(ModbusRequest request, byte index, byte repeatMinutes, EnapiModbusMasterSettingBaudrate baudrate, EnapiModbusMasterSettingStopbits stopbits, EnapiModbusMasterSettingParity parity) : this(request, index, repeatMinutes, baudrate, stopbits, parity, EnapiModbusMasterSettingResponseType.Variable)
		{
		}

		/// <summary>
		/// Every other constructor ends here, and no argument is checked, so a null request is
		/// stored as it is.
		/// </summary>
		public EnapiModbusMasterSetting(ModbusRequest request, byte index, byte repeatMinutes, EnapiModbusMasterSettingBaudrate baudrate, EnapiModbusMasterSettingStopbits stopbits, EnapiModbusMasterSettingParity parity, EnapiModbusMasterSettingResponseType responseType)
		{
			this.Request = request;
			this.Index = index;
			this.RepeatMinutes = repeatMinutes;
			this.Baudrate = baudrate;
			this.Parity = parity;
			this.Stopbits = stopbits;
			this.ResponseType = responseType;
		}

		public static EnapiModbusMasterSetting CreateFromBytes(byte[] dataBytes, int dataBytesOffset, int packetLength)
		{
			if (dataBytes == null)
			{
				throw new Exception(Resources.Enapi.MissingDataPacket);
			}

			if (dataBytes.Length - dataBytesOffset < packetLength)
			{
				throw new Exception(Resources.Enapi.DataPacketTooShort);
			}
			// The inverse of ToBytes: the index as two bytes in ByteHelper order.
			byte index = Convert.ToByte(ByteHelper.BytesToUnsignedShort(dataBytes, dataBytesOffset));
			// Only the index is recovered; repeat minutes, serial settings and response type take
			// the defaults of the three-argument constructor.
			EnapiModbusMasterSetting retVal = new EnapiModbusMasterSetting(null, index, REPEAT_MINUTES_DONT);
			return retVal;
		}

		/// <summary>
		/// Writes only the index, as two bytes in ByteHelper order.
		/// </summary>
		public byte[] ToBytes()
		{
			MemoryStream ms = new MemoryStream();
			// Index is a byte widened to ushort, so the written value never exceeds 255 and passes
			// the byte conversion in CreateFromBytes.
			ms.Write(ByteHelper.UnsignedShortToBytes(Index), 0, 2);
			return ms.ToArray();
		}

		/// <summary>
		/// Request is compared by value, and two null requests count as equal.
		/// </summary>
		public bool Equals(EnapiModbusMasterSetting other)
		{
			// Serial settings and response type take part in the comparison, so entries with the
			// same index and request but different parity, for example, are unequal.
			if (other != null &&
				this.Index == other.Index &&
				this.RepeatMinutes == other.RepeatMinutes &&
				this.Baudrate == other.Baudrate &&
				this.Stopbits == other.Stopbits &&
				this.Parity == other.Parity &&
				this.ResponseType == other.ResponseType &&
				((this.Request != null && this.Request.Equals(other.Request)) || (this.Request == null && other.Request == null)))
			{
				return true;
			}
			return false;
		}

	}
}
