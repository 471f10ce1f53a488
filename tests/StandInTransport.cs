// Test helper: an in-memory serial transport that plays the device stand-in (stubs/DeviceStandIn,
// README Stand-ins). What the program writes goes to the stand-in's device logic; its answers come
// back framed as on the wire, so a communicator runs against it in-process.
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Velsavo.DeviceStandIn;
using Velsavo.Enapi;
using Velsavo.Serial;

namespace Velsavo.Tests
{
    public class StandInTransport : AbstractSerialTransport
    {
        /// <summary>The stand-in: a wired device, or a dongle with its remote devices (IsDongle, Remotes).</summary>
        public SerialSide Side { get; }
        public Device Device => Side.Device;

        private readonly MemoryStream written = new MemoryStream();
        private Task delivery = Task.CompletedTask;

        public StandInTransport(Device device) : this(new SerialSide { Device = device }) { }
        public StandInTransport(SerialSide side) { Side = side; }

        public override Task<string[]> GetAllPortNames() => Task.FromResult(new[] { "/dev/ttyStandIn" });
        public override Task<bool> SetupTransport(SerialConfiguration configuration) => Task.FromResult(true);

        public override Task<bool> WriteTransportData(byte[] data)
        {
            lock (written)
            {
                written.Write(data, 0, data.Length);
                byte[] frame;
                while ((frame = EnapiHelper.DecodePacket(written)) != null)
                    foreach (var packet in Side.Answer(frame)) Send(packet);
            }
            return Task.FromResult(true);
        }

        /// <summary>A wired communicator connected to a new stand-in device.</summary>
        public static async Task<(EnapiWiredCommunicator, Device)> Connect(DeviceKind kind = DeviceKind.Repeater, ushort? hwModel = null)
        {
            var device = new Device(kind, "12345678", hwModel);
            var communicator = new EnapiWiredCommunicator(new StandInTransport(device)) { TimeoutMillis = 2000 };
            if (!await communicator.Connect(new SerialConfiguration("/dev/ttyStandIn"))) throw new System.Exception("Connect failed");
            return (communicator, device);
        }

        /// <summary>Hands a packet from the device to the program: framed, in order, 20 ms later (as the device would).</summary>
        public void Send(byte[] packet)
        {
            var bytes = SerialSide.Encode(packet);
            lock (written) delivery = delivery.ContinueWith(_ => { Thread.Sleep(20); ReceivedTransportData(bytes); });
        }
    }
}
