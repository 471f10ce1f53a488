/*
 * Base for records holding a 12-digit BCD field. ProcessData checks the DIF coding, turns six
 * bytes into a digit string and a number, and returns 6 as the bytes read.
 */
using static Velsavo.Mbus.Models.Datarecords.Dib;
using System;

namespace Velsavo.Mbus.Models.Datarecords
{
  public abstract class AbstractMbus12DigitBcdDatarecord : AbstractMbusBaseDatarecord
  {
    #region Protected properties

    /// <summary>
    /// Keeps the leading zeros that Value drops, and ToString returns it unchanged.
    /// </summary>
    protected string BcdString { get; private set; }
    public ulong Value { get; private set; }

    #endregion Protected properties

    #region Internal API AbstractMbusBaseDatarecord overrides (abstracts)

    internal override int ProcessData(byte[] dataBytes, int offset)
    {
      // Throws unless the DIF coding is 12-digit BCD.
      VerifyDataCoding(DataCodingType.Bcd12digit);

      // Six bytes give twelve digits, last byte first: 56 34 12 00 00 00 gives 000000123456.
      BcdString = ConvertBcdBytesToString(dataBytes, offset, 6);
      // Parses the digit string, so "000000123456" gives 123456; twelve decimal digits always fit
      // in a ulong.
      Value = Convert.ToUInt64(BcdString);
      // Six bytes always, because each byte holds two digits.
      return 6;
    }

    public override string ToString()
    {
      return BcdString;
    }

    #endregion Internal API AbstractMbusBaseDatarecord overrides (abstracts)
  }
}
