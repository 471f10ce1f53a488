/*
 * Command exception whose message is the encryption-key-required resource format filled in with
 * the command, instead of the base default.
 */
using Velsavo.Enapi.Models;
using Velsavo.Enapi.Resources;

namespace Velsavo.Enapi.Exceptions
{
    public class EnapiCommandEncryptionKeyRequiredException : AbstractEnapiCommandException
    {
        public EnapiCommandEncryptionKeyRequiredException(EnapiCommand command) : base(command, string.Format(Resources.Enapi.EncryptionKeyRequiredException, command))
        {
        }
    }
}
