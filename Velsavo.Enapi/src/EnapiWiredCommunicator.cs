/*
 * Sends query objects through the base serial communicator and retries when the device replies
 * that the command is not supported. After the retries are used up, the exception is rethrown;
 * other exceptions pass through untouched. ToString describes the communicator by its serial
 * configuration, or by a not-available text when there is none.
 */
using System.Threading.Tasks;
using log4net;
using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.QueryObjects;
using Velsavo.Serial;

namespace Velsavo.Enapi
{
    public class EnapiWiredCommunicator : Dongle.AbstractEnapiSerialCommunicator
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EnapiWiredCommunicator));

        // There might be occasions where the dongle not is yet initialized (wakeup) when starting using it!
        public const int MAX_NBR_OF_COMMAND_NOT_SUPPORTED_RETRIES = 1;

        public EnapiWiredCommunicator(AbstractSerialTransport transport) : base(transport)
        {
            NbrOfRetries = 0;
        }

        /// <summary>
        /// The loop ends on success, or rethrows once the retries are used up. Any other
        /// exception passes straight through.
        /// </summary>
        protected override async Task QueryDataObjects(AbstractEnapiQueryObject[] queryObjects, int? timeoutMillis = default(int?))
        {
            // With one retry allowed there are at most two attempts. The first not-supported reply
            // leaves 0 retries and loops again, and a second makes the count -1 and rethrows.
            var successful = false;

            var nbrOfRetriesLeft = MAX_NBR_OF_COMMAND_NOT_SUPPORTED_RETRIES;

            do
            {
                try
                {
                    await base.QueryDataObjects(queryObjects, timeoutMillis);
                    successful = true;
                }
                catch(EnapiCommandNotSupportedException ex)
                {
                    nbrOfRetriesLeft--;

                    // The logged count is what remains after this failure.
                    Logger.Warn(string.Format("NOT_SUPPORTED received with {0} retries left...", nbrOfRetriesLeft), ex);

                    if (nbrOfRetriesLeft < 0)
                    {
                        Logger.Info("No more attempts left -- we failed");
                        throw ex;
                    }
                }
            }
            while (!successful);
        }

        public override string ToString()
        {
            var confiString = $"{Resources.Enapi.WiredWithConfig} ";
            // SerialConfig comes from the base class and may be null; then a not-available text is
            // used instead.
            if (SerialConfig != null)
            {
                confiString += SerialConfig.ToString();
            }
            else
            {
                confiString += Resources.Enapi.NotAvailable;
            }

            return confiString;
        }
    }
}
