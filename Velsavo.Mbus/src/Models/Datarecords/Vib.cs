/*
 * Wraps a record's value information block. The first byte is the VIF, with checks for the two
 * extension markers. GetAsciiString pulls a length-prefixed text out of the block and decodes it
 * as UTF-8.
 */
using log4net;
using Velsavo.Helpers;
using System;
using System.Text;

namespace Velsavo.Mbus.Models.Datarecords
{
  public class Vib
  {
    #region Member/local variable(s)

    private static readonly ILog Logger = LogManager.GetLogger( typeof( Vib ) );
    #endregion Member/local variable(s)

    #region Constructor(s)

    public Vib(byte[] bytes)
    {
      Bytes = bytes;
    }

    #endregion Constructor(s)

    #region Internal properties

    internal byte[] Bytes { get; private set; }
    #endregion Internal properties

    #region Public API

    public override string ToString()
    {
      return ByteHelper.ByteArrayToHexString(Bytes, 0, "0x", " ", "[", "]");
    }

    #endregion Public API

    #region Internal helper accessors

    internal byte Vif => (Bytes != null && Bytes.Length > 0) ? Bytes[0] : (byte)0;

    internal bool IsFirstExtension => Vif == 0xFB;
    internal bool IsSecondExtension => Vif == 0xFD;

    internal string GetAsciiString()
    {
      string result = null;
      for (var i = 0; i < Bytes.Length; i++)
      {
        // Masking bit 7 lets both 0x7C and 0xFC match. The next byte is the text length, and the
        // text starts right after that length byte.
        if (Convert.ToByte(Bytes[i] & 0x7F) == 0x7C)
        {
          try
          {
            var nbr = Bytes[i + 1];
            var asciiBytes = new byte[nbr];
            Array.Copy(Bytes, i + 2, asciiBytes, 0, nbr);
            result = Encoding.UTF8.GetString(asciiBytes);
            break;
          }
          catch (Exception ex)
          {
            // When the array is too short, the scan logs and moves on to the next index. The
            // method returns null when no marker yields text.
            Logger.Warn($"Failed getting/extracting ASCII string from VIB at index {i}", ex);
          }
        }
      }
      return result;
    }
    #endregion Internal helper accessors
  }
}
