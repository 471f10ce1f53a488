/*
 * Exception for a command that needs a password; it keeps the optional required access level and
 * builds its message from the command and that level.
 */
using Velsavo.Enapi.Models;
using Velsavo.Enapi.Resources;

namespace Velsavo.Enapi.Exceptions
{
    public class EnapiCommandPasswordRequiredException : AbstractEnapiCommandException
    {
        public byte? RequiredAccessLevel { get; private set; }

        public EnapiCommandPasswordRequiredException(EnapiCommand command, byte? requiredAccessLevel = null) 
            : base(command, string.Format(Resources.Enapi.RequiredPasswordWithAccessLevelException, command, requiredAccessLevel)) => RequiredAccessLevel = requiredAccessLevel;
    }
}
