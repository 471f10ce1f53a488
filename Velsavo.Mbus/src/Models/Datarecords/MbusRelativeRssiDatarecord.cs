namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Relative RSSI as a repeater heard the meter. The code gives no VIF: manufacturer-specific VIF FFh with VIFE 02h is used.
	/// </summary>
	public class MbusRelativeRssiDatarecord : AbstractMbus8BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer8bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFF, 0x02 };

		public byte Rssi { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			Rssi = Value;
			return length;
		}
	}
}
