namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Date and time, type I (VIF 6Dh with a 48-bit data field).
	/// </summary>
	public class MbusDateTimeFormatIDatarecord : AbstractMbusDateTimeFormatIDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer48bit;
		public static byte[] VIB_BYTES = new byte[] { 0x6D };
	}
}
