/*
 * Reads an 8-bit record's single value as whole-percent relative humidity with no scaling.
 */
using System;
namespace Velsavo.Mbus.Models.Datarecords
{
	public abstract class AbstractMbusRelativeHumidity8BitIntegerDatarecord : AbstractMbus8BitIntegerDatarecord
	{
		public double RelativeHumidity { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			// Convert.ToSByte throws OverflowException for values outside -128..127.
			RelativeHumidity = Convert.ToDouble (Convert.ToSByte (Byte));
			return length;
		}
	}
}
