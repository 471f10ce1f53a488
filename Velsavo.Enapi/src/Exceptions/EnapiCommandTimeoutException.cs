/*
 * Command exception whose message reuses the query-response timeout resource format, filled in
 * with the command.
 */
using Velsavo.Enapi.Models;
using Velsavo.Enapi.Resources;

namespace Velsavo.Enapi.Exceptions
{
    public class EnapiCommandTimeoutException : AbstractEnapiCommandException
    {
        public EnapiCommandTimeoutException(EnapiCommand command) : base(command, string.Format(Resources.Enapi.TimeoutWaitingForQueryResponse, command))
        {
        }
    }
}
