/*
 * Database provider choices; only the operational list includes Google Cloud SQL.
 */
namespace PelneRex.Shared.Configuration.Core;

public enum OAuthDBProvider
{
    SQLServer,
    PostgreSQL,
}

public enum OperationalDatabaseTypes
{
    SQLServer,
    PostgreSQL,
    GoogleCloudSQLPostgreSQL,
}
