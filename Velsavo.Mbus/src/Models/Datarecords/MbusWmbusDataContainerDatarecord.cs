namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// A whole wireless M-Bus packet (from its length byte) that a bridge or repeater passes on. The code gives no VIF: manufacturer-specific VIF FFh with VIFE 06h is used.
	/// </summary>
	public class MbusWmbusDataContainerDatarecord : AbstractMbusVariableLengthDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.VariableLength;
		public static byte[] VIB_BYTES = new byte[] { 0xFF, 0x06 };

		public byte[] WmbusDataContainer { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			WmbusDataContainer = Data;
			return length;
		}
	}
}
