/*
 * Holds six 32-bit timestamps, one applied and one file-header timestamp for each of the root
 * certificate, the client certificate and the client key certificate.
 */
using System;

namespace Velsavo.Enapi.Models
{
  public class EnapiCertificateTimestamps
  {
    public UInt32 RootCertificateAppliedTimestamp { get; set; }
    public UInt32 RootCertificateFileHeaderTimestamp { get; set; }
    public UInt32 ClientCertificateAppliedTimestamp { get; set; }
    public UInt32 ClientCertificateFileHeaderTimestamp { get; set; }
    public UInt32 ClientKeyCertificateAppliedTimestamp { get; set; }
    public UInt32 ClientKeyCertificateFileHeaderTimestamp { get; set; }
  }
}
