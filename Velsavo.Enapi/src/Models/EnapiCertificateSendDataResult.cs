/*
 * Result of sending certificate data: a 16-bit count of bytes sent and a completion flag.
 */
using System;

namespace Velsavo.Enapi.Models
{
  public class EnapiCertificateSendDataResult
  {
    public UInt16 NbrOfBytesSent { get; set; }
    public Boolean Completed { get; set; }
  }
}
