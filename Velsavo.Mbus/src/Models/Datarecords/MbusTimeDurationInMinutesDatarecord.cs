namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Duration in minutes (VIFE 2Dh, duration since last readout in minutes).
	/// </summary>
	public class MbusTimeDurationInMinutesDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x2D };
	}
}
