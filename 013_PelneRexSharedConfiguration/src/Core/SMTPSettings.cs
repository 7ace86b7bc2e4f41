/*
 * Mutable record of mail-sending settings; Port falls back to 25 when unset, and both flags start
 * false.
 */
namespace PelneRex.Shared.Configuration.Core
{
    public record class SMTPSettings
    {
        public string? EmailSenderAddress { get; set; }
        public string? Username { get; set; }
        public string? Password { get; set; }

        public string? Address { get; set; }

        public int Port { get; set; } = 25;

        public bool EnableSSL { get; set; }

        public bool UseCredentials { get; set; }
    }
}
