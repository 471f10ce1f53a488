using System;
using Velsavo.Helpers;
namespace Velsavo.Mbus.Models.Datarecords
{
	public abstract class AbstractMbusSerialDatarecord : AbstractMbus64BitIntegerDatarecord
	{
		public string Serial { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			if ((Value == null) || (Value.Length != 8))
				throw new Exception ("Cannot convert MBUS-datarecord into serial");
			// Reverses Value in place, so after this call the base class's Value is no longer in
			// received order.
			Array.Reverse (Value);
			// The reversed order puts the last received byte first in the hex string.
			Serial = ByteHelper.ByteArrayToHexString (Value);
			return length;
		}
	}
}
