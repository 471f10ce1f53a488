namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Model/version (VIFE 0Ch).
	/// </summary>
	public class MbusModelVersionDatarecord : AbstractMbus8BitIntegerDatarecord
	{
		/// <summary>
		/// Pairs 8-bit integer coding with VIB FD 0C; parsing comes entirely from the base class.
		/// </summary>
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer8bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x0C };
	}
}
