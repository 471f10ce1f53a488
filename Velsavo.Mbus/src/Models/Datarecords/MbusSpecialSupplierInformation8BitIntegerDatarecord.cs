namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Special supplier information (VIFE 67h), 8-bit.
	/// </summary>
	public class MbusSpecialSupplierInformation8BitIntegerDatarecord : AbstractMbus8BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer8bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x67 };
	}
}
