namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Bus current: VIFE 58h is 10^-4 A, so one step is 0.1 mA.
	/// </summary>
	public class MbusBusCurrentDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x58 };

		public double Current { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			Current = Value * 0.1;
			return length;
		}
	}
}
