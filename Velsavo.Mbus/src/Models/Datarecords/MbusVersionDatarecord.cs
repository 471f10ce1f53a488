/*
 * A 16-bit software version record; after the base class parses the data, the decoded Value is
 * copied into Version.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Software (SVN) version (VIFE 0Fh).
	/// </summary>
	public class MbusVersionDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x0F };

		public ushort Version { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			// Version is a ushort like Value, so 0x020C, for example, is kept as 524 without any
			// conversion.
			Version = Value;
			return length;
		}
	}
}
