using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.Exceptions
{
    /// <summary> Exception thrown when a command operation fails. </summary>
    public class EnapiOperationFailedException : AbstractEnapiCommandException
    {
        /// <summary>
        /// The command and optional message pass unchanged to the base class, as in the validation
        /// exception.
        /// </summary>
        public EnapiOperationFailedException(EnapiCommand command, string message = null) : base(command, message) { }
    }
}
