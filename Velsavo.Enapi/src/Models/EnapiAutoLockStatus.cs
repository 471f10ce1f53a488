/*
 * Pairs an auto-lock setting with a raw byte array of access groups.
 */
using System;

namespace Velsavo.Enapi.Models
{
    public class EnapiAutoLockStatus
    {
        public EnapiAutoLock AutoLock { get; set; }
        public Byte[] AccessGroups { get; set; }
    }
}
