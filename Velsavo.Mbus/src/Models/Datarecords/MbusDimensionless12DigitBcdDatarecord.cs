namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Dimensionless value (VIFE 3Ah), 12-digit BCD.
	/// </summary>
	public class MbusDimensionless12DigitBcdDatarecord : AbstractMbus12DigitBcdDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Bcd12digit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x3A };
	}
}
