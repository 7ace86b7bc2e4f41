/*
 * Engine under Google Cloud SQL, with one member, SQL Server, valued zero.
 */
namespace PelneRex.Resonance.ClusterShared.Deployment;

using System.ComponentModel;

public enum GoogleCloudSqlDatabaseType
{
    [Description("SQL Server")]
    SQLServer
}
