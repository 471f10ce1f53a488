/*
 * Base for variable-length data records. ProcessData checks the DIF coding and reads the LVAR byte
 * at offset, which it maps to a data length. It copies that many following bytes into Data and
 * returns the length plus one for the LVAR byte.
 */
using log4net;
using Velsavo.Helpers;
using static Velsavo.Mbus.Models.Datarecords.Dib;
using System;

namespace Velsavo.Mbus.Models.Datarecords
{
  public abstract class AbstractMbusVariableLengthDatarecord : AbstractMbusBaseDatarecord
  {
    #region Protected properties

    protected byte Lvar { get; private set; }
    protected byte[] Data { get; private set; }

    #endregion Protected properties

    #region Internal API AbstractMbusBaseDatarecord overrides (abstracts)

    internal override int ProcessData(byte[] dataBytes, int offset)
    {
      VerifyDataCoding( DataCodingType.VariableLength);

      Lvar = dataBytes[offset];
      var nbrOfBytes = ConvertLvarToNbrOfBytes(Lvar);

      // First - data field/content
      Data = new byte[nbrOfBytes];
      Array.Copy(dataBytes, 1 + offset, Data, 0, nbrOfBytes);
      // For example, LVAR 5 copies bytes offset+1 to offset+5 and returns 6.
      return 1 + nbrOfBytes;
    }

    protected virtual int ConvertLvarToNbrOfBytes(byte lvar)
    {
      // Values above 0xF6 have no length mapping.
      if (Lvar > 0xF6) throw new Exception("Reserved LVAR");

      int datafieldLength;
      if (Lvar == 0xF6) datafieldLength = 64;
      else if (Lvar == 0xF5) datafieldLength = 48;
      else if (Lvar >= 0xF0) datafieldLength = 4 * (Lvar - 236);
      else if (Lvar >= 0xE0) datafieldLength = Lvar - 224;
      else if (Lvar >= 0xD0) datafieldLength = Lvar - 208;
      else if (Lvar >= 0xC0) datafieldLength = Lvar - 192;
      else datafieldLength = Convert.ToInt32(Lvar);

      return datafieldLength;
    }

    public override string ToString()
    {
      return ByteHelper.ByteArrayToHexString(Data, 0, "0x", " ", "[", "]");
    }
    #endregion Internal API AbstractMbusBaseDatarecord overrides (abstracts)
  }
}
