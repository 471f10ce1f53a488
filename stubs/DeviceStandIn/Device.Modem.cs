// Device stand-in (README, Stand-ins): the answers for the modem, internet, Ethernet and certificate
// settings (AbstractEnapiCommunicator.Modem.cs). A Set keeps its value and the Get answers with it;
// defaults are plain values. Certificate files are kept per type until applied.
using System;
using System.Linq;
using System.Text;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using B = Velsavo.Enapi.Models.EnapiBaseCommand;
using E = Velsavo.Enapi.Models.EnapiExtentionTable2Command;
using C = Velsavo.Enapi.Models.EnapiExtentionTable3Command;

namespace Velsavo.DeviceStandIn
{
    public partial class Device
    {
        /// <summary>An uploaded certificate file of one type: its header, its body and when it was applied.</summary>
        public class CertificateSlot
        {
            public uint HeaderTimestamp, AppliedTimestamp;
            public ushort Size, Crc;
            public byte[] Body = new byte[0];
            public int Received;
            public bool Complete => Received >= Size && CrcHelper.Calc(CrcHelper.Algorithm.Crc16Mbus, Body) == Crc;
        }

        /// <summary>Root CA, client certificate, client key (certificate types 1-3).</summary>
        public CertificateSlot[] Certificates { get; } = { new CertificateSlot(), new CertificateSlot(), new CertificateSlot() };

        private static byte[] Text(params string[] values) => Encoding.UTF8.GetBytes(string.Concat(values.Select(v => v + "\0")));

        partial void RegisterModem()
        {
            Handle(B.ENAPI_MODEM_VERSION, p => Reply(B.ENAPI_MODEM_VERSION, Text("Modem 1.0")));
            // GPRS enabled; GPRS active follows it.
            var gprsEnabled = (byte)1;
            Handle(B.ENAPI_MODEM_SETTINGS, p => Reply(B.ENAPI_MODEM_SETTINGS, gprsEnabled, gprsEnabled));
            Handle(B.ENAPI_SET_MODEM_SETTINGS, p => Reply(B.ENAPI_MODEM_SETTINGS, gprsEnabled = p[0], gprsEnabled), 1);
            Setting(B.ENAPI_MODEM_TRANSPORT_TYPE, B.ENAPI_SET_MODEM_TRANSPORT_TYPE, new[] { (byte)EnapiModemTransportType.Mqtt });
            // Start 00:00, every day, once a day (1440 minutes), repeat days unused, every week.
            Setting(B.ENAPI_MODEM_UPLOAD_TIME, B.ENAPI_SET_MODEM_UPLOAD_TIME, new byte[] { 0x00, 0x00, 0x7F, 0x05, 0xA0, 0xFF, 0xFF, 0xFF, 0xFF, 0x01 });
            Setting(B.ENAPI_RANDOM_MODEM_UPLOAD_TIME, B.ENAPI_SET_RANDOM_MODEM_UPLOAD_TIME, new byte[] { 0x00, 0x00 });
            Setting(B.ENAPI_MODEM_ANTENNA, B.ENAPI_SET_MODEM_ANTENNA, new[] { (byte)EnapiModemAntenna.Internal });
            // Configuration window: 600 seconds.
            Setting(B.ENAPI_MODEM_CONFIG_UPTIME, B.ENAPI_SET_MODEM_CONFIG_UPTIME, new byte[] { 0x02, 0x58 });
            Setting(B.ENAPI_INTERNET_SETTINGS, B.ENAPI_SET_INTERNET_SETTINGS, Text("internet", "pool.ntp.org"));
            Setting(B.ENAPI_NETWORK_INTERFACE_POLICY, B.ENAPI_SET_NETWORK_INTERFACE_POLICY, new[] { (byte)EnapiNetworkInterfacePolicy.Dhcp });
            Setting(B.ENAPI_NETWORK_INTERFACE_TYPE, null, new[] { (byte)EnapiNetworkInterfaceType.Ethernet });
            Setting(B.ENAPI_USED_NETWORK_INTERFACE_TYPE, null, new[] { (byte)EnapiUsedNetworkInterfaceType.Gprs });

            // Ethernet (extension table 2): addresses as NUL-terminated text.
            Setting(E.ENAPI_GET_DHCP, E.ENAPI_SET_DHCP, new byte[] { 1 });
            Setting(E.ENAPI_GET_IP_ADDRESS, E.ENAPI_SET_IP_ADDRESS, Text("127.0.0.1"));
            Setting(E.ENAPI_GET_NW_MASK, E.ENAPI_SET_NW_MASK, Text("255.0.0.0"));
            Setting(E.ENAPI_GET_STD_GATEWAY_ADDRESS, E.ENAPI_SET_STD_GATEWAY_ADDRESS, Text("127.0.0.1"));
            Setting(E.ENAPI_GET_DNS_ADDRESS, E.ENAPI_SET_DNS_ADDRESS, Text("127.0.0.1"));
            Setting(E.ENAPI_GET_MAC_ADDRESS, null, Text("02:00:00:00:00:01"));
            Setting(E.ENAPI_GET_NW_STATUS, null, new[] { (byte)EnapiNetworkStatusCode.Connected });

            // Certificates (extension table 3). A header starts a new file of its type; an unknown
            // type is answered as it came, which the program takes as not supported.
            Func<byte, CertificateSlot> slot = type => type >= 1 && type <= 3 ? Certificates[type - 1] : null;
            Handle(C.ENAPI_SET_CA_FILE_HEADER, p =>
            {
                var s = slot(p[0]);
                if (s != null)
                {
                    s.HeaderTimestamp = ByteHelper.BytesToUnsignedInt(p, 1, true);
                    s.Size = ByteHelper.BytesToUnsignedShort(p, 5, true);
                    s.Crc = ByteHelper.BytesToUnsignedShort(p, 7, true);
                    s.Body = new byte[s.Size];
                    s.Received = 0;
                }
                return Reply(C.ENAPI_CA_FILE_HEADER, p.Take(9).ToArray());
            }, 1);
            // Body: [type][offset, 2][bytes] -> [type][bytes taken, 2][completed].
            Handle(C.ENAPI_SEND_CA_FILE_BODY, p =>
            {
                var s = slot(p[0]);
                var offset = ByteHelper.BytesToUnsignedShort(p, 1, true);
                var taken = s == null ? 0 : Math.Max(0, Math.Min(p.Length - 3, s.Size - offset));
                if (taken > 0)
                {
                    Array.Copy(p, 3, s.Body, offset, taken);
                    s.Received = Math.Max(s.Received, offset + taken);
                }
                return Reply(C.ENAPI_CA_FILE_BODY_RESP, new[] { p[0] }.Concat(((ushort)taken).UnsignedShortToBytes(true))
                    .Concat(new[] { (byte)(s != null && s.Received >= s.Size ? 1 : 0) }).ToArray());
            }, 1);
            // Apply: a timestamp per type (0: unchanged); status 0 when applied or unchanged, 1 when
            // the file of that type is missing or incomplete.
            Handle(C.ENAPI_APPLY_CA_FILES, p => Reply(C.ENAPI_APPLY_CA_FILES_RESP, Enumerable.Range(0, 3).Select(i =>
            {
                var timestamp = ByteHelper.BytesToUnsignedInt(p, 4 * i, true);
                if (timestamp == 0) return (byte)0;
                if (!Certificates[i].Complete) return (byte)1;
                Certificates[i].AppliedTimestamp = timestamp;
                return (byte)0;
            }).ToArray()), 1);
            Handle(C.ENAPI_CA_FILE_TIMESTAMPS, p => Reply(C.ENAPI_CA_FILE_TIMESTAMPS, Certificates
                .SelectMany(s => s.AppliedTimestamp.UnsignedIntToBytes(true).Concat(s.HeaderTimestamp.UnsignedIntToBytes(true))).ToArray()));
        }
    }
}
