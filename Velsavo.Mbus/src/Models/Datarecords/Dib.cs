/*
 * Wraps a record's data information block, where the first byte is the DIF and any further bytes
 * are DIFEs. The accessors decode it bitwise. The low DIF nibble selects the data coding, which
 * GetDataFieldLength maps to a byte count, and bits 4 and 5 give the function field. The storage
 * number and subunit are assembled from DIF bit 6 and the DIFE bits. The constructor stores the
 * caller's array reference, not a copy.
 */
using log4net;
using Velsavo.Helpers;
using System;

namespace Velsavo.Mbus.Models.Datarecords
{
  public class Dib
  {
    #region Member/local variable(s)

    private static readonly ILog Logger = LogManager.GetLogger( typeof( Dib ) );
    #endregion Member/local variable(s)

    #region Constructor(s)

    public Dib(byte[] bytes)
    {
      Bytes = bytes;
    }
    
    #endregion Constructor(s)

    #region Public API

    public override string ToString()
    {
      return ByteHelper.ByteArrayToHexString(Bytes, 0, "0x", " ", "[", "]");
    }

    #endregion Public API

    #region Internal properties

    internal byte[] Bytes { get; private set; }

    #endregion Internal properties

    #region Internal helper accessors

    /// <summary>
    /// A null or empty array falls back to 0, which reads as NoData coding.
    /// </summary>
    internal byte Dif => (Bytes != null && Bytes.Length > 0 ) ? Bytes[0] : (byte)0;

    internal DataCodingType DataCoding { get { return (DataCodingType)Convert.ToByte( Dif & 0xF ); } }
    /// <summary>
    /// Returns the data field length in bytes for the coding. Only VariableLength reads dataBytes,
    /// whose byte at offset is the LVAR, and its result includes the LVAR byte itself.
    /// </summary>
    internal int GetDataFieldLength(byte[] dataBytes = null, int offset = 0)
    {
      switch (DataCoding)
      {
        case DataCodingType.NoData: return 0;
        case DataCodingType.Integer8bit: return 1;
        case DataCodingType.Integer16bit: return 2;
        case DataCodingType.Integer24bit: return 3;
        case DataCodingType.Integer32bit: return 4;
        case DataCodingType.Real32bit: return 4;
        case DataCodingType.Integer48bit: return 6;
        case DataCodingType.Integer64bit: return 8;

        case DataCodingType.Bcd2digit: return 1;
        case DataCodingType.Bcd4digit: return 2;
        case DataCodingType.Bcd6digit: return 3;
        case DataCodingType.Bcd8digit: return 4;
        case DataCodingType.Bcd12digit: return 6;

        case DataCodingType.VariableLength:
          // Callers must pass dataBytes for this coding.
          if (dataBytes.Length > offset)
          {
            var lvar = dataBytes[offset];
            if (lvar <= 191) return 1 + lvar;
            // Ranges 202–207 and 218–223 fall through to later checks, e.g. 205 gives 1 + (205 -
            // 208) = -2, a negative length.
            if (lvar <= 201) return 1 + (lvar - 192);
            if (lvar <= 217) return 1 + (lvar - 208);
            if (lvar <= 239) return 1 + (lvar - 224);
            // For example, LVAR 242 gives 1 + 6 * 4 = 25.
            if (lvar <= 244) return 1 + ((lvar - 236) * 4);
            if (lvar == 245) return 1 + 48;
            if (lvar == 246) return 1 + 64;
            throw new Exception("Failed determining variable field length based on LVAR (" + lvar.ToString("X2") + "h)");
          }
          throw new Exception("Failed determining variable field length (missing data)");

        // Special (15) and the unlisted value 8 end up here.
        default: throw new Exception("Unknown datafield coding/length (" + DataCoding.ToString() + ")");
      }
    }

    internal FunctionFieldType FunctionField { get { return (FunctionFieldType)Convert.ToByte((Dif & 0x30) >> 4); } }
    internal int StorageNumber
    {
      get
      {
        // DIF bit 6 becomes bit 0 of the storage number, and each DIFE adds its low nibble four
        // bits above the previous one, starting at bit 1. Example: DIF 0x40 with one DIFE 0x03
        // gives 1 | (3 << 1) = 7. Bytes must be non-null.
        var storageNumber = (Dif & 0x40) >> 6;
        for (int i = 1; i < Bytes.Length; i++)
        {
          int bitOffset = (Bytes[i] & 0xF) << (((i - 1) * 4) + 1);
          storageNumber = storageNumber | bitOffset;
        }
        return storageNumber;
      }
    }

    internal int? Subunit
    {
      get
      {
        int? subunit = null;
        // The result is null when there is no DIFE; otherwise bit 6 of the i-th DIFE becomes bit
        // i-1, so one DIFE 0x40 gives 1.
        if (Bytes.Length > 1)
        {
          subunit = 0;
          for (var i = 1; i < Bytes.Length; i++)
          {
            var tmp = ((Bytes[i] & 0x40) >> 6) << (i - 1);
            subunit = subunit | tmp;
          }
        }
        return subunit;
      }
    }

    #endregion Internal helper accessors

    public enum DataCodingType : byte
    {
      NoData = 0,
      Integer8bit = 1,
      Integer16bit = 2,
      Integer24bit = 3,
      Integer32bit = 4,
      Real32bit = 5,
      Integer48bit = 6,
      Integer64bit = 7,
      Bcd2digit = 9,
      Bcd4digit = 10,
      Bcd6digit = 11,
      Bcd8digit = 12,
      VariableLength = 13,
      Bcd12digit = 14,
      Special = 15
    }

    public enum FunctionFieldType : byte
    {
      InstantaneousValue = 0,
      MaximumValue = 1,
      MinimumValue = 2,
      ValueDuringErrorState = 3
    }
  }
}
