/*
 * A 16-bit integer on-time record that, once the base class has parsed it, copies the decoded
 * Value into Days.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// On time in days (VIF 23h).
	/// </summary>
	public class MbusOnTimeDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		public static byte[] VIB_BYTES = new byte[] { 0x23 };

		public ushort Days { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			// The base parsing must run first so that Value holds this record's number before it
			// is copied.
			int length = base.ProcessData (dataBytes, offset);
			Days = Value;
			return length;
		}
	}
}
