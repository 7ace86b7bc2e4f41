/*
 * Settable configuration for a cluster install, covering source and destination folders, server
 * and IIS site details, service credentials, database connections and install state. A few members
 * are get-only, such as the standardized username and IISPortNumber, so callers can read them but
 * not set them.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;

using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Resonance.ClusterShared.Deployment;

public interface IClusterConfigurationParameters
{
    string SourceRootFolder { get; set; }

    string NORTALIAFileImportFolder { get; set; }

    string DestinationFolder { get; set; }

    string InternalServerName { get; set; }

    string IISHostName { get; set; }

    bool IsUsingCustomServiceCredentials { get; set; }

    string ServiceCredentialsUsername { get; set; }

    /// <summary>
    /// Username in domain\user format, with default domain specified as '.'
    /// </summary>
    string ServiceCredentialsUsernameStandardized { get; }

    string ServiceCredentialsPassword { get; set; }

    /// <summary>
    /// Nullable, so the port may be left unset.
    /// </summary>
    int? NodeManagerPortNumber { get; set; }

    string IISSiteName { get; set; }

    string IISSiteRootFolder { get; set; }

    string IISAppPoolName { get; set; }

    bool IsUsingDefaultIISPortNumber { get; set; }

    /// <summary>
    /// Held as text, while the effective port below is a get-only int.
    /// </summary>
    string CustomIISPortNumber { get; set; }

    int IISPortNumber { get; }

    string IISCertificateHash { get; set; }

    DatabaseSettings OperationalDatabase { get; set; }

    DatabaseConnectionParameters MainDatabase { get; set; }

    bool IsUsingSeperateClusterDatabaseServer { get; set; }

    ConnectionStringParameters ClusterDatabase { get; set; }

    string InstalledVersion { get; set; }

    OpDatabaseType CoreDatabaseType { get; set; }

    GoogleCloudSqlDatabaseType CoreSubDatabaseType { get; set; }

    // Clean Install

    bool IsInstalled { get; set; }

    /// <summary>
    /// Nullable, so a client ID may be absent.
    /// </summary>
    Guid? ClientID { get; set; }
}
