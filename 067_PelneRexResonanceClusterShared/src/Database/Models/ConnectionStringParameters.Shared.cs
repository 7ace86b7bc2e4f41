using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;

namespace PelneRex.Resonance.ClusterShared.Database.Models
{
    /// <summary>
    /// The members of ConnectionStringParameters whose types are in PelneRex.Shared
    /// (ClientAccess; the provider is DatabaseConnectionParameters').
    /// </summary>
    public partial class ConnectionStringParameters : IConnectionStringParameters
    {
        public ClientDatabaseMode DatabaseMode { get; set; }
    }
}
