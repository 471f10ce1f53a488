/*
 * Base for 8-bit integer data records. ProcessData checks the DIF coding, reads the single byte at
 * offset into both Byte and Value, and reports one byte consumed.
 */
using Velsavo.Helpers;
using static Velsavo.Mbus.Models.Datarecords.Dib;
using System;

namespace Velsavo.Mbus.Models.Datarecords
{
  public abstract class AbstractMbus8BitIntegerDatarecord : AbstractMbusBaseDatarecord
  {
    #region Protected properties

    protected byte Byte { get; private set; }
    public byte Value { get; private set; }

    #endregion Protected properties

    #region Internal API AbstractMbusBaseDatarecord overrides (abstracts)

    internal override int ProcessData(byte[] dataBytes, int offset)
    {
      VerifyDataCoding( DataCodingType.Integer8bit);

      Byte = dataBytes[offset];
      Value = Byte;
      return 1;
    }

    public override string ToString()
    {
      // Two uppercase hex digits, so 10 gives 0A.
      return Value.ToString("X2");
    }

    #endregion Internal API AbstractMbusBaseDatarecord overrides (abstracts)
  }
}
