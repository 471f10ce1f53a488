/*
 * Base for records holding a 16-bit integer. ProcessData checks the DIF coding, copies two bytes,
 * decodes them as an unsigned value and returns 2; subclasses call it first and then read Value.
 */
using Velsavo.Helpers;
using static Velsavo.Mbus.Models.Datarecords.Dib;
using System;

namespace Velsavo.Mbus.Models.Datarecords
{
  public abstract class AbstractMbus16BitIntegerDatarecord : AbstractMbusBaseDatarecord
  {
    #region Protected properties

    /// <summary>
    /// Holds a copy of the two raw bytes in wire order.
    /// </summary>
    protected byte[] Bytes { get; private set; }
    public ushort Value { get; private set; }

    #endregion Protected properties

    #region Internal API AbstractMbusBaseDatarecord overrides (abstracts)

    internal override int ProcessData(byte[] dataBytes, int offset)
    {
      // Throws unless the DIF coding is 16-bit integer.
      VerifyDataCoding(DataCodingType.Integer16bit);

      Bytes = new byte[2];
      // Array.Copy throws if fewer than two bytes remain after offset.
      Array.Copy(dataBytes, offset, Bytes, 0, 2);
      // Little-endian on the wire: bytes 34 12 give 0x1234.
      Value = ByteHelper.BytesToUnsignedShort(Bytes);
      return 2;
    }

    public override string ToString()
    {
      // Prints four uppercase hex digits with leading zeros, so 0x00AB gives "00AB".
      return Value.ToString("X4");
    }

    #endregion Internal API AbstractMbusBaseDatarecord overrides (abstracts)
  }
}
