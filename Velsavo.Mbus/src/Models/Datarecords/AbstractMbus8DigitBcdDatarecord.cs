/*
 * Base for 8-digit BCD data records. ProcessData checks the DIF coding and turns the four bytes at
 * offset into a digit string through the base helper; ToString returns that string.
 */
using Velsavo.Helpers;
using static Velsavo.Mbus.Models.Datarecords.Dib;

namespace Velsavo.Mbus.Models.Datarecords
{
  public abstract class AbstractMbus8DigitBcdDatarecord : AbstractMbusBaseDatarecord
  {
    #region Protected properties

    protected string BcdString { get; private set; }

    #endregion Protected properties

    #region Internal API AbstractMbusBaseDatarecord overrides (abstracts)

    internal override int ProcessData(byte[] dataBytes, int offset)
    {
      VerifyDataCoding( DataCodingType.Bcd8digit);

      // Throws ArgumentException on short input or on any nibble above 9.
      BcdString = ConvertBcdBytesToString(dataBytes, offset, 4);
      return 4;
    }

    public override string ToString()
    {
      return BcdString;
    }

    #endregion Internal API AbstractMbusBaseDatarecord overrides (abstracts)
  }
}
