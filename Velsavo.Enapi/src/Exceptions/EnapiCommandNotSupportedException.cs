/*
 * Command exception whose message is the command-not-supported resource format filled in with the
 * command, instead of the base default.
 */
using Velsavo.Enapi.Models;
using Velsavo.Enapi.Resources;

namespace Velsavo.Enapi.Exceptions
{
    public class EnapiCommandNotSupportedException : AbstractEnapiCommandException
    {
        public EnapiCommandNotSupportedException(EnapiCommand command) : base(command, string.Format(Resources.Enapi.CommandNotSupportedException, command))
        {
        }
    }
}
