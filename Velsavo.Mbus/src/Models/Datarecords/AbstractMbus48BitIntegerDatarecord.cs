/*
 * Base for data records whose DIF coding is 48-bit integer. ProcessData checks the coding and
 * keeps the six data bytes as a raw array without numeric conversion. ToString renders those bytes
 * as hex.
 */
using log4net;
using Velsavo.Helpers;
using static Velsavo.Mbus.Models.Datarecords.Dib;
using System;

namespace Velsavo.Mbus.Models.Datarecords
{
  public abstract class AbstractMbus48BitIntegerDatarecord : AbstractMbusBaseDatarecord
  {
    #region Protected properties

    protected byte[] Value { get; set; }

    #endregion Protected properties

    #region Internal API AbstractMbusBaseDatarecord overrides (abstracts)

    internal override int ProcessData(byte[] dataBytes, int offset)
    {
      VerifyDataCoding(DataCodingType.Integer48bit);

      Value = new byte[6];
      // Array.Copy throws if fewer than six bytes remain after offset.
      Array.Copy(dataBytes, offset, Value, 0, 6);
      return 6;
    }

    public override string ToString()
    {
      return ByteHelper.ByteArrayToHexString(Value);
    }

    #endregion Internal API AbstractMbusBaseDatarecord overrides (abstracts)
  }
}
