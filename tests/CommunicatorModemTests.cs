using System;
using System.Linq;
using System.Threading.Tasks;
using Velsavo.DeviceStandIn;
using Velsavo.Enapi;
using Velsavo.Enapi.Exceptions;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Velsavo.Serial;
using Xunit;
using B = Velsavo.Enapi.Models.EnapiBaseCommand;

namespace Velsavo.Tests
{
    /// <summary>
    /// Modem, internet, Ethernet and certificate settings: the wired communicator against
    /// the device stand-in (a bridge); one round trip per wire shape, and the certificate errors.
    /// </summary>
    public class CommunicatorModemTests
    {
        private static Task<(EnapiWiredCommunicator, Device)> Connect() => StandInTransport.Connect(DeviceKind.Bridge);

        [Fact]
        public async Task ModemSettingsAreSetAndReadBack()
        {
            var (c, device) = await Connect();
            Assert.Equal("Modem 1.0", await c.GetModemVersion());
            Assert.Equal(EnapiModemAntenna.External, await c.SetModemAntenna(EnapiModemAntenna.External));
            Assert.Equal(EnapiModemAntenna.External, await c.GetModemAntenna());
            Assert.Equal(EnapiModemTransportType.Ftp, await c.SetModemTransportType(EnapiModemTransportType.Ftp));
            Assert.Equal(EnapiModemTransportType.Ftp, await c.GetModemTransportType());
            Assert.Equal(300, await c.SetModemConfigUptime(300));
            // 300 is stored as 0x01 0x2C, high byte first.
            Assert.Equal(new byte[] { 0x01, 0x2C }, device.Value(B.ENAPI_MODEM_CONFIG_UPTIME));
            Assert.Equal(300, await c.GetModemConfigUptime());

            var modem = await c.SetModemSettings(new EnapiModemSettings { GprsEnabled = false });
            Assert.False(modem.GprsEnabled);
            Assert.False(modem.GprsActive);

            // A bridge at version 31 / SVN 1020 / HW model 1 takes the weekly repeat fields too.
            var upload = new EnapiModemUploadTime { StartTime = 90, DaysOfWeek = new[] { DayOfWeek.Monday, DayOfWeek.Friday }, Interval = 60, RepeatWeekly = 2, RepeatWeeklyDays = 5 };
            await c.SetModemUploadTime(upload);
            // Layout traced: 0x005A is start time 90, 0x22 sets bits 1 and 5 for Monday and
            // Friday, 0x003C is interval 60, then four bytes 0, 0, 0, 5 for RepeatWeeklyDays and a
            // last byte 2 for RepeatWeekly.
            Assert.Equal(new byte[] { 0x00, 0x5A, 0x22, 0x00, 0x3C, 0, 0, 0, 5, 2 }, device.Value(B.ENAPI_MODEM_UPLOAD_TIME));
            upload = await c.GetModemUploadTime();
            // Reading back gives the repeat fields as non-null values because this bridge takes
            // them.
            Assert.Equal((90, 60, (byte?)2, (uint?)5), (upload.StartTime, upload.Interval, upload.RepeatWeekly, upload.RepeatWeeklyDays));
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Friday }, upload.DaysOfWeek);

            // Optional trailing bytes: without auth mode and SNI only the TLS byte goes out.
            var security = await c.SetInternetSecurity(new EnapiInternetSecurity { Tls = EnapiTls.UseTls13 });
            // The answer leaves Authmode and SNI null because they were never sent.
            Assert.Equal((EnapiTls.UseTls13, (EnapiAuthmode?)null, (bool?)null), (security.Tls, security.Authmode, security.SNI));
            security = await c.SetInternetSecurity(new EnapiInternetSecurity { Tls = EnapiTls.UseTls12, Authmode = EnapiAuthmode.Required, SNI = true });
            Assert.Equal((EnapiTls.UseTls12, (EnapiAuthmode?)EnapiAuthmode.Required, (bool?)true), (security.Tls, security.Authmode, security.SNI));
        }

        [Fact]
        public async Task TextSettingsAreSetAndReadBack()
        {
            var (c, _) = await Connect();
            // Host, port, user name and password go out as text and come back unchanged, the port
            // included as a string.
            var comm = await c.SetModemCommSettings(new EnapiModemCommSettings { Host = "127.0.0.1", Port = "8883", Username = "user", Password = "secret" });
            Assert.Equal(("127.0.0.1", "8883", "user", "secret"), (comm.Host, comm.Port, comm.Username, comm.Password));
            comm = await c.GetModemCommSettings();
            Assert.Equal(("127.0.0.1", "8883", "user", "secret"), (comm.Host, comm.Port, comm.Username, comm.Password));

            Assert.Equal("meters/in", await c.SetModemCommParam("meters/in"));
            Assert.Equal("meters/in", await c.GetModemCommParam());
            Assert.True(await c.SetModemCommAlwaysOnline(true));
            Assert.True(await c.GetModemCommAlwaysOnline());

            // An empty NTP string round-trips as empty.
            var internet = await c.SetInternetSettings(new EnapiInternetSettings { APN = "apn.example", NTP = "" });
            Assert.Equal(("apn.example", ""), (internet.APN, internet.NTP));
            internet = await c.GetInternetSettings();
            Assert.Equal(("apn.example", ""), (internet.APN, internet.NTP));
        }

        [Fact]
        public async Task EthernetSettingsAreSetThenApplied()
        {
            var (c, _) = await Connect();
            Assert.Equal(EnapiNetworkInterfaceType.Ethernet, await c.GetNetworkInterfaceType());
            Assert.Equal(EnapiUsedNetworkInterfaceType.Gprs, await c.GetUsedNetworkInterfaceType());
            Assert.Equal(EnapiNetworkInterfacePolicy.PreferLan, await c.SetNetworkInterfacePolicy(EnapiNetworkInterfacePolicy.PreferLan));
            Assert.False(await c.SetDhcpEnabled(false));
            // The trailing space is dropped: both this answer and the later read give the mask
            // without it.
            Assert.Equal("255.255.255.0", await c.SetNetworkMask("255.255.255.0 "));
            // The DHCP and mask reads follow this apply call, in the set-then-apply order the test
            // is named for.
            await c.ApplyEthernetSettings();
            Assert.False(await c.GetDhcpEnabled());
            Assert.Equal("255.255.255.0", await c.GetNetworkMask());
            Assert.Equal("127.0.0.1", await c.GetIpAddress());
            Assert.Equal("02:00:00:00:00:01", await c.GetMacAddress());
            Assert.Equal("Connected", (await c.GetNetworkStatus()).ToString());
        }

        [Fact]
        public async Task CertificateIsUploadedInChunksAndApplied()
        {
            var (c, device) = await Connect();
            var data = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            // The header carries the type, a timestamp, the 300-byte size and a CRC-16 M-Bus
            // checksum over the data; the answer's CRC must match the one sent.
            var header = new EnapiCertificateFileHeader { Type = EnapiCertificateType.ClientCertificate, Timestamp = 1700000000, Size = 300, Crc = CrcHelper.Calc(CrcHelper.Algorithm.Crc16Mbus, data) };
            Assert.Equal(header.Crc, (await c.SetCertificateFileHeader(header)).Crc);

            // The configurator's loop: the offset moves on by what the bridge took.
            ushort sent = 0;
            EnapiCertificateSendDataResult result = null;
            // Each pass sends from offset sent and advances by the count the bridge reports
            // taking; the 300 bytes must be done within five queries, or the assert inside fails.
            for (int queries = 0; sent < header.Size; queries++, sent += result.NbrOfBytesSent)
            {
                Assert.True(queries < 5);
                result = await c.SendCertificateData(header.Type, data, sent);
            }
            Assert.True(result.Completed);
            Assert.Equal(data, device.Certificates[1].Body);

            // Applying a type that was never uploaded fails; the uploaded one applies.
            await Assert.ThrowsAsync<EnapiOperationFailedException>(() => c.ApplyCertificates(1700000100, 0, 0));
            await c.ApplyCertificates(0, 1700000100, 0);
            var timestamps = await c.GetCertificateTimestamps();
            // The applied time comes from the apply call, the header time from the upload, and the
            // root certificate's applied time, never touched, stays 0.
            Assert.Equal((1700000100u, 1700000000u, 0u), (timestamps.ClientCertificateAppliedTimestamp, timestamps.ClientCertificateFileHeaderTimestamp, timestamps.RootCertificateAppliedTimestamp));

            // A type the bridge does not know.
            var ex = await Assert.ThrowsAsync<EnapiCertificateTypeNotSupportedException>(() => c.SetCertificateFileHeader(new EnapiCertificateFileHeader { Type = (EnapiCertificateType)9, Size = 1 }));
            // The exception keeps the unknown type number, 9.
            Assert.Equal(9, ex.CertificateType);
        }
    }
}
