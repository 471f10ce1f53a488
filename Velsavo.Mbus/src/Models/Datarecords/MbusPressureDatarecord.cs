namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Pressure in mbar (VIF 68h, 10^-3 bar).
	/// </summary>
	public class MbusPressureDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0x68 };
	}
}
