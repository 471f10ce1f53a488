using Velsavo.Helpers;

namespace Velsavo.Mbus.Models.Datarecords
{
  /// <summary>
  /// A record that no mapping knows; its data field is kept raw (null when the DIB gives no
  /// length) so parsing can go on past it.
  /// </summary>
  public class UnknownMbusBaseDatarecord : AbstractMbusBaseDatarecord
  {
    #region Protected properties

    protected byte[] Bytes { get; private set; }

    #endregion Protected properties

    #region Constructor(s)

    public UnknownMbusBaseDatarecord(byte[] bytes)
    {
      Bytes = bytes;
    }

    #endregion Constructor(s)

    public override string ToString()
    {
      return $"DIB: {Dib}, VIB: {Vib}, Data: {(Bytes == null ? "" : ByteHelper.ByteArrayToHexString(Bytes, 0, "0x", " ", "[", "]"))}";
    }
  }
}
