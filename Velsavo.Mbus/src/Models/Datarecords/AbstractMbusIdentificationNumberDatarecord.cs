/*
 * Exposes the record's eight-digit BCD text as an identification number; the all-zero string
 * becomes null, and any other string is kept as read.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	public abstract class AbstractMbusIdentificationNumberDatarecord : AbstractMbus8DigitBcdDatarecord
	{
		public string IdentificationNumber { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			if (BcdString.Equals ("00000000"))
			{
				IdentificationNumber = null;
				return length;
			}
			IdentificationNumber = BcdString;
			return length;
		}
	}
}
