// Small stand-in for the MQTTnet 4.x client (see README, Stand-ins): only the members Velsavo.Mqtt
// uses. This file: client options, their builder and the TLS options with their handlers.
using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace MQTTnet.Client
{
    public sealed class MqttClientOptions
    {
        public string ClientId { get; set; } = Guid.NewGuid().ToString("N");
        /// <summary>
        /// Host, Port, AddressFamily and TlsOptions sit directly on the options in this stub,
        /// whereas MQTTnet keeps them in the TCP channel options.
        /// </summary>
        public string Host { get; set; }
        public int Port { get; set; } = 1883;
        public AddressFamily AddressFamily { get; set; } = AddressFamily.Unspecified;
        public MqttClientTlsOptions TlsOptions { get; set; } = new MqttClientTlsOptions();
        public string Username { get; set; }
        public string Password { get; set; }
        public bool CleanSession { get; set; } = true;
        public TimeSpan KeepAlivePeriod { get; set; } = TimeSpan.FromSeconds(15);
        /// <summary>Limit for the TCP connect, the TLS handshake and each acknowledgement.</summary>
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(10);
    }

    public sealed class MqttClientOptionsBuilder
    {
        private readonly MqttClientOptions options = new MqttClientOptions();

        public MqttClientOptionsBuilder WithClientId(string clientId) { options.ClientId = clientId; return this; }

        public MqttClientOptionsBuilder WithTcpServer(string host, int port = 1883, AddressFamily addressFamily = AddressFamily.Unspecified)
        {
            options.Host = host;
            options.Port = port;
            options.AddressFamily = addressFamily;
            return this;
        }

        public MqttClientOptionsBuilder WithTlsOptions(MqttClientTlsOptions tlsOptions) { options.TlsOptions = tlsOptions ?? new MqttClientTlsOptions(); return this; }

        public MqttClientOptionsBuilder WithCredentials(string username, string password)
        {
            options.Username = username;
            options.Password = password;
            return this;
        }

        public MqttClientOptionsBuilder WithCleanSession(bool cleanSession = true) { options.CleanSession = cleanSession; return this; }
        public MqttClientOptionsBuilder WithKeepAlivePeriod(TimeSpan period) { options.KeepAlivePeriod = period; return this; }

        public MqttClientOptions Build()
        {
            if (string.IsNullOrEmpty(options.Host)) throw new ArgumentException("The MQTT server host is not set.");
            return options;
        }
    }

    public sealed class MqttClientTlsOptions
    {
        public bool UseTls { get; set; }
        /// <summary>SslProtocols.None lets the platform choose.</summary>
        public SslProtocols SslProtocol { get; set; } = SslProtocols.None;
        /// <summary>Returns the client certificate to present; null presents none.</summary>
        public Func<MqttClientCertificateSelectionEventArgs, X509Certificate> CertificateSelectionHandler { get; set; }
        /// <summary>Decides alone whether the server certificate is accepted; when null the Ignore/Allow flags below apply.</summary>
        public Func<MqttClientCertificateValidationEventArgs, bool> CertificateValidationHandler { get; set; }
        public bool IgnoreCertificateChainErrors { get; set; }
        public bool IgnoreCertificateRevocationErrors { get; set; }
        public bool AllowUntrustedCertificates { get; set; }
    }

    public sealed class MqttClientCertificateSelectionEventArgs : EventArgs
    {
        public MqttClientCertificateSelectionEventArgs(string targetHost, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            TargetHost = targetHost;
            LocalCertificates = localCertificates;
            RemoteCertificate = remoteCertificate;
            AcceptableIssuers = acceptableIssuers;
        }

        public string TargetHost { get; }
        public X509CertificateCollection LocalCertificates { get; }
        public X509Certificate RemoteCertificate { get; }
        public string[] AcceptableIssuers { get; }
    }

    public sealed class MqttClientCertificateValidationEventArgs : EventArgs
    {
        public MqttClientCertificateValidationEventArgs(X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            Certificate = certificate;
            Chain = chain;
            SslPolicyErrors = sslPolicyErrors;
        }

        public X509Certificate Certificate { get; }
        public X509Chain Chain { get; }
        public SslPolicyErrors SslPolicyErrors { get; }
    }
}
