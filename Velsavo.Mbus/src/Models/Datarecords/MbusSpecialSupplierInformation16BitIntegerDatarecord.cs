namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Special supplier information (VIFE 67h), 16-bit.
	/// </summary>
	public class MbusSpecialSupplierInformation16BitIntegerDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x67 };
	}
}
