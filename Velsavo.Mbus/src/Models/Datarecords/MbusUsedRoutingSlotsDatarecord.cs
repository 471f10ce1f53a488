namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Number of used routing slots. The code gives no VIF: manufacturer-specific VIF FFh with VIFE 01h is used.
	/// </summary>
	public class MbusUsedRoutingSlotsDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFF, 0x01 };
	}
}
