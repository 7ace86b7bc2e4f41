/*
 * Holds connection settings for an internal queue, disabled by default, whose defaults point at
 * localhost, virtual host "/", port 5672 and guest credentials.
 */
namespace PelneRex.Shared.Configuration.Core
{
    public class InternalQueueConfig
    {
        public bool Enabled { get; set; }

        public string HostName { get; set; } = "localhost";

        public string VirtualHost { get; set; } = "/";

        public string Username { get; set; } = "guest";

        public string Password { get; set; } = "guest";

        public bool IsDurable { get; set; } = true;
        public int Port { get; set; } = 5672;
    }
}
