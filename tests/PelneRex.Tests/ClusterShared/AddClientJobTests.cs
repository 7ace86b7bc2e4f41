/*
 * Runs the cluster job that adds a client against a PostgreSQL customer database, starting from
 * the client's row in the cluster database set back to New with no operational or warehouse
 * connection. After the job, the row must read Ready with the operational database and the
 * customer schema as warehouse, write and import schema. The tenant's connections, built from that
 * row, must then reach the customer table.
 */
using Npgsql;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

/// <summary>
/// Tests in the Server collection run one at a time, not in parallel.
/// </summary>
[Collection("Server")]
public class AddClientJobTests
{
    [Fact]
    public void Add_client_job_records_the_warehouse_and_schemas_on_the_clients_row_and_marks_it_ready()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var tenant = db.Tenant;
        var server = new NpgsqlConnectionStringBuilder(db.ConnectionString);
        // The text after the operational database's "Interaction_" prefix, e.g. "Interaction_ab12"
        // gives "ab12".
        var suffix = tenant.Operational.Name["Interaction_".Length..];
        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            // the row as the cluster's client registration leaves it: no warehouse yet
            var row = cluster.NortaliaClients.Single();
            (row.Status, row.DatabaseSuffix, row.OperationalConnection, row.DataWarehouseConnection) = ("New", suffix, null, null);
            cluster.SaveChanges();
        }
        var job = new AddClientJob
        {
            Name = "Add client",
            PulseDatabaseNameOverride = tenant.Cluster.Name,
            ConfigurationParameters = new ConfigurationParameters
            {
                CoreDatabaseType = OpDatabaseType.PostgreSQL,
                ClientID = tenant.ClientID,
                OperationalDatabase =
                {
                    ConnectionParameters = { Server = server.Host, Port = server.Port, IsUsingCredentials = true, Username = server.Username, Password = server.Password }
                },
                MainDatabase = { Provider = DatabaseProvider.PostgreSQL, Server = server.Host, Port = server.Port, DatabaseName = db.Name, IsUsingCredentials = true, Username = server.Username, Password = server.Password },
                MainDatabaseSchema = db.Schema,
                WriteSchema = db.Schema
            }
        };

        job.Execute();

        // One completed step means the job ran through; on failure the assertion shows its last
        // error.
        Assert.True(job.CompletedStepCount == 1, job.LastErrorMessage);
        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            var row = cluster.NortaliaClients.Single();
            // All three schemas are expected to be the customer database's one schema.
            Assert.Equal(("Ready", tenant.Operational.Name, db.Schema, db.Schema, db.Schema), (row.Status, row.OperationalConnection, row.DataWarehouseSchema, row.DataWarehouseWriteSchema, row.DataImportSchema));
        }
        // the client's warehouse is reached through the row the job wrote
        var objects = DatabaseAdapterFactory.CreateDatabaseObjects(tenant.Connections);
        var qg = objects.QueryGenerator;
        // Schema and table names are quoted through the query generator, and the count must equal
        // the four rows the test expects in Customers.
        Assert.Equal(4, objects.DatabaseAccess.GetCount($"SELECT COUNT(*) FROM {qg.GetDatabaseObjectIndentifier(db.Schema)}.{qg.GetDatabaseObjectIndentifier("Customers")}"));
    }
}
