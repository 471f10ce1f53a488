namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Voltage in mV (VIFE 46h, 10^-3 V).
	/// </summary>
	public class MbusVoltageDatarecord : AbstractMbusVoltageDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x46 };
	}
}
