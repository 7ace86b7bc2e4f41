/*
 * Pairs a database name with the name of a connection.
 */
namespace PelneRex.Resonance.ClusterShared.ClientJobs.Database.Helpers
{
    internal class DatabaseConnection
    {
        public string DatabaseName { get; set; }
        public string ConnectionName { get; set; }
    }
}
