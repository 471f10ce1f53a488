namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Fabrication number (VIF 78h), 8-digit BCD.
	/// </summary>
	public class MbusFabricationNumberDatarecord : AbstractMbusFabricationNumberDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Bcd8digit;
		public static byte[] VIB_BYTES = new byte[] { 0x78 };
	}
}
