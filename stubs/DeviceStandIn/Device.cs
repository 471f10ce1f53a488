// Device stand-in (README, Stand-ins): a plain stand-in for the radio device, not part of the
// product. This file: the transport-independent device logic and its registry. One ENAPI request
// (the query objects one after another) goes in, one reply (the answers one after another) comes out.
// Groups of settings register their answers in Device.<Group>.cs through Setting, Table and Handle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Mbus.Models;

namespace Velsavo.DeviceStandIn
{
    public enum DeviceKind { Repeater, Bridge, PulseMeter, PulseCounter, ModbusMaster, Dongle }

    /// <summary>Slots of an indexed table (accepted repeaters, suppression timers, manual meters...).</summary>
    public class SlotTable
    {
        public byte[][] Slots;
        public byte[] Empty;
        public SlotTable(int slots, byte[] empty)
        {
            Empty = empty;
            Slots = Enumerable.Range(0, slots).Select(i => (byte[])empty.Clone()).ToArray();
        }
        public bool IsUsed(int index) => !Slots[index].SequenceEqual(Empty);
        public int[] Used => Enumerable.Range(0, Slots.Length).Where(IsUsed).ToArray();
        public void Delete(int index) => Slots[index] = (byte[])Empty.Clone();
        public void Clear() { for (int i = 0; i < Slots.Length; i++) Delete(i); }
        /// <summary>Bit i set when slot i is used, least significant bit of the first byte first.</summary>
        public byte[] UsedBitmap(int nbrOfBytes)
        {
            var bits = new byte[nbrOfBytes];
            foreach (var i in Used) if (i / 8 < nbrOfBytes) bits[i / 8] |= (byte)(1 << (i % 8));
            return bits;
        }
    }

    public partial class Device
    {
        public DeviceKind Kind { get; }
        /// <summary>Identification number (8 digits) the device answers to over the radio and MQTT.</summary>
        public string Id { get; }
        public byte VersionNumber { get; set; }
        public ushort Svn { get; set; }
        public MbusDeviceType DeviceType { get; set; }
        public ushort HwModel { get; set; }
        public ushort HwVersion { get; set; } = 1;
        /// <summary>The device's AES key; null while none is set (queries may then come unencrypted).</summary>
        public byte[] AesKey { get; set; }
        /// <summary>Access passwords of groups 1-3, 4 BCD bytes each.</summary>
        public byte[][] Passwords { get; } = { new byte[4], new byte[4], new byte[4] };
        /// <summary>While true, commands of a group whose bit is not in UnlockedGroups answer PASSWORD_REQUIRED.</summary>
        public bool AutoLock { get; set; }
        public byte UnlockedGroups { get; set; }
        public bool Verbose { get; set; }

        private class Entry { public Func<byte[], byte[]> Answer; public byte Group; }
        private readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();
        /// <summary>Stored payload of each Setting, keyed by its get command.</summary>
        public Dictionary<string, byte[]> Values { get; } = new Dictionary<string, byte[]>();

        public Device(DeviceKind kind, string id = "00000000", ushort? hwModel = null)
        {
            Kind = kind;
            Id = id;
            switch (kind)
            {
                case DeviceKind.Repeater: VersionNumber = 11; Svn = 600; DeviceType = MbusDeviceType.RepeaterOrLangenMeter; break;
                case DeviceKind.Bridge: VersionNumber = 31; Svn = 1020; DeviceType = MbusDeviceType.VelsavoBridge; HwModel = 1; break;
                case DeviceKind.PulseMeter: VersionNumber = 5; Svn = 100; DeviceType = MbusDeviceType.OTHER; break;
                case DeviceKind.PulseCounter: VersionNumber = 6; Svn = 100; DeviceType = MbusDeviceType.OTHER; break;
                case DeviceKind.ModbusMaster: VersionNumber = 20; Svn = 100; DeviceType = MbusDeviceType.Velsavo_Modbus_Master_108; break;
                case DeviceKind.Dongle: VersionNumber = 12; Svn = 1600; DeviceType = MbusDeviceType.COM_CONTROLLER; break;
            }
            if (hwModel.HasValue) HwModel = hwModel.Value;
            RegisterCore();
            RegisterIdentity();
            RegisterTimers();
            RegisterModem();
            RegisterTables();
        }

        partial void RegisterIdentity();
        partial void RegisterTimers();
        partial void RegisterModem();
        partial void RegisterTables();

        #region Registry

        public static EnapiCommand Cmd(Enum command, uint payloadLength = 0)
        {
            switch (command)
            {
                case EnapiBaseCommand c: return EnapiCommand.Create(c, payloadLength);
                case EnapiExtentionTable1Command c: return EnapiCommand.Create(c, payloadLength);
                case EnapiExtentionTable2Command c: return EnapiCommand.Create(c, payloadLength);
                case EnapiExtentionTable3Command c: return EnapiCommand.Create(c, payloadLength);
                case EnapiExtentionTable41Command c: return EnapiCommand.Create(c, payloadLength);
            }
            throw new ArgumentException($"Not an ENAPI command: {command}");
        }

        private static string Key(EnapiCommand command) => command.ToString();
        private static string Key(Enum command) => Key(Cmd(command));

        /// <summary>One answer object: the command header (with its length) and the payload.</summary>
        public static byte[] Reply(Enum command, params byte[] payload)
        {
            payload = payload ?? new byte[0];
            return Cmd(command, (uint)payload.Length).ToBytes().Concat(payload).ToArray();
        }

        /// <summary>Answers a command with whatever the function returns (null: no answer).</summary>
        public void Handle(Enum command, Func<byte[], byte[]> answer, byte group = 0)
        {
            entries[Key(command)] = new Entry { Answer = answer, Group = group };
        }

        /// <summary>
        /// A plain setting: a Set stores its payload, and both Set and Get answer with the reply command
        /// (the get command unless given) and the stored payload, or the default while never set.
        /// </summary>
        public void Setting(Enum get, Enum set, byte[] defaultPayload, Enum reply = null, byte group = 1)
        {
            var key = Key(get);
            Values[key] = defaultPayload;
            var answer = reply ?? get;
            Handle(get, p => Reply(answer, Values[key]));
            if (set != null)
                Handle(set, p => p.Length > 0 ? Reply(answer, Values[key] = p) : Reply(EnapiBaseCommand.ENAPI_NACK), group);
        }

        /// <summary>Current payload of a setting (by its get command).</summary>
        public byte[] Value(Enum get) => Values[Key(get)];

        /// <summary>
        /// An indexed table: the first payload byte is the slot index. A Get answers [index][slot]; a Set
        /// stores the rest of its payload in the slot (an empty rest clears it) and answers like the Get.
        /// </summary>
        public SlotTable Table(Enum get, Enum set, int slots, byte[] empty, Enum reply = null, byte group = 1)
        {
            var table = new SlotTable(slots, empty);
            var answer = reply ?? get;
            Func<int, byte[]> slotReply = i => Reply(answer, new[] { (byte)i }.Concat(i < slots ? table.Slots[i] : empty).ToArray());
            Handle(get, p => slotReply(p[0]));
            if (set != null)
                Handle(set, p =>
                {
                    if (p[0] < slots) table.Slots[p[0]] = p.Length > 1 ? p.Skip(1).ToArray() : (byte[])empty.Clone();
                    return slotReply(p[0]);
                }, group);
            return table;
        }

        #endregion

        #region Processing

        /// <summary>
        /// Answers one request: every query object in it, in order. Returns the answers one after
        /// another, or null when there is nothing to answer.
        /// </summary>
        public byte[] Process(byte[] request)
        {
            lock (entries)
            {
                var replies = new MemoryStream();
                uint offset = 0;
                while (request != null && offset < request.Length)
                {
                    EnapiCommand command;
                    try { command = EnapiCommand.Create(request, offset); }
                    catch { command = null; }
                    if (command == null || command.PacketLength < command.HeaderLength || offset + command.PacketLength > request.Length)
                    {
                        Log($"Malformed request at {offset}: {ByteHelper.ByteArrayToHexString(request, 0, "", " ")}");
                        replies.Write(Reply(EnapiBaseCommand.ENAPI_NACK), 0, 2);
                        break;
                    }
                    var payload = new byte[command.PayloadLength];
                    Array.Copy(request, offset + command.HeaderLength, payload, 0, payload.Length);
                    offset += command.PacketLength;

                    var answer = Answer(command, payload);
                    Log($"{Kind} {Id}: {command} [{ByteHelper.ByteArrayToHexString(payload, 0, "", " ")}] -> {(answer == null ? "-" : ByteHelper.ByteArrayToHexString(answer, 0, "", " "))}");
                    if (answer != null) replies.Write(answer, 0, answer.Length);
                }
                return replies.Length > 0 ? replies.ToArray() : null;
            }
        }

        private byte[] Answer(EnapiCommand command, byte[] payload)
        {
            if (!entries.TryGetValue(Key(command), out var entry))
                return Reply(EnapiBaseCommand.ENAPI_MESSAGE_NOT_SUPPORTED);
            var groupBit = entry.Group > 0 ? (byte)(1 << (entry.Group - 1)) : (byte)0;
            if (AutoLock && groupBit != 0 && (UnlockedGroups & groupBit) == 0)
                return Reply(EnapiBaseCommand.ENAPI_PASSWORD_REQUIRED, groupBit);
            try
            {
                return entry.Answer(payload);
            }
            catch (Exception ex)
            {
                // A payload the command can't take (too short, bad index): the device refuses it.
                Log($"Refused {command}: {ex.Message}");
                return Reply(EnapiBaseCommand.ENAPI_NACK);
            }
        }

        public void Log(string text)
        {
            if (Verbose) Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {text}");
        }

        #endregion
    }
}
