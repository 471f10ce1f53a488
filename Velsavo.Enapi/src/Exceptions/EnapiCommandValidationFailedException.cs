using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.Exceptions
{
    /// <summary> Exception thrown when a command fails validation. </summary>
    public class EnapiCommandValidationFailedException : AbstractEnapiCommandException
    {
        /// <summary>
        /// Both arguments go straight to the base class; message is optional and defaults to null
        /// when the caller gives none.
        /// </summary>
        public EnapiCommandValidationFailedException(EnapiCommand command, string message = null) : base(command, message) { }
    }
}
