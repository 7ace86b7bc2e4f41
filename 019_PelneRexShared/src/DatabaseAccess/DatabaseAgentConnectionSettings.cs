using PelneRex.Resonance.DatabaseAgent;

namespace PelneRex.Shared.DatabaseAccess
{
    /// <summary>
    /// How to reach a database through the database agent; written as the agent's connection string
    /// (server, database, usessl, authmode, token or client credentials, encryptkey, fetchsize).
    /// </summary>
    public class DatabaseAgentConnectionSettings
    {
        public string Server { get; set; }

        public string Database { get; set; }

        public bool UseSSL { get; set; } = true;

        public AuthenticationMode Mode { get; set; } = AuthenticationMode.Token;

        public string Token { get; set; }

        public string ClientID { get; set; }

        public string ClientSecret { get; set; }

        public string AuthServerURL { get; set; }

        public string EncryptionKey { get; set; }

        /// <summary>
        /// Rows per batch; null leaves the agent's default.
        /// </summary>
        public int? FetchSize { get; set; }
    }
}
