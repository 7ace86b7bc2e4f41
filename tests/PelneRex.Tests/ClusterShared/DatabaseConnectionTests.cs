/*
 * Checks that the connection string built from DatabaseConnectionParameters depends on the
 * provider. A SQL Server catalog gets the deployment suffix passed to GetConnectionString, a
 * Redshift host written with a colon is split into host and port, and an ODBC source reduces to
 * its DSN alone.
 */
using PelneRex.Resonance.ClusterShared;
using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Shared.DatabaseAccess;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

public class DatabaseConnectionTests
{
    [Fact]
    public void Cluster_database_connection_string_follows_the_provider_and_the_deployment_suffix()
    {
        var sqlServer = new DatabaseConnectionParameters { Provider = DatabaseProvider.SQLServer, Server = "db1", DatabaseName = "Db" };
        var redshift = new DatabaseConnectionParameters { Provider = DatabaseProvider.AWSRedshift, HostName = "rs:5500", DatabaseName = "D", Username = "u", Password = "p" };
        var odbc = new DatabaseConnectionParameters { Provider = DatabaseProvider.ODBC, DSN = "MyDsn" };

        // The suffix "test run" has its space turned into an underscore and is appended to the
        // catalog after another underscore, so Db becomes Db_test_run.
        Assert.Equal("Data Source=db1;Initial Catalog=Db_test_run;Integrated Security=True;Encrypt=False;TrustServerCertificate=False;ConnectRetryCount=3;ConnectRetryInterval=10",
            sqlServer.GetConnectionString("test run"));
        Assert.Equal("Host=rs;Database=D;Port=5500;User Id=u;Password=p;SslMode=VerifyFull", redshift.GetConnectionString());
        Assert.Equal("DSN=MyDsn", odbc.GetConnectionString());
    }
}
