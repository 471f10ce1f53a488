namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Dimensionless value (VIFE 3Ah), 32-bit integer.
	/// </summary>
	public class MbusDimensionless32BitIntegerDatarecord : AbstractMbus32BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer32bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x3A };
	}
}
