/*
 * The four function codes a DIF can carry, as byte values.
 */
namespace Velsavo.Mbus.Models.Datarecords
{
	public enum DifFunctionField : byte
	{
		InstantaneousValue = 0x00,
		MaximumValue = 0x01,
		MinimumValue = 0x02,
		ValueDuringErrorState = 0x03
	}
}
