/*
 * Common base of the data records. It holds the DIB and VIB that describe a record and offers the
 * coding check and BCD conversion used by subclasses. ProcessData reads a record's data field at
 * an offset and returns how many bytes it consumed, so the caller can step to the next record.
 */
using log4net;
using Velsavo.Helpers;
using System;

namespace Velsavo.Mbus.Models.Datarecords
{
  public abstract class AbstractMbusBaseDatarecord
  {
    #region Member/local variable(s)

    private static readonly ILog Logger = LogManager.GetLogger( typeof( AbstractMbusBaseDatarecord ) );
    #endregion Member/local variable(s)
    #region Properties

    internal Dib Dib { get; set; }
    internal Vib Vib { get; set; }

    #endregion Properties

    #region Protected utility methods

    protected void VerifyDataCoding(Dib.DataCodingType expectedCoding)
    {
      // Dib must be assigned before ProcessData runs, because every subclass calls this check
      // first.
      if (this.Dib.DataCoding != expectedCoding) throw new Exception("Unexpected DIF coding " + this.Dib.DataCoding.ToString("X") + ", when expecting " + expectedCoding.ToString("X"));
    }

    protected string ConvertBcdBytesToString(byte[] bcdBytes, int offset, int nbrOfBytes)
    {
      if(bcdBytes == null || offset + nbrOfBytes > bcdBytes.Length)
      {
        throw new ArgumentException("No, or not enough, bytes available to extract desired BCD string bytes");
      }

      var bcdString = "";

      // The bytes are read last to first, so 78 56 34 12 gives "12345678".
      for (var i = nbrOfBytes - 1; i >= 0; i--)
      {
        var b = bcdBytes[offset + i];
        bcdString += ByteHelper.ByteToHexString(b, "", '0', 2);
      }

      // Must be all digits now
      for(var i = 0; i < bcdString.Length; i++)
      {
        // This rejects nibbles A to F, which hex formatting would otherwise let through.
        if (!char.IsDigit(bcdString[i])) throw new ArgumentException("BCD bytes contains non-digit character(s)");
      }

      return bcdString;
    }
    #endregion Protected utility methods

    #region Internal API

    internal virtual int ProcessData(byte[] dataBytes, int offset)
    {
      // This baseclass implementation does nothing
      return 0;
    }

    #endregion Internal API
  }
}
