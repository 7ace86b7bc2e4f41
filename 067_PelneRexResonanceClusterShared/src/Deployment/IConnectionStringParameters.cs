/*
 * Settable pieces of a database connection: provider, mode, server or DSN, database name with
 * suffix and schema, data folder, credentials and port, plus load-balancing and SSL flags.
 */
namespace PelneRex.Resonance.ClusterShared.Deployment;

using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;

public interface IConnectionStringParameters
{
    DatabaseProvider Provider { get; set; }

    /// <summary>
    /// Loadbalanced or normal
    /// </summary>
    ClientDatabaseMode DatabaseMode { get; set; }

    string DSN { get; set; }

    string Server { get; set; }
    
    string DatabaseName { get; set; }
    
    string DatabaseNameSuffix { get; set; }
    
    string DatabaseSchema { get; set; }
    
    bool IsUsingCustomDataFolder { get; set; }
    
    string CustomDataFolder { get; set; }
    
    bool IsUsingCredentials { get; set; }
    
    string Username { get; set; }
    
    string Password { get; set; }
    
    /// <summary>
    /// A plain int, so it is zero when unset.
    /// </summary>
    int Port { get; set; }
    
    bool IsLoadBalancingEnabled { get; set; }

    bool IsSslModeEnabled { get; set; }
}
