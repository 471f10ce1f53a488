/*
 * Reads a 16-bit record's two bytes as an unsigned voltage, stored raw with no scaling, after
 * checking that exactly two bytes arrived.
 */
using System;
using Velsavo.Helpers;
namespace Velsavo.Mbus.Models.Datarecords
{
	public abstract class AbstractMbusVoltageDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public ushort Voltage { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			if ((Bytes == null) || (Bytes.Length != 2))
				throw new Exception ("Cannot convert MBUS-datarecord into voltage; missing data");
			Voltage = ByteHelper.BytesToUnsignedShort(Bytes);
			return length;
		}
	}
}
