namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Dimensionless value (VIFE 3Ah), 64-bit integer.
	/// </summary>
	public class MbusDimensionless64BitIntegerDatarecord : AbstractMbus64BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer64bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x3A };
	}
}
