namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Fabrication number (VIF 78h) as a 64-bit integer.
	/// </summary>
	public class MbusSerial64BitIntegerDatarecord : AbstractMbusSerialDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer64bit;
		public static byte[] VIB_BYTES = new byte[] { 0x78 };
	}
}
