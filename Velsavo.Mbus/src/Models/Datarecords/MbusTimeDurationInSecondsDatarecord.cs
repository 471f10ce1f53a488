namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Duration in seconds (VIFE 2Ch, duration since last readout in seconds).
	/// </summary>
	public class MbusTimeDurationInSecondsDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x2C };
	}
}
