/*
 * Command exception for a detected autolock, using the base default message.
 */
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.Exceptions
{
    public class EnapiCommandAutolockDetectedException : AbstractEnapiCommandException
    {
        public EnapiCommandAutolockDetectedException(EnapiCommand command) : base(command) { }
    }
}
