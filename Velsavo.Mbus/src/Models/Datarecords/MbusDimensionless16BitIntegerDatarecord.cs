namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Dimensionless value (VIFE 3Ah), 16-bit integer.
	/// </summary>
	public class MbusDimensionless16BitIntegerDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x3A };
	}
}
