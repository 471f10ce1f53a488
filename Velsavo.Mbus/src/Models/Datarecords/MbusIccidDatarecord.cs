namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// ICCID of the modem's SIM. The code gives no VIF: manufacturer-specific VIF FFh with VIFE 05h is used.
	/// </summary>
	public class MbusIccidDatarecord : AbstractMbusVariableLengthDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.VariableLength;
		public static byte[] VIB_BYTES = new byte[] { 0xFF, 0x05 };
	}
}
