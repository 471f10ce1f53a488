/*
 * Converts a 16-bit record's two bytes into relative humidity in tenths of a percent, rejecting
 * any other byte count.
 */
using System;
using Velsavo.Helpers;

namespace Velsavo.Mbus.Models.Datarecords
{
	public abstract class AbstractMbusRelativeHumidity16BitIntegerDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public double RelativeHumidity { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			if ((Bytes == null) || (Bytes.Length != 2))
				throw new Exception ("Cannot convert MBUS-datarecord into relative humidity; missing data");
			// Raw 455 gives 45.5; a negative raw value stays negative.
			RelativeHumidity = ByteHelper.BytesToSignedShort(Bytes) * 0.1;
			return length;
		}
	}
}
