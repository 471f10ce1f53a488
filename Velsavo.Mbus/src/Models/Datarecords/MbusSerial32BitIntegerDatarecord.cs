namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Fabrication number (VIF 78h) as a 32-bit integer.
	/// </summary>
	public class MbusSerial32BitIntegerDatarecord : AbstractMbus32BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer32bit;
		public static byte[] VIB_BYTES = new byte[] { 0x78 };
	}
}
