namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Message identification number. The code gives no VIF: manufacturer-specific VIF FFh with VIFE 03h is used.
	/// </summary>
	public class MbusMessageIdentificationNumberDatarecord : AbstractMbus32BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer32bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFF, 0x03 };
	}
}
