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
			if ((Bytes == null) || (Bytes.Length != 8))
				throw new Exception ("Cannot convert MBUS-datarecord into serial");
			// Reverses Bytes in place, so after this call the base class's Bytes are no longer in
			// received order.
			Array.Reverse (Bytes);
			// The reversed order puts the last received byte first in the hex string.
			Serial = ByteHelper.ByteArrayToHexString (Bytes);
			return length;
		}
	}
}
