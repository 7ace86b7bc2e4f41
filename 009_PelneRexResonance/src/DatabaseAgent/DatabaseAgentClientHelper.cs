using System.Collections.Concurrent;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// Hands out one DatabaseAgentClient per connection string, so its HTTP client and access
    /// token are shared by every connection, command and reader to the same agent.
    /// </summary>
    public static class DatabaseAgentClientHelper
    {
        private static readonly ConcurrentDictionary<string, DatabaseAgentClient> _clients = new ConcurrentDictionary<string, DatabaseAgentClient>();

        public static DatabaseAgentClient GetClient(string connectionString)
        {
            return _clients.GetOrAdd(connectionString ?? string.Empty, cs => new DatabaseAgentClient(cs));
        }
    }
}
