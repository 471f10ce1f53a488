/*
 * Error-message record: a 16-bit integer record whose two bytes are read as an unsigned code.
 */
using System;
using Velsavo.Helpers;

namespace Velsavo.Mbus.Models.Datarecords
{
	public class MbusErrorMessageDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		/// <summary>
		/// DIB 0x02 matches DifDataCoding.Integer16bit, consistent with the 16-bit base class.
		/// </summary>
		public static byte[] DIB_BYTES = new byte[] { 0x02 };
		public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x97, 0x1D };

		public ushort ErrorMessage { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			if ((Bytes == null) || (Bytes.Length != 2))
				throw new Exception ("Cannot convert MBUS-datarecord into error message; missing data");
			// The code is kept as the raw unsigned value with no scaling.
			ErrorMessage = ByteHelper.BytesToUnsignedShort(Bytes);
			return length;
		}
	}
}
