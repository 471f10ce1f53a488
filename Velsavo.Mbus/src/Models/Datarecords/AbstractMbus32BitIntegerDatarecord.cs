/*
 * Base for records holding a 32-bit integer. ProcessData checks the DIF coding, copies four bytes,
 * decodes them as an unsigned value and returns 4; subclasses call it first and then read Value.
 */
using Velsavo.Helpers;
using static Velsavo.Mbus.Models.Datarecords.Dib;
using System;

namespace Velsavo.Mbus.Models.Datarecords
{
  public abstract class AbstractMbus32BitIntegerDatarecord : AbstractMbusBaseDatarecord
  {
    #region Protected properties

    /// <summary>
    /// Holds a copy of the four raw bytes in wire order.
    /// </summary>
    protected byte[] Bytes { get; private set; }
    public uint Value { get; private set; }

    #endregion Protected properties

    #region Internal API AbstractMbusBaseDatarecord overrides (abstracts)

    internal override int ProcessData(byte[] dataBytes, int offset)
    {
      // Throws unless the DIF coding is 32-bit integer.
      VerifyDataCoding(DataCodingType.Integer32bit);

      Bytes = new byte[4];
      // Array.Copy throws if fewer than four bytes remain after offset.
      Array.Copy(dataBytes, offset, Bytes, 0, 4);
      // Little-endian on the wire: bytes 78 56 34 12 give 0x12345678.
      Value = ByteHelper.BytesToUnsignedInt(Bytes);
      return 4;
    }

    public override string ToString()
    {
      // Prints eight uppercase hex digits with leading zeros, so 0x1234 gives "00001234".
      return Value.ToString("X8");
    }

    #endregion Internal API AbstractMbusBaseDatarecord overrides (abstracts)
  }
}
