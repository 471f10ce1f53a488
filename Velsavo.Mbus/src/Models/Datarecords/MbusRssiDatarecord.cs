/*
 * Decodes an RSSI record: the 8-bit base class parses the byte, then ProcessData reads it again as
 * a signed dBm value.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// RSSI in dBm (VIFE 71h), a signed byte.
	/// </summary>
	public class MbusRssiDatarecord : AbstractMbus8BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer8bit;
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x71 };

		public int Rssi { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			// Reads the raw byte as two's complement, so 0xB5 (181) gives -75 dBm.
			Rssi = unchecked((sbyte)Value);
			return length;
		}
	}
}
