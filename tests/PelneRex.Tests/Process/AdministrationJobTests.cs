/*
 * Runs administration client jobs end to end against a PostgreSQL customer database and checks
 * what each one reports. Each test builds a definition and hands it to Run. Run submits it on the
 * tenant's operational database, takes it for execution, rebuilds the job from the stored record,
 * executes it, and records completion or failure. Results then requires completion and reads the
 * stored results back as the expected type. Tests whose jobs resolve the client's connections by
 * ID first call UseCluster, and several rewrite the client's cluster row between or before runs to
 * change which warehouse the job reaches.
 */
using Microsoft.Extensions.Configuration;
using Npgsql;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs.Administration;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.SessionStorage;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Process;

/// <summary>
/// 042's administration jobs (ClientJobs/Administration and the database and expression tests beside them), each submitted
/// on a tenant's operational database, loaded from its record and run as the execution service runs it. The jobs that
/// open the client's connections by its ID read the cluster database from the settings, as ServerTests set them.
/// </summary>
[Collection("Server")]
public sealed class AdministrationJobTests
{
    /// <summary>
    /// Returns the job ID, and through summary the stored status after the run. Submitting and
    /// loading share one context, which is disposed before execution, and the outcome is recorded
    /// on a fresh context. Any exception from Execute is caught and stored as a failure, so a
    /// failing job shows up as a Failed summary rather than as a test exception.
    /// </summary>
    private static int Run(CustomerDatabase db, IClientJobDefinition definition, out ClientJobSummary summary)
    {
        var ops = db.Tenant.Connections.OperationDatabase;
        int jobID;
        IClientJob job;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            // A new Guid stands as the object ID, so no two submissions are related, and the job
            // type is passed as the description as well.
            jobID = jobs.SubmitJob(Guid.NewGuid(), definition.GetXML(), definition.JobType, definition.JobType, "Run", "jane", definition.DaysLifetime, true).JobID;
            // GetJobForExecuting moves the job into the executing state, and LoadDefinition
            // rebuilds the job from that record. The job therefore runs from the stored XML, not
            // from the definition object in hand.
            job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
        }
        // Jobs need a session, and an empty one preloads no objects for them.
        job.Session = new SessionObjects();
        var details = new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections };
        using (var jobs = new ClientJobsDataContext(ops))
        {
            try
            {
                // The results, file attachment, log and last status message are stored together,
                // and only when Execute returns.
                jobs.MarkJobAsCompleted(jobID, job.Execute(details, "jane", jobID), job.FileAttachment, job.Log, job.LastStatusMessage);
            }
            catch (Exception ex)
            {
                // For a failed job only the exception's message and the log written so far are
                // kept.
                jobs.MarkJobAsFailed(jobID, ex.Message, job.Log);
            }
            summary = jobs.GetJobSummary(jobID);
        }
        return jobID;
    }

    /// <summary>
    /// Fails the test with the job's stored error message when the run did not complete. Otherwise
    /// it reads the first results page, asserts its type and returns it cast to that type.
    /// </summary>
    private static T Results<T>(CustomerDatabase db, IClientJobDefinition definition)
    {
        var jobID = Run(db, definition, out var summary);
        Assert.True(summary.Status == ClientJobStatus.Completed, summary.ErrorMessage);
        using var jobs = new ClientJobsDataContext(db.Tenant.Connections.OperationDatabase);
        return Assert.IsType<T>(jobs.GetResults(null, jobID, 1, false));
    }

    /// <summary>
    /// Replaces the process-wide settings so the operational connection string is the tenant's
    /// cluster database. Because this is static state, the class shares the Server collection,
    /// which xUnit runs serially with the other tests that set it.
    /// </summary>
    private static void UseCluster(CustomerDatabase db) =>
        AppSettingsConfig.Initialize(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:OperationalDatabase"] = db.Tenant.Cluster.ConnectionString,
        }).Build());

    [Fact]
    public void Database_test_job_reaches_the_client_warehouse_and_reports_a_missing_one()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        UseCluster(db);
        var definition = new DatabaseTestJobDefinition { ValidationType = ValidateDatabaseType.DataWarehouse };

        var reached = Results<DatabaseTestJobResult>(db, definition);
        Assert.True(reached.ConnectionSuccess, reached.ErrorMessage);

        using (var cluster = ContextHelper.GetPulseContext(db.Tenant.Cluster.ConnectionString))
        {
            // Points the client's warehouse at a database that does not exist by appending a
            // suffix to the test database's name, so the next run must fail and name it.
            cluster.NortaliaClients.Single().DataWarehouseConnection = db.ConnectionString.Replace(db.Name, db.Name + "_gone");
            cluster.SaveChanges();
        }
        // The same definition runs again. This second run can only fail if the job reads the
        // warehouse connection from the cluster row anew at run time.
        var missing = Results<DatabaseTestJobResult>(db, definition);
        Assert.False(missing.ConnectionSuccess);
        Assert.Contains(db.Name + "_gone", missing.ErrorMessage);
    }

    [Fact]
    public void Database_test_job_tests_the_additional_warehouse_connections_and_reports_a_failing_one()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        UseCluster(db);
        using (var cluster = ContextHelper.GetPulseContext(db.Tenant.Cluster.ConnectionString))
        {
            // stored as the client admin page saves them: a JSON list of connection strings
            cluster.NortaliaClients.Single().AdditionalWarehouseConnections =
                System.Text.Json.JsonSerializer.Serialize(new[] { db.ConnectionString, db.ConnectionString.Replace(db.Name, db.Name + "_gone") });
            cluster.SaveChanges();
        }

        var tested = Results<DatabaseTestJobResult>(db, new DatabaseTestJobDefinition { ValidationType = ValidateDatabaseType.DataWarehouseAdditionalConnections });

        // With one reachable and one unreachable connection, the whole test reports failure. The
        // error names the unreachable database but not the reachable connection string in
        // brackets, so only failing connections are reported.
        Assert.False(tested.ConnectionSuccess);
        Assert.Contains(db.Name + "_gone", tested.ErrorMessage);
        Assert.DoesNotContain("[" + db.ConnectionString + "]", tested.ErrorMessage);
    }

    [Fact]
    public void Validate_sql_expression_job_samples_a_value_of_a_valid_expression_and_refuses_a_statement()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // The {alias} placeholder stands for the customer table's alias in the query the validator
        // builds.
        var upperCity = new AttributeRawSQL { Name = "Expression", AttributeTable = db.Customers, SQLDataType = ColumnDataType.String, RawSQL = "upper({alias}.\"City\")" };
        // This expression closes the call and appends a second statement, which validation must
        // refuse.
        var dropTable = new AttributeRawSQL { Name = "Expression", AttributeTable = db.Customers, SQLDataType = ColumnDataType.String, RawSQL = "1); DROP TABLE \"Customers\"; --" };

        var valid = Results<ValidateSQLExpressionAttributeResults>(db, new ValidateSQLExpressionAttributeDefinition { ExpressionObject = upperCity });
        var refused = Results<ValidateSQLExpressionAttributeResults>(db, new ValidateSQLExpressionAttributeDefinition { ExpressionObject = dropTable });

        Assert.True(valid.IsExpressionValid, valid.ErrorMessage);
        // The sampled value comes from some customer row, so any upper-cased fixture city passes.
        Assert.Contains(valid.ExampleValue, new[] { "CORK", "DUBLIN", "GALWAY" });
        Assert.False(refused.IsExpressionValid);
        Assert.Equal("The SQL contains statements that are not permitted", refused.ErrorMessage);
    }

    [Fact]
    public void Joins_refresh_job_adds_the_join_of_a_warehouse_foreign_key_between_catalogued_tables()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        using (var connection = new NpgsqlConnection(db.ConnectionString))
        {
            connection.Open();
            // A real foreign key from Orders to Customers in the warehouse is what the joins
            // refresh job should turn into a catalogued join.
            using var create = new NpgsqlCommand("CREATE TABLE \"Orders\" (\"OrderID\" int PRIMARY KEY, \"CustomerID\" int REFERENCES \"Customers\"(\"CustomerID\"))", connection);
            create.ExecuteNonQuery();
        }
        // the warehouse schema, as the installer (067's AddClientJob) sets it on the client's row
        using (var cluster = ContextHelper.GetPulseContext(db.Tenant.Cluster.ConnectionString))
        {
            cluster.NortaliaClients.Single().DataWarehouseSchema = db.Schema;
            cluster.SaveChanges();
        }
        using (var catalog = new DatabaseObjectsDataContext(ops))
        {
            // Catalogues the warehouse tables, including the new Orders table, so that both ends
            // of the key are known tables before the job runs.
            db.Objects.DatabaseMapping.RefreshDatabaseMappings(ops, catalog, db.Schema, db.Schema);
        }

        Run(db, new JoinsRefreshDefinition(), out var summary);

        Assert.True(summary.Status == ClientJobStatus.Completed, summary.ErrorMessage);
        // Exactly one join must be persisted, and it must be a simple join with Customers as the
        // first table and the referencing Orders table second.
        var join = Assert.IsType<TableJoinSimple>(Assert.Single(CollectionPersistence.GetObjectCollection<TableJoinList>(ops, false)));
        Assert.Equal(("Customers", "Orders"), (join.Table1.TableName, join.Table2.TableName));
        var keys = Assert.Single(join.JoinKeyPairs);
        Assert.Equal(("CustomerID", "CustomerID"), (keys.JoinKey1?.ColumnName, keys.JoinKey2?.ColumnName));
    }
}
