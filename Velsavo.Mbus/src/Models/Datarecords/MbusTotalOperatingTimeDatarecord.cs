/*
 * A 16-bit integer operating-time record whose parsing copies the base class's decoded Value into
 * Days.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// Operating time in days (VIF 27h).
	/// </summary>
	public class MbusTotalOperatingTimeDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer16bit;
		/// <summary>
		/// A single VIB byte suffices because 27h is a primary VIF, so no FDh extension byte
		/// precedes it.
		/// </summary>
		public static byte[] VIB_BYTES = new byte[] { 0x27 };

		public ushort Days { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			Days = Value;
			return length;
		}
	}
}
