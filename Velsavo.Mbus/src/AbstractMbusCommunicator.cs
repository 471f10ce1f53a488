/*
 * Base class for M-Bus transports: a single packetizer, created in the constructor, builds
 * outgoing class 2 data requests and is also fed every incoming byte block, while each subclass
 * supplies the actual send step.
 */
using System;
using log4net;
using System.Threading.Tasks;

namespace Velsavo.Mbus
{
    public abstract class AbstractMbusCommunicator
    {
        /// <summary>
        /// RequestClass2Data awaits this, so a send failure surfaces to its caller.
        /// </summary>
        protected abstract Task TransferPacket(byte[] mbusPacketBytes);

        private static readonly ILog Logger = LogManager.GetLogger(typeof(AbstractMbusCommunicator));

        public MbusPacketizer Packetizer { get; private set; }

        public AbstractMbusCommunicator()
        {
            Packetizer = new MbusPacketizer();
        }

        public async Task RequestClass2Data(byte address)
        {
            var mbusPacketBytes = Packetizer.GenerateRequestClass2DataPacket(address);
            await TransferPacket(mbusPacketBytes);
        }

        /// <summary>
        /// An override that skips the base call leaves the packetizer without the received bytes.
        /// </summary>
        protected virtual void ReceivedData(byte[] mbusDataBytes)
        {
            Packetizer.ProcessReceivedData(mbusDataBytes);
        }
    }
}
