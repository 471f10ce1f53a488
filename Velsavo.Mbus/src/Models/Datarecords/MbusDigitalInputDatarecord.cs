/*
 * Decodes through the 16-bit base and then copies the resulting value into DigitalInputMask.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Digital input, binary (VIFE 1Bh).
	/// </summary>
	public class MbusDigitalInputDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x1B };

		public ushort DigitalInputMask { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			// The base must run first, since Value is set only inside it.
			int length = base.ProcessData (dataBytes, offset);
			// The value is copied unchanged, so bytes 05 00 give a mask of 5.
			DigitalInputMask = Value;
			return length;
		}
	}
}
