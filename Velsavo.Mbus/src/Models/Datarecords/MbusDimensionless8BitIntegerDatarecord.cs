namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Dimensionless value (VIFE 3Ah), 8-bit integer.
	/// </summary>
	public class MbusDimensionless8BitIntegerDatarecord : AbstractMbus8BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer8bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x3A };
	}
}
