namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Relative humidity in 0.1 % (VIF FBh, VIFE 1Ah).
	/// </summary>
	public class MbusRelativeHumidity16BitIntegerDatarecord : AbstractMbusRelativeHumidity16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFB, 0x1A };
	}
}
