/*
 * Command exception that keeps the response byte the code could not handle, with the base default
 * message built from the command.
 */
using Velsavo.Enapi.Models;

namespace Velsavo.Enapi.Exceptions
{
    public class EnapiResponseByteNotSupportedException : AbstractEnapiCommandException
    {
        public byte UnsupportedByte { get; private set; }

        public EnapiResponseByteNotSupportedException(EnapiCommand command, byte unsupportedByte) : base(command)
        {
            this.UnsupportedByte = unsupportedByte;
        }
    }
}
