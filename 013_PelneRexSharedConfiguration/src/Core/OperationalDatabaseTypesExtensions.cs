using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.Configuration.Core;

public static class OperationalDatabaseTypesExtensions
{
    /// <summary>
    /// Returns true if this provider is a PostgreSQL provider
    /// </summary>
    public static bool IsPostgres(this OperationalDatabaseTypes type)
    {
        // Both the self-managed and the Google Cloud SQL variants count as PostgreSQL, so any new
        // PostgreSQL provider must be added here too.
        return type is OperationalDatabaseTypes.PostgreSQL 
            or OperationalDatabaseTypes.GoogleCloudSQLPostgreSQL;
    }

    /// <summary>
    /// Returns true if workload identity federation should be used for authentication
    /// </summary>
    public static bool UsesWorkloadIdentity(this OperationalDatabaseTypes type)
    {
        // Only the Google Cloud SQL variant signs in by workload identity; plain PostgreSQL does
        // not, even though IsPostgres is true for both.
        return type == OperationalDatabaseTypes.GoogleCloudSQLPostgreSQL;
    }
}
