namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Relative humidity in whole percent (VIF FBh, VIFE 1Bh).
	/// </summary>
	public class MbusRelativeHumidity8BitIntegerDatarecord : AbstractMbusRelativeHumidity8BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer8bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFB, 0x1B };
	}
}
