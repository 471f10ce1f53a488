/*
 * Groups three 16-bit manufacturer-specific record variants that share one VIB and differ only in
 * their DIB bytes.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	public class MbusManufactureSpecific16BitIntegerDatarecord
	{
		public class Default : AbstractMbus16BitIntegerDatarecord
		{
			public static byte[] DIB_BYTES = new byte[] { 0x02 };
			public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x67 };
		}

		public class Subunit1 : AbstractMbus16BitIntegerDatarecord
		{
			/// <summary>
			/// Each DIB byte with its top bit set is followed by another; the low nibble 2 of 0x82
			/// is Integer16bit.
			/// </summary>
			public static byte[] DIB_BYTES = new byte[] { 0x82, 0x40 };
			public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x67 };
		}

		public class Subunit2 : AbstractMbus16BitIntegerDatarecord
		{
			public static byte[] DIB_BYTES = new byte[] { 0x82, 0x80, 0x40 };
			public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x67 };
		}
	}
}
