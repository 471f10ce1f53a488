/*
 * Represents the header of an ENAPI command and converts it to and from bytes. A header is zero or
 * more extension-table bytes, one command byte and a payload length. The typed Create overloads
 * give each command enum its fixed prefix. The byte-array Create scans raw data for the prefix and
 * the command byte, and reads the payload length from the length field that follows unless the
 * caller supplies it. The first prefix byte decides whether that field is 8 or 16 bits, and the
 * parser, ToBytes and HeaderLength all look this up through GetLengthField. GetCommandType and
 * GetCommandByteAsEnum map a parsed header back to its command enum.
 */
using Velsavo.Helpers;
using System;
using System.IO;
using System.Linq;

namespace Velsavo.Enapi.Models
{
	public class EnapiCommand : IEquatable<EnapiCommand>
	{
		/// <summary>
		/// Prefixes written before the command byte for each extension table. GetCommandType
		/// compares a header against these arrays in full, so FD FA selects table 41 while a lone
		/// FD matches none of them.
		/// </summary>
		public readonly static byte[] ExtentionTable1Bytes = new byte[] { 0xFA };
		public readonly static byte[] ExtentionTable2Bytes = new byte[] { 0xFB };
		public readonly static byte[] ExtentionTable3Bytes = new byte[] { 0xFC };
		public readonly static byte[] ExtentionTable41Bytes = new byte[] { 0xFD, 0xFA };

		/// <summary>
		/// Null, never empty, for base-table commands in both Create paths; GetCommandType and
		/// Equals treat null as the base table.
		/// </summary>
		public byte[] ExtensionBytes { get; private set; }
		public byte CommandByte { get; private set; }
		public uint PayloadLength { get; private set; }

		private EnapiCommand()
		{
		}

		/// <summary>
		/// Each typed overload stores the enum value as the command byte and the table's prefix
		/// array from GetExtensionTableBytes; the payload length defaults to 0.
		/// </summary>
		public static EnapiCommand Create(EnapiBaseCommand command, uint payloadLength = 0)
		{
			EnapiCommand c = new EnapiCommand();
			c.ExtensionBytes = GetExtensionTableBytes<EnapiBaseCommand>();
			c.CommandByte = (byte)command;
			c.PayloadLength = payloadLength;
			return c;
		}
		public static EnapiCommand Create(EnapiExtentionTable1Command command, uint payloadLength = 0)
		{
			EnapiCommand c = new EnapiCommand();
			c.ExtensionBytes = GetExtensionTableBytes<EnapiExtentionTable1Command>();
			c.CommandByte = (byte)command;
			c.PayloadLength = payloadLength;
			return c;
		}
		public static EnapiCommand Create(EnapiExtentionTable2Command command, uint payloadLength = 0)
		{
			EnapiCommand c = new EnapiCommand();
			c.ExtensionBytes = GetExtensionTableBytes<EnapiExtentionTable2Command>();
			c.CommandByte = (byte)command;
			c.PayloadLength = payloadLength;
			return c;
		}
		public static EnapiCommand Create(EnapiExtentionTable3Command command, uint payloadLength = 0)
		{
			EnapiCommand c = new EnapiCommand();
			c.ExtensionBytes = GetExtensionTableBytes<EnapiExtentionTable3Command>();
			c.CommandByte = (byte)command;
			c.PayloadLength = payloadLength;
			return c;
		}

		public static EnapiCommand Create(EnapiExtentionTable41Command command, uint payloadLength = 0)
		{
			EnapiCommand c = new EnapiCommand();
			c.ExtensionBytes = GetExtensionTableBytes<EnapiExtentionTable41Command>();
			c.CommandByte = (byte)command;
			c.PayloadLength = payloadLength;
			return c;
		}

		/// <summary>
		/// Maps a command enum type to its prefix. Base commands get null, and any other enum type
		/// throws.
		/// </summary>
		private static byte[] GetExtensionTableBytes<T>() where T : struct, Enum
		{
			if (typeof(T) == typeof(EnapiBaseCommand))
			{
				return null;
			}
			else if (typeof(T) == typeof(EnapiExtentionTable1Command))
			{
				return ExtentionTable1Bytes;
			}
			else if (typeof(T) == typeof(EnapiExtentionTable2Command))
			{
				return ExtentionTable2Bytes;
			}
			else if (typeof(T) == typeof(EnapiExtentionTable3Command))
			{
				return ExtentionTable3Bytes;
			}
			else if (typeof(T) == typeof(EnapiExtentionTable41Command))
			{
				return ExtentionTable41Bytes;
			}
			throw new Exception($"Unsupported ENAPI command set T");
		}

		/// <summary>
		/// Parses a header that starts at dataBytesOffset. Leading bytes that are
		/// EnapiExtensionTable members are gathered as the prefix, and the first byte that is not
		/// becomes the command byte. Null data, or data that runs out before a command byte,
		/// returns null. When payloadLength is given, the length field is not read at all.
		/// </summary>
		public static EnapiCommand Create(byte[] dataBytes, uint dataBytesOffset = 0, uint? payloadLength = null)
		{
			MemoryStream extensionBytes = new MemoryStream();
			byte? commandByte = null;
			for (uint i = dataBytesOffset; dataBytes != null && i < dataBytes.Length; i++)
			{
				if (EnumHelper.IsValidMember<EnapiExtensionTable>(dataBytes[i]))
				{
					extensionBytes.WriteByte(dataBytes[i]);
				}
				else
				{
					commandByte = dataBytes[i];
					break;
				}
			}
			if (commandByte != null)
			{
				byte[] extensionBytesArray = null;
				if (extensionBytes.Length > 0)
				{
					extensionBytesArray = extensionBytes.ToArray();
				}
				if (payloadLength == null)
				{
					// Header bytes so far are the prefix plus the command byte, and the length
					// field starts right after them.
					uint length = Convert.ToUInt32(extensionBytesArray?.Length ?? 0) + 1;
					uint offset = dataBytesOffset + length;
					uint totalPacketLength = 0;
					EnapiLengthField lengthField = GetLengthField(extensionBytesArray);
					switch (lengthField)
					{
						case EnapiLengthField.ENAPI_LENGTH_FIELD_8BIT:
							if (offset + EnapiConstants.LengthFieldSizeInBytes8Bit > dataBytes.Length)
								throw new Exception($"Missing length-byte while creating/parsing command {ToString(extensionBytesArray, commandByte.Value)}");

							// The length field holds the whole packet length with the header
							// included, so the header size is subtracted below. Example:
							// base-command data 12 07 at offset 0, where 12h is not an
							// extension-table value, reads 07 at index 1 and gives a payload of 7
							// minus (1 plus the 8-bit field size).
							totalPacketLength = dataBytes[offset];
							length += EnapiConstants.LengthFieldSizeInBytes8Bit;
							break;
						case EnapiLengthField.ENAPI_LENGTH_FIELD_16BIT:
							if (offset + EnapiConstants.LengthFieldSizeInBytes16Bit > dataBytes.Length)
								throw new Exception($"Missing length-word while creating/parsing command {ToString(extensionBytesArray, commandByte.Value)}");

							// The 16-bit field is used when the prefix begins with FD. Its byte
							// order is that of ByteHelper.BytesToUnsignedShort, the counterpart of
							// the UnsignedShortToBytes call in ToBytes.
							totalPacketLength = ByteHelper.BytesToUnsignedShort(dataBytes, offset);
							length += EnapiConstants.LengthFieldSizeInBytes16Bit;
							break;
						default:
							throw new Exception($"Invalid length-field {lengthField} when creating/parsing command {ToString(extensionBytesArray, commandByte.Value)}");
					}
					payloadLength = totalPacketLength - length;
				}
				return new EnapiCommand
				{
					ExtensionBytes = extensionBytesArray,
					CommandByte = commandByte.Value,
					PayloadLength = payloadLength.Value
				};
			}
			return null;
		}

		/// <summary>
		/// Returns null for a prefix that matches none of the four table constants, such as a lone
		/// FD taken from parsed data.
		/// </summary>
		public Type GetCommandType()
		{
			if (ExtensionBytes == null)
			{
				return typeof(EnapiBaseCommand);
			}
			else if (MatchesExtensionBytes(ExtentionTable1Bytes))
			{
				return typeof(EnapiExtentionTable1Command);
			}
			else if (MatchesExtensionBytes(ExtentionTable2Bytes))
			{
				return typeof(EnapiExtentionTable2Command);
			}
			else if (MatchesExtensionBytes(ExtentionTable3Bytes))
			{
				return typeof(EnapiExtentionTable3Command);
			}
			else if (MatchesExtensionBytes(ExtentionTable41Bytes))
			{
				return typeof(EnapiExtentionTable41Command);
			}
			return null;
		}

		/// <summary>
		/// Compares lengths first, treating null as length 0, then compares byte by byte. A null
		/// ExtensionBytes therefore matches only a null or empty array.
		/// </summary>
		private bool MatchesExtensionBytes(byte[] bytes)
		{
			bool match = true;
			if ((ExtensionBytes?.Length ?? 0) != (bytes?.Length ?? 0))
			{
				match = false;
			}
			else
			{
				for (int i = 0; i < ExtensionBytes.Length; i++)
				{
					if (ExtensionBytes[i] != bytes[i])
					{
						match = false;
						break;
					}
				}
			}
			return match;
		}

		/// <summary>
		/// Throws unless the header belongs to table T and the command byte is defined in T. Asking
		/// for the wrong table fails even when the byte value exists in that table.
		/// </summary>
		public T GetCommandByteAsEnum<T>() where T : struct, Enum
		{
			if (this.GetCommandType() == typeof(T) && Enum.IsDefined(typeof(T), CommandByte) == true)
			{
				return (T)(object)CommandByte;
			}
			throw new Exception($"Invalid ENAPI command-byte! {CommandByte.ToString("X2")}h is NOT defined in the {typeof(T)} enum");
		}

		/// <summary>
		/// Turns any failure of GetCommandByteAsEnum into null.
		/// </summary>
		public T? TryGetCommandByteAsEnum<T>() where T : struct, Enum
		{
			try
			{
				return GetCommandByteAsEnum<T>();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Equality compares the prefix and the command byte only; PayloadLength is ignored.
		/// </summary>
		public bool Equals(EnapiCommand other)
		{
			if (other != null)
			{
				bool extensionBytesEqual = true;
				if (this.ExtensionBytes == null)
				{
					extensionBytesEqual = (other.ExtensionBytes == null);
				}
				else
				{
					if ((ExtensionBytes?.Length ?? 0) != (other.ExtensionBytes?.Length ?? 0))
					{
						extensionBytesEqual = false;
					}
					else
					{
						for (int i = 0; i < ExtensionBytes.Length; i++)
						{
							if (ExtensionBytes[i] != other.ExtensionBytes[i])
							{
								extensionBytesEqual = false;
							}
						}
					}
				}
				if (extensionBytesEqual)
				{
					return (CommandByte == other.CommandByte);
				}
			}
			return false;
		}

		public override string ToString()
		{
			return ToString(ExtensionBytes, CommandByte);
		}
		/// <summary>
		/// Formats the prefix in hex, then a space, then the command byte in hex, so a base command
		/// shows only its command byte. The method is static so the parser can name a command in
		/// its error messages before an instance exists.
		/// </summary>
		private static string ToString(byte[] extensionBytes, byte commandByte)
		{
			string retVal = ByteHelper.ByteToHexString(commandByte);
			if (extensionBytes != null)
				retVal = ByteHelper.ByteArrayToHexString(extensionBytes) + " " + retVal;
			return retVal;
		}
		/// <summary>
		/// Writes the prefix, the command byte and, unless skipLengthField is set, the total
		/// PacketLength in a field sized by the prefix. The payload itself is not written. The 255
		/// and 65535 limits apply to the whole packet, not to the payload alone.
		/// </summary>
		public byte[] ToBytes(bool skipLengthField = false)
		{
			MemoryStream ms = new MemoryStream();
			if (ExtensionBytes?.Length > 0)
			{
				ms.Write(ExtensionBytes, 0, ExtensionBytes.Length);
			}
			ms.WriteByte(CommandByte);
			if (skipLengthField == false)
			{
				EnapiLengthField lengthField = GetLengthField(ExtensionBytes);
				switch (lengthField)
				{
					case EnapiLengthField.ENAPI_LENGTH_FIELD_8BIT:
						if (PacketLength > 255)
						{
							throw new Exception($"Packet too long ({PacketLength} > 0xFF) for command {this}");
						}
						ms.WriteByte(Convert.ToByte(PacketLength));
						break;
					case EnapiLengthField.ENAPI_LENGTH_FIELD_16BIT:
						if (PacketLength > 65535)
						{
							throw new Exception($"Packet too long ({PacketLength} > 0xFFFF) for command {this}");
						}
						ms.Write(ByteHelper.UnsignedShortToBytes(Convert.ToUInt16(PacketLength)), 0, 2);
						break;
					default:
						throw new Exception($"Invalid length-field {lengthField} when validgenerating command header {this}");
				}
			}
			return ms.ToArray();
		}


		/// <summary>
		/// Total packet size as stored in the length field: the header plus the payload.
		/// </summary>
		public uint PacketLength
		{
			get
			{
				return HeaderLength + PayloadLength;
			}
		}
		/// <summary>
		/// Prefix bytes plus the command byte plus the length field. With table 41 and its two
		/// prefix bytes, this is 3 plus the 16-bit field size.
		/// </summary>
		public uint HeaderLength
		{
			get
			{
				return Convert.ToUInt32(1 + (ExtensionBytes?.Length ?? 0)) + LengthFieldLength;
			}
		}
		public EnapiLengthField LengthField
		{
			get
			{
				return GetLengthField(ExtensionBytes);
			}
		}
		public uint LengthFieldLength
		{
			get
			{
				return GetLengthFieldSize(ExtensionBytes);
			}
		}
		/// <summary>
		/// Only the first prefix byte matters: FD selects a 16-bit field, and any other byte, or no
		/// prefix at all, selects an 8-bit field.
		/// </summary>
		private static EnapiLengthField GetLengthField(byte[] extensionBytes)
		{
			byte? extensionTable = extensionBytes?[0];
			int? extensionTableValue = extensionTable;
			switch (extensionTableValue)
			{
				case 0xFD:
					return EnapiLengthField.ENAPI_LENGTH_FIELD_16BIT;
			}
			return EnapiLengthField.ENAPI_LENGTH_FIELD_8BIT;
		}
		public static uint GetLengthFieldSize(byte[] extensionBytes)
		{
			EnapiLengthField lengthField = GetLengthField(extensionBytes);
			switch (lengthField)
			{
				case EnapiLengthField.ENAPI_LENGTH_FIELD_8BIT:
					return EnapiConstants.LengthFieldSizeInBytes8Bit;
				case EnapiLengthField.ENAPI_LENGTH_FIELD_16BIT:
					return EnapiConstants.LengthFieldSizeInBytes16Bit;
			}
			throw new Exception($"Unsupported length field {lengthField}");
		}
	}
}
