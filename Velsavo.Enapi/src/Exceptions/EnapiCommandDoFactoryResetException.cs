/*
 * Command exception whose message is the factory-reset resource format filled in with the command,
 * instead of the base default.
 */
using Velsavo.Enapi.Models;
using Velsavo.Enapi.Resources;

namespace Velsavo.Enapi.Exceptions
{
    public class EnapiCommandDoFactoryResetException : AbstractEnapiCommandException
    {
        public EnapiCommandDoFactoryResetException(EnapiCommand command) : base(command, string.Format(Resources.Enapi.DoFactoryResetException, command))
        {
        }
    }
}
