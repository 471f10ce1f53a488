/*
 * Groups a certificate file's header, its file name and its raw bytes.
 */
using System;

namespace Velsavo.Enapi.Models
{
  public class EnapiCertificateFile
  {
    public EnapiCertificateFileHeader Header { get; set; }
    public String Filename { get; set; }
    public Byte[] Data { get; set; }
  }
}
