/*
 * Decodes the base class's four bytes into a DateTime from bit fields; the seconds are always
 * zero.
 */
using System;
namespace Velsavo.Mbus.Models.Datarecords
{
	public abstract class AbstractMbusDateTimeFormatFDatarecord : AbstractMbus32BitIntegerDatarecord
	{
		public DateTime DateTime { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			int second = 0;
			int minute = Bytes[0] & 63;
			int hour = Bytes[1] & 31;
			int day = Bytes[2] & 31;
			int month = Bytes[3] & 15;
			// Year joins Bytes[2] bits 5-7 with Bytes[3] bits 4-7: 0x60 and 0x10 give 3|8, so the
			// year is 2011.
			int year = 2000 + ((Bytes[2] & 224) >> 5 | ((Bytes[3] & 240) >> 1));
			DateTime = new DateTime (year, month, day, hour, minute, second);
			return length;
		}
	}
}
