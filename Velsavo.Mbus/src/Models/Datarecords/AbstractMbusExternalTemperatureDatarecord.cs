/*
 * Converts the two raw bytes of a 16-bit record into a signed temperature in hundredths of a
 * degree.
 */
using System;
using Velsavo.Helpers;

namespace Velsavo.Mbus.Models.Datarecords
{
	public abstract class AbstractMbusExternalTemperatureDatarecord : AbstractMbus16BitIntegerDatarecord
	{
		public double Temperature { get; private set; }

		internal override int ProcessData (byte[] dataBytes, int offset)
		{
			int length = base.ProcessData (dataBytes, offset);
			if ((Bytes == null) || (Bytes.Length != 2))
				throw new Exception ("Cannot convert MBUS-datarecord into external temperature; missing data");
			// Signed scaling: raw 2150 gives 21.5, and raw -500 gives -5.0.
			Temperature = ByteHelper.BytesToSignedShort(Bytes) * 0.01;
			return length;
		}
	}
}
