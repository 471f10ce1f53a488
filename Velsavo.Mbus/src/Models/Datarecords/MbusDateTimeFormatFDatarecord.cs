namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Date and time, type F (VIF 6Dh with a 32-bit data field).
	/// </summary>
	public class MbusDateTimeFormatFDatarecord : AbstractMbusDateTimeFormatFDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer32bit;
		public static byte[] VIB_BYTES = new byte[] { 0x6D };
	}
}
