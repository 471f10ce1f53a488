namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Data container for a manufacturer-specific protocol (VIFE 76h), e.g. a Modbus slave's answer.
	/// </summary>
	public class MbusManufacturerSpecificProtocolDatarecord : AbstractMbusVariableLengthDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.VariableLength;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x76 };

		public byte[] ManufacturerSpecificProtocol { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			ManufacturerSpecificProtocol = Data;
			return length;
		}
	}
}
