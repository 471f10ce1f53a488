/*
 * Base for 64-bit integer data records. ProcessData checks the DIF coding, copies the eight bytes
 * at offset, converts them to an unsigned value through ByteHelper and reports eight bytes
 * consumed.
 */
using log4net;
using Velsavo.Helpers;
using static Velsavo.Mbus.Models.Datarecords.Dib;
using System;

namespace Velsavo.Mbus.Models.Datarecords
{
  public abstract class AbstractMbus64BitIntegerDatarecord : AbstractMbusBaseDatarecord
  {
    #region Protected properties

    protected byte[] Bytes { get; private set; }
    public ulong Value { get; private set; }

    #endregion Protected properties

    #region Internal API AbstractMbusBaseDatarecord overrides (abstracts)

    internal override int ProcessData(byte[] dataBytes, int offset)
    {
      VerifyDataCoding(DataCodingType.Integer64bit);

      Bytes = new byte[8];
      Array.Copy(dataBytes, offset, Bytes, 0, 8);
      Value = ByteHelper.BytesToUnsignedLong(Bytes);
      return 8;
    }

    public override string ToString()
    {
      // Zero-padded to 16 uppercase hex digits, so 255 gives 00000000000000FF.
      return Value.ToString( "X16" );
    }

    #endregion Internal API AbstractMbusBaseDatarecord overrides (abstracts)
  }
}
