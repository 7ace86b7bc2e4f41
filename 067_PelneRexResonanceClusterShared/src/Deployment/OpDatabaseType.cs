/*
 * Operational database kinds, each carrying Description attribute text; SQL Server is zero and
 * therefore the enum default.
 */
namespace PelneRex.Resonance.ClusterShared.Deployment;

using System.ComponentModel;

public enum OpDatabaseType
{
    [Description("SQL Server")]
    SQLServer,

    [Description("Azure SQL Database")]
    AzureSQLDatabase,

    [Description("Amazon RDS SQL")]
    AmazonRDSSQL,

    [Description("PostgreSQL")]
    PostgreSQL,

    [Description("Google Cloud SQL")]
    GoogleCloudSQL,
}
