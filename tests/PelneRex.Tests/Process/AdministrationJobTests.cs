using Microsoft.Extensions.Configuration;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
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
    private static int Run(CustomerDatabase db, IClientJobDefinition definition, out ClientJobSummary summary)
    {
        var ops = db.Tenant.Connections.OperationDatabase;
        int jobID;
        IClientJob job;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            jobID = jobs.SubmitJob(Guid.NewGuid(), definition.GetXML(), definition.JobType, definition.JobType, "Run", "jane", definition.DaysLifetime, true).JobID;
            job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
        }
        job.Session = new SessionObjects();
        var details = new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections };
        using (var jobs = new ClientJobsDataContext(ops))
        {
            try
            {
                jobs.MarkJobAsCompleted(jobID, job.Execute(details, "jane", jobID), job.FileAttachment, job.Log, job.LastStatusMessage);
            }
            catch (Exception ex)
            {
                jobs.MarkJobAsFailed(jobID, ex.Message, job.Log);
            }
            summary = jobs.GetJobSummary(jobID);
        }
        return jobID;
    }

    private static T Results<T>(CustomerDatabase db, IClientJobDefinition definition)
    {
        var jobID = Run(db, definition, out var summary);
        Assert.True(summary.Status == ClientJobStatus.Completed, summary.ErrorMessage);
        using var jobs = new ClientJobsDataContext(db.Tenant.Connections.OperationDatabase);
        return Assert.IsType<T>(jobs.GetResults(null, jobID, 1, false));
    }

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
            cluster.NortaliaClients.Single().DataWarehouseConnection = db.ConnectionString.Replace(db.Name, db.Name + "_gone");
            cluster.SaveChanges();
        }
        var missing = Results<DatabaseTestJobResult>(db, definition);
        Assert.False(missing.ConnectionSuccess);
        Assert.Contains(db.Name + "_gone", missing.ErrorMessage);
    }
}
