/*
 * Decodes a six-byte integer record into a DateTime, reading second, minute, hour, day and month
 * from masked bits of Value.
 */
using System;
namespace Velsavo.Mbus.Models.Datarecords
{
	public abstract class AbstractMbusDateTimeFormatIDatarecord : AbstractMbus48BitIntegerDatarecord
	{
		public DateTime DateTime { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			// Any length other than six is rejected before indexing.
			if ((Value == null) || (Value.Length != 6))
				throw new Exception ("Cannot convert MBUS-datarecord into date-time; missing data");
			int second = Value [0] & 63;
			int minute = Value [1] & 63;
			int hour = Value [2] & 31;
			int day = Value [3] & 31;
			int month = Value [4] & 15;
			int year = 2000 + ((Value [3] & 224) >> 5 | ((Value [4] & 240) >> 1));
			// A zero day or month makes the DateTime constructor throw.
			DateTime = new DateTime (year, month, day, hour, minute, second);
			return length;
		}
	}
}
