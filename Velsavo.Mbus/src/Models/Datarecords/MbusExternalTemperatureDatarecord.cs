namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// External temperature in 0.01 °C (VIF 65h).
	/// </summary>
	public class MbusExternalTemperatureDatarecord : AbstractMbusExternalTemperatureDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0x65 };
	}
}
