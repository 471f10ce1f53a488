/*
 * Only declares the coding and VIB bytes, and the 32-bit base does all of the decoding.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Cumulation counter (VIFE 61h).
	/// </summary>
	public class MbusCumulativeCounterDatarecord : AbstractMbus32BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer32bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x61 };
	}
}
