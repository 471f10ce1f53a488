/*
 * Groups five 64-bit serial-number record variants; all share VIB 0x78, differ only in their DIB
 * bytes, and decode through the serial base class.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	public class MbusSerialDatarecord
	{
		public class Default : AbstractMbusSerialDatarecord
		{
			/// <summary>
			/// Low nibble 7 matches DifDataCoding.Integer64bit; 0x87 in the subunit variants adds
			/// the top bit, so a further DIB byte follows.
			/// </summary>
			public static byte[] DIB_BYTES = new byte[] { 0x07 };
			public static byte[] VIB_BYTES = new byte[] { 0x78 };
		}

		public class Subunit1 : AbstractMbusSerialDatarecord
		{
			public static byte[] DIB_BYTES = new byte[] { 0x87, 0x40 };
			public static byte[] VIB_BYTES = new byte[] { 0x78 };
		}

		public class Subunit2 : AbstractMbusSerialDatarecord
		{
			public static byte[] DIB_BYTES = new byte[] { 0x87, 0x80, 0x40 };
			public static byte[] VIB_BYTES = new byte[] { 0x78 };
		}

		public class Subunit3 : AbstractMbusSerialDatarecord
		{
			/// <summary>
			/// Differs from Subunit2 only in the middle byte, 0xC0 instead of 0x80.
			/// </summary>
			public static byte[] DIB_BYTES = new byte[] { 0x87, 0xC0, 0x40 };
			public static byte[] VIB_BYTES = new byte[] { 0x78 };
		}

		public class Subunit4 : AbstractMbusSerialDatarecord
		{
			/// <summary>
			/// Four DIB bytes, the longest header of the group.
			/// </summary>
			public static byte[] DIB_BYTES = new byte[] { 0x87, 0x80, 0x80, 0x40 };
			public static byte[] VIB_BYTES = new byte[] { 0x78 };
		}
	}
}
