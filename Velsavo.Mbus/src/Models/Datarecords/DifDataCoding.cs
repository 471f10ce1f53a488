/*
 * Data-coding codes for a DIF; 0x08 has no member, so casting it yields an unnamed enum value.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	public enum DifDataCoding : byte
	{
		NoData = 0x00,
		Integer8bit = 0x01,
		Integer16bit = 0x02,
		Integer24bit = 0x03,
		Integer32bit = 0x04,
		Real32bit = 0x05,
		Integer48bit = 0x06,
		Integer64bit = 0x07,
		Bcd2digit = 0x09,
		Bcd4digit = 0x0A,
		Bcd6digit = 0x0B,
		Bcd8digit = 0x0C,
		VariableLength = 0x0D,
		Bcd12digit = 0x0E,
		Special = 0x0F
	}
}
