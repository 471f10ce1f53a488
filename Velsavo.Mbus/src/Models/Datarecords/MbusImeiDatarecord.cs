namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// IMEI of the modem. The code gives no VIF: manufacturer-specific VIF FFh with VIFE 04h is used.
	/// </summary>
	public class MbusImeiDatarecord : AbstractMbusVariableLengthDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.VariableLength;
		public static byte[] VIB_BYTES = new byte[] { 0xFF, 0x04 };
	}
}
