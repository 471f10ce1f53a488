/*
 * Async accessors for a bridge's modem, transport and upload timing, antenna, configuration
 * uptime, internet and network interface, Ethernet addressing and certificate upload. Most methods
 * build one query object, await QueryDataObject and return a property of that object. The modem
 * communication accessors reuse MQTT query types and copy host, port, user and password between
 * those objects and EnapiModemCommSettings. The five Ethernet address getters and four setters
 * differ only in the command codes they hand to two private helpers. Certificate upload is split
 * into a header call, chunk calls that take an offset, and an apply call that takes three
 * timestamps.
 */
using System;
using System.Threading.Tasks;
using Velsavo.Enapi.Models;
using Velsavo.Enapi.QueryObjects;

namespace Velsavo.Enapi
{
    /// <summary>
    /// Modem, internet, Ethernet and certificate settings of a bridge. The modem communication
    /// settings, parameter and always-online flag run on the MQTT settings, topic prefix and
    /// always-online commands (the topic prefix is the parameter of the MQTT transport).
    /// </summary>
    public abstract partial class AbstractEnapiCommunicator
    {
        #region Modem

        public async Task<string> GetModemVersion()
        {
            // Returns the version string as the query object holds it, with no parsing.
            var queryObject = new GetEnapiModemVersion();
            await QueryDataObject(queryObject);
            return queryObject.ModemVersion;
        }

        public async Task<EnapiModemSettings> GetModemSettings()
        {
            var queryObject = new GetEnapiModemSettings();
            await QueryDataObject(queryObject);
            return queryObject.ModemSettings;
        }

        public async Task<EnapiModemSettings> SetModemSettings(EnapiModemSettings modemSettings)
        {
            // The settings object is passed whole, and the object read back after the write is
            // returned.
            var queryObject = new SetEnapiModemSettings(modemSettings);
            await QueryDataObject(queryObject);
            return queryObject.ModemSettings;
        }

        public async Task<EnapiModemCommSettings> GetModemCommSettings()
        {
            // Reads the MQTT settings and copies only four fields into a new
            // EnapiModemCommSettings; the query's User becomes Username.
            var queryObject = new GetEnapiMqttSettings();
            await QueryDataObject(queryObject);
            return new EnapiModemCommSettings() { Host = queryObject.Host, Port = queryObject.Port, Username = queryObject.User, Password = queryObject.Password };
        }

        public async Task<EnapiModemCommSettings> SetModemCommSettings(EnapiModemCommSettings modemCommSettings)
        {
            // The settings are unpacked into four positional arguments; a null modemCommSettings
            // throws a NullReferenceException here, before any query is built.
            var queryObject = new SetEnapiMqttSettings(modemCommSettings.Host, modemCommSettings.Port, modemCommSettings.Username, modemCommSettings.Password);
            await QueryDataObject(queryObject);
            // Rebuilt from the query object after the write, not taken from the argument, so it
            // shows what the query holds after the response.
            return new EnapiModemCommSettings() { Host = queryObject.Host, Port = queryObject.Port, Username = queryObject.User, Password = queryObject.Password };
        }

        /// <summary>
        /// The transport's parameter: topic prefix (MQTT), directory (FTP) or endpoint (REST).
        /// </summary>
        public async Task<string> GetModemCommParam()
        {
            // Always reads the MQTT topic prefix query, whatever transport type is set.
            var queryObject = new GetMqttTopicPrefix();
            await QueryDataObject(queryObject);
            return queryObject.Prefix;
        }

        public async Task<string> SetModemCommParam(string modemCommParam)
        {
            // A null argument is replaced by string.Empty, so clearing the parameter sends an
            // empty string; SetMqttTopicPrefix makes no such substitution.
            var queryObject = new SetMqttTopicPrefix(modemCommParam ?? string.Empty);
            await QueryDataObject(queryObject);
            return queryObject.Prefix;
        }

        public async Task<bool> GetModemCommAlwaysOnline()
        {
            // Uses the MQTT always-online query for the general modem communication flag.
            var queryObject = new GetEnapiMqttAlwaysOnline();
            await QueryDataObject(queryObject);
            return queryObject.Enabled;
        }

        public async Task<bool> SetModemCommAlwaysOnline(bool alwaysOnline)
        {
            // The flag read back after the write is returned.
            var queryObject = new SetEnapiMqttAlwaysOnline(alwaysOnline);
            await QueryDataObject(queryObject);
            return queryObject.Enabled;
        }

        public async Task<EnapiModemTransportType> GetModemTransportType()
        {
            var queryObject = new GetEnapiModemTransportType();
            await QueryDataObject(queryObject);
            return queryObject.ModemTransportType;
        }

        public async Task<EnapiModemTransportType> SetModemTransportType(EnapiModemTransportType modemTransportType)
        {
            // The transport type enum is passed through unchanged.
            var queryObject = new SetEnapiModemTransportType(modemTransportType);
            await QueryDataObject(queryObject);
            return queryObject.ModemTransportType;
        }

        public async Task<EnapiModemUploadTime> GetModemUploadTime()
        {
            var queryObject = new GetEnapiModemUploadTime();
            await QueryDataObject(queryObject);
            return queryObject.ModemUploadTime;
        }

        public async Task<EnapiModemUploadTime> SetModemUploadTime(EnapiModemUploadTime modemUploadTime)
        {
            // The upload time object is passed whole.
            var queryObject = new SetEnapiModemUploadTime(modemUploadTime);
            await QueryDataObject(queryObject);
            return queryObject.ModemUploadTime;
        }

        public async Task<ushort> GetRandomModemUploadTime()
        {
            // Returned as a raw ushort; no unit conversion happens here.
            var queryObject = new GetEnapiRandomModemUploadTime();
            await QueryDataObject(queryObject);
            return queryObject.RandomModemUploadTime;
        }

        public async Task<ushort> SetRandomModemUploadTime(ushort randomModemUploadTime)
        {
            // ushort limits the value to 65535; no smaller range check is made here.
            var queryObject = new SetEnapiRandomModemUploadTime(randomModemUploadTime);
            await QueryDataObject(queryObject);
            return queryObject.RandomModemUploadTime;
        }

        public async Task<EnapiModemAntenna> GetModemAntenna()
        {
            var queryObject = new GetEnapiModemAntenna();
            await QueryDataObject(queryObject);
            return queryObject.ModemAntenna;
        }

        public async Task<EnapiModemAntenna> SetModemAntenna(EnapiModemAntenna modemAntenna)
        {
            // The antenna enum is passed through unchanged.
            var queryObject = new SetEnapiModemAntenna(modemAntenna);
            await QueryDataObject(queryObject);
            return queryObject.ModemAntenna;
        }

        /// <summary>
        /// Seconds the bridge keeps its configuration window (online over MQTT) open.
        /// </summary>
        public async Task<ushort> GetModemConfigUptime()
        {
            // As a ushort the window can be at most 65535 seconds, a little over 18 hours.
            var queryObject = new GetEnapiModemConfigUptime();
            await QueryDataObject(queryObject);
            return queryObject.ModemConfigUptime;
        }

        /// <summary>
        /// Keeps the configuration window open for the given seconds from now; 0 closes it.
        /// </summary>
        public async Task<ushort> SetModemConfigUptime(ushort modemConfigUptime)
        {
            // Example: 600 asks for ten more minutes; the value returned is read from the query
            // object after the write, not from the argument.
            var queryObject = new SetEnapiModemConfigUptime(modemConfigUptime);
            await QueryDataObject(queryObject);
            return queryObject.ModemConfigUptime;
        }

        #endregion

        #region Internet and network interfaces

        public async Task<EnapiInternetSettings> GetInternetSettings()
        {
            var queryObject = new GetEnapiInternetSettings();
            await QueryDataObject(queryObject);
            return queryObject.InternetSettings;
        }

        public async Task<EnapiInternetSettings> SetInternetSettings(EnapiInternetSettings internetSettings)
        {
            // The internet settings object is passed whole and the one read back is returned.
            var queryObject = new SetEnapiInternetSettings(internetSettings);
            await QueryDataObject(queryObject);
            return queryObject.InternetSettings;
        }

        public async Task<EnapiInternetSecurity> GetInternetSecurity()
        {
            var queryObject = new GetEnapiInternetSecurity();
            await QueryDataObject(queryObject);
            return queryObject.InternetSecurity;
        }

        public async Task<EnapiInternetSecurity> SetInternetSecurity(EnapiInternetSecurity internetSecurity)
        {
            // The security object is passed whole and the one read back is returned.
            var queryObject = new SetEnapiInternetSecurity(internetSecurity);
            await QueryDataObject(queryObject);
            return queryObject.InternetSecurity;
        }

        public async Task<EnapiNetworkInterfacePolicy> GetNetworkInterfacePolicy()
        {
            var queryObject = new GetEnapiNetworkInterfacePolicy();
            await QueryDataObject(queryObject);
            return queryObject.NetworkInterfacePolicy;
        }

        public async Task<EnapiNetworkInterfacePolicy> SetNetworkInterfacePolicy(EnapiNetworkInterfacePolicy networkInterfacePolicy)
        {
            // The policy object is passed whole and the one read back is returned.
            var queryObject = new SetEnapiNetworkInterfacePolicy(networkInterfacePolicy);
            await QueryDataObject(queryObject);
            return queryObject.NetworkInterfacePolicy;
        }

        public async Task<EnapiNetworkInterfaceType> GetNetworkInterfaceType()
        {
            // Getter only; no matching setter is defined in this file.
            var queryObject = new GetEnapiNetworkInterfaceType();
            await QueryDataObject(queryObject);
            return queryObject.NetworkInterfaceType;
        }

        public async Task<EnapiUsedNetworkInterfaceType> GetUsedNetworkInterfaceType()
        {
            // A separate query from GetNetworkInterfaceType, with its own result enum,
            // EnapiUsedNetworkInterfaceType.
            var queryObject = new GetEnapiUsedNetworkInterfaceType();
            await QueryDataObject(queryObject);
            return queryObject.UsedNetworkInterfaceType;
        }

        #endregion

        #region Ethernet (the settings take effect with ApplyEthernetSettings)

        public async Task<bool> GetDhcpEnabled()
        {
            var queryObject = new GetEnapiDhcp();
            await QueryDataObject(queryObject);
            return queryObject.Enabled;
        }

        public async Task<bool> SetDhcpEnabled(bool dhcpEnabled)
        {
            // Only the DHCP flag is written; the write is not followed by ApplyEthernetSettings
            // here.
            var queryObject = new SetEnapiDhcp(dhcpEnabled);
            await QueryDataObject(queryObject);
            return queryObject.Enabled;
        }

        /// <summary>
        /// Each address getter only picks the GET command code and leaves the query to
        /// GetEthernetAddress.
        /// </summary>
        public Task<string> GetIpAddress() => GetEthernetAddress(EnapiExtentionTable2Command.ENAPI_GET_IP_ADDRESS);

        /// <summary>
        /// Setters hand over the SET code together with the GET code of the same address; each pair
        /// below keeps both on one address (IP, mask, gateway, DNS).
        /// </summary>
        public Task<string> SetIpAddress(string ipAddress) => SetEthernetAddress(EnapiExtentionTable2Command.ENAPI_SET_IP_ADDRESS, EnapiExtentionTable2Command.ENAPI_GET_IP_ADDRESS, ipAddress);

        public Task<string> GetNetworkMask() => GetEthernetAddress(EnapiExtentionTable2Command.ENAPI_GET_NW_MASK);

        public Task<string> SetNetworkMask(string networkMask) => SetEthernetAddress(EnapiExtentionTable2Command.ENAPI_SET_NW_MASK, EnapiExtentionTable2Command.ENAPI_GET_NW_MASK, networkMask);

        public Task<string> GetStandardGatewayAddress() => GetEthernetAddress(EnapiExtentionTable2Command.ENAPI_GET_STD_GATEWAY_ADDRESS);

        public Task<string> SetStandardGatewayAddress(string standardGatewayAddress) => SetEthernetAddress(EnapiExtentionTable2Command.ENAPI_SET_STD_GATEWAY_ADDRESS, EnapiExtentionTable2Command.ENAPI_GET_STD_GATEWAY_ADDRESS, standardGatewayAddress);

        public Task<string> GetDnsAddress() => GetEthernetAddress(EnapiExtentionTable2Command.ENAPI_GET_DNS_ADDRESS);

        public Task<string> SetDnsAddress(string dnsAddress) => SetEthernetAddress(EnapiExtentionTable2Command.ENAPI_SET_DNS_ADDRESS, EnapiExtentionTable2Command.ENAPI_GET_DNS_ADDRESS, dnsAddress);

        /// <summary>
        /// The MAC address has a getter only, so no SET and GET pair exists for it.
        /// </summary>
        public Task<string> GetMacAddress() => GetEthernetAddress(EnapiExtentionTable2Command.ENAPI_GET_MAC_ADDRESS);

        public async Task<EnapiNetworkStatus> GetNetworkStatus()
        {
            // Returns the status object the query holds, unchanged.
            var queryObject = new GetEnapiNetworkStatus();
            await QueryDataObject(queryObject);
            return queryObject.NetworkStatus;
        }

        private async Task<string> GetEthernetAddress(EnapiExtentionTable2Command getCommand)
        {
            // getCommand alone decides which address the query reads; the helper is the same for
            // all five getters.
            var queryObject = new GetEnapiEthernetAddress(getCommand);
            await QueryDataObject(queryObject);
            // The address is returned as a string with no parsing or format check.
            return queryObject.Address;
        }

        private async Task<string> SetEthernetAddress(EnapiExtentionTable2Command setCommand, EnapiExtentionTable2Command getCommand, string address)
        {
            // Both command codes and the address string go into one query object; the string is
            // not checked here.
            var queryObject = new SetEnapiEthernetAddress(setCommand, getCommand, address);
            await QueryDataObject(queryObject);
            // The address read back after the write is returned, not the argument.
            return queryObject.Address;
        }

        #endregion

        #region Certificates

        public async Task<EnapiCertificateTimestamps> GetCertificateTimestamps()
        {
            // Returns the timestamps object the query holds, unchanged.
            var queryObject = new GetEnapiCertificateTimestamps();
            await QueryDataObject(queryObject);
            return queryObject.CertificateTimestamps;
        }

        /// <summary>
        /// Announces a certificate file; returns the header the bridge holds for its type.
        /// </summary>
        public async Task<EnapiCertificateFileHeader> SetCertificateFileHeader(EnapiCertificateFileHeader header)
        {
            // The header object is passed whole, and the header read back is returned rather than
            // the argument.
            var queryObject = new SetEnapiCertificateFileHeader(header);
            await QueryDataObject(queryObject);
            return queryObject.Header;
        }

        /// <summary>
        /// Sends the next chunk of the file from the given offset; the result tells how many bytes
        /// the bridge took, so the caller moves the offset on by that.
        /// </summary>
        public async Task<EnapiCertificateSendDataResult> SendCertificateData(EnapiCertificateType type, byte[] data, ushort offset)
        {
            // data and offset go into the query as given, so slicing the file is left to the
            // caller; offset is a ushort, so offsets above 65535 cannot be expressed.
            var queryObject = new SendEnapiCertificateData(type, data, offset);
            await QueryDataObject(queryObject);
            // The result object is returned unchanged for the caller to read how far to move the
            // offset.
            return queryObject.Result;
        }

        /// <summary>
        /// Applies the uploaded certificates with the given timestamps (0 leaves one unchanged);
        /// throws when the bridge fails one of them. The bridge restarts its server.
        /// </summary>
        public async Task ApplyCertificates(uint rootCertificateTimestamp, uint clientCertificateTimestamp, uint clientKeyCertificateTimestamp)
        {
            // The three timestamps go in the order root, client, client key; nothing is read back,
            // so only completion or an exception reaches the caller.
            await QueryDataObject(new EnapiApplyCertificates(rootCertificateTimestamp, clientCertificateTimestamp, clientKeyCertificateTimestamp));
        }

        #endregion
    }
}
