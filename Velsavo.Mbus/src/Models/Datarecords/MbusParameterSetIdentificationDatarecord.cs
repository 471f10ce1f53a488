namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Parameter set identification (VIFE 0Bh); the Modbus master sends the index of the setting here.
	/// </summary>
	public class MbusParameterSetIdentificationDatarecord : AbstractMbus8BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer8bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x0B };

		public byte Index { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			Index = Value;
			return length;
		}
	}
}
