/*
 * Decodes through the 8-bit base and then copies the one-byte value into ErrorMessage.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Error flags, binary (VIFE 17h), 8-bit.
	/// </summary>
	public class MbusErrorMessage8BitIntegerDatarecord : AbstractMbus8BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer8bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x17 };

		public byte ErrorMessage { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			// The base must run first, since Value is set only inside it.
			int length = base.ProcessData (dataBytes, offset);
			// The value is copied unchanged, so a byte of 0x12 gives 0x12.
			ErrorMessage = Value;
			return length;
		}
	}
}
