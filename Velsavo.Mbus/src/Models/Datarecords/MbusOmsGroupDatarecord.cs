namespace Velsavo.Mbus.Models.Datarecords
{
	/// <summary>
	/// The smoke detector (SMK2) records, all 32-bit integers.
	/// </summary>
	public class MbusOmsGroupDatarecord
	{
		/// <summary>
		/// Smoke alarm device status word (VIFE 97h 1Dh, as the error message record uses).
		/// </summary>
		public class DeviceStatusSmokeAlarm : AbstractMbus32BitIntegerDatarecord
		{
			public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer32bit;
			public static byte[] VIB_BYTES = new byte[] { 0xFD, 0x97, 0x1D };
		}

		/// <summary>
		/// Number of smoke alarms. The code gives no VIF: manufacturer-specific VIF FFh with VIFE 07h is used.
		/// </summary>
		public class NbrOfAlarms : AbstractMbus32BitIntegerDatarecord
		{
			public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer32bit;
			public static byte[] VIB_BYTES = new byte[] { 0xFF, 0x07 };
		}

		/// <summary>
		/// Number of function tests. The code gives no VIF: manufacturer-specific VIF FFh with VIFE 08h is used.
		/// </summary>
		public class NbrOfFunctionTests : AbstractMbus32BitIntegerDatarecord
		{
			public const Dib.DataCodingType DIB_DATA_CODING = Dib.DataCodingType.Integer32bit;
			public static byte[] VIB_BYTES = new byte[] { 0xFF, 0x08 };
		}
	}
}
