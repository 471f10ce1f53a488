// Device stand-in (README, Stand-ins): a plain stand-in for the radio devices the Configurator talks
// to, for machines without one. Start options:
//   [--type repeater|bridge|pulsemeter|pulsecounter|modbusmaster] [--id 12345678] [--model N]
//   [--key 32-hex-AES-key] [--lock] [--interval seconds] [-v] and one of
//   --serial /tmp/ttyVelsavoDevice [--dongle [--remote 10000001[:type]]...]   (wired device or USB dongle)
//   --mqtt 127.0.0.1:1883 --id 12345678                                       (bridge over MQTT)
using System;
using System.Collections.Generic;
using System.Linq;
using Velsavo.Helpers;

namespace Velsavo.DeviceStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string Option(string name, string fallback = null)
            {
                var i = Array.IndexOf(args, name);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
            }
            DeviceKind Kind(string name) => (DeviceKind)Enum.Parse(typeof(DeviceKind), name, true);
            try
            {
                var verbose = args.Contains("-v");
                var id = Option("--id", "00000000");
                var model = Option("--model");
                var device = new Device(Kind(Option("--type", args.Contains("--mqtt") ? "bridge" : "repeater")), id, model == null ? (ushort?)null : ushort.Parse(model))
                {
                    Verbose = verbose,
                    AesKey = Option("--key")?.HexStringToBytes(),
                    AutoLock = args.Contains("--lock"),
                };
                var interval = int.Parse(Option("--interval", "5"));

                if (args.Contains("--mqtt"))
                {
                    var hostPort = Option("--mqtt").Split(':');
                    new MqttSide { Bridge = device, TelegramSeconds = interval }.Run(hostPort[0], hostPort.Length > 1 ? int.Parse(hostPort[1]) : 1883).Wait();
                    return 0;
                }

                var serial = new SerialSide { Device = device, TelegramSeconds = interval, IsDongle = args.Contains("--dongle") };
                if (serial.IsDongle)
                {
                    serial.Device = new Device(DeviceKind.Dongle) { Verbose = verbose };
                    var remotes = args.Select((a, i) => a == "--remote" && i + 1 < args.Length ? args[i + 1] : null).Where(r => r != null).DefaultIfEmpty("10000001:repeater");
                    foreach (var remote in remotes)
                    {
                        var parts = remote.Split(':');
                        serial.Remotes.Add(new Device(Kind(parts.Length > 1 ? parts[1] : "repeater"), parts[0]) { Verbose = verbose, AesKey = device.AesKey, AutoLock = device.AutoLock });
                    }
                }
                serial.Run(Option("--serial", "/tmp/ttyVelsavoDevice"));
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"Device stand-in: {ex.Message}");
                return 1;
            }
        }
    }
}
