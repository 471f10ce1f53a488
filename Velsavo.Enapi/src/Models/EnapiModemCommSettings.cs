/*
 * Plain data holder for modem connection settings: host, port kept as text, username and password.
 */
namespace Velsavo.Enapi.Models
{
    public class EnapiModemCommSettings
    {
        public string Host { get; set; }

        public string Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
