namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Bus address (VIF 7Ah); the Modbus master sends its slave's address here.
	/// </summary>
	public class MbusSlaveAddressDatarecord : AbstractMbus8BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer8bit;
		public static byte[] VIB_BYTES = new byte[] { 0x7A };

		public byte SlaveAddress { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			SlaveAddress = Value;
			return length;
		}
	}
}
