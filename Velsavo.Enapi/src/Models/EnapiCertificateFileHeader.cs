/*
 * Certificate file header: its type, a 32-bit timestamp, a 16-bit size and a 16-bit CRC.
 */
using System;

namespace Velsavo.Enapi.Models
{
  public class EnapiCertificateFileHeader
  {
    public EnapiCertificateType Type { get; set; }
    public UInt32 Timestamp { get; set; }
    public UInt16 Size { get; set; }
    public UInt16 Crc { get; set; }
  }
}
