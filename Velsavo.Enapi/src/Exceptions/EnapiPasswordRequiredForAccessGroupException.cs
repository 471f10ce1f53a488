/*
 * Command exception that records which access group needs a password; the group, which may be
 * null, is both stored and passed as the second format argument of the message.
 */
using Velsavo.Enapi.Models;
using Velsavo.Enapi.Resources;

namespace Velsavo.Enapi.Exceptions
{
    public class EnapiPasswordRequiredForAccessGroupException : AbstractEnapiCommandException
    {
        public byte? RequiredAccessGroup { get; private set; }

        public EnapiPasswordRequiredForAccessGroupException(EnapiCommand command, byte? requiredAccessGroup = null)
            : base(command, string.Format(Resources.Enapi.PasswordRequiredForAccessGroupException, command, requiredAccessGroup))
        {
            this.RequiredAccessGroup = requiredAccessGroup;
        }
    }
}
