/*
 * Runs the tenant administration export jobs end to end against a throwaway tenant and checks what
 * each one produced. Every test submits its definition's XML to the operational database's job
 * table, rebuilds the job from the stored record with LoadDefinition and CreateJob, executes it
 * with connection details naming the tenant, and then reads the outcome. The shared Run helper
 * also records completion or failure, so results come back through GetResults as they would from a
 * stored job. The telemetry and diagnostics tests go through those steps inline. Each class builds
 * its own tenant per test and disposes it afterwards.
 */
using System.IO.Compression;
using Microsoft.Extensions.Configuration;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Security;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

/// <summary>The administration jobs that export a tenant's settings and diagnostics to files, each run from its submitted record.</summary>
public sealed class AdministrationExportJobTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test gets its own tenant and
    /// Dispose tears down only that one.
    /// </summary>
    private readonly TestTenant _tenant = new();

    public void Dispose() => _tenant.Dispose();

    /// <summary>Submits the definition on the tenant's operational database and runs the job from its record, as the execution service does.</summary>
    private (ClientJobStatus Status, string? Error, IClientJobResults? Results) Run(IClientJobDefinition definition)
    {
        var ops = _tenant.Connections.OperationDatabase;
        int jobID;
        IClientJob job;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            // JobType fills two of the arguments here. The JobID of the returned record keys every
            // later call.
            jobID = jobs.SubmitJob(Guid.NewGuid(), definition.GetXML(), definition.JobType, definition.JobType, "Run", "jane", definition.DaysLifetime, true).JobID;
            // The job is rebuilt from the stored record rather than taken straight from the
            // definition. This also checks that the definition survives its XML round trip through
            // the job table.
            job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
        }
        // The writer is attached before Execute so the job has somewhere to put its export file.
        // The golden tenant test later opens that file through a writer of the same kind.
        job.OutputWriter = _tenant.Connections.GetFileOutputWriter();
        // A second context records the outcome, because the first was disposed once the job had
        // been loaded.
        using (var jobs = new ClientJobsDataContext(ops))
        {
            try
            {
                var results = job.Execute(new DatabaseConnectionDetails { ClientID = _tenant.ClientID, ConnectionStrings = _tenant.Connections }, "jane", jobID);
                // Completion stores the results, attachment, log and last status message, which
                // GetResults and GetJobSummary read back.
                jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
            }
            catch (Exception ex)
            {
                // Any exception is recorded as a failure with its full text rather than rethrown.
                // The caller sees it as the summary's ErrorMessage.
                jobs.MarkJobAsFailed(jobID, ex.ToString(), job.Log);
            }
            var summary = jobs.GetJobSummary(jobID);
            // Results are fetched only for a completed job and are null otherwise. The tests
            // therefore assert the status first and show the error message if it fails.
            return (summary.Status, summary.ErrorMessage, summary.Status == ClientJobStatus.Completed ? jobs.GetResults(null, jobID, 1, false) : null);
        }
    }

    [Fact]
    public void Golden_tenant_export_job_archives_the_user_groups_and_their_permissions()
    {
        // This group and its one permission grant are the only data the test adds, so the archive
        // should hold exactly two entries.
        var group = new PelneRex.Shared.DataModels.Client.UserGroup { ID = Guid.NewGuid(), Name = "Marketing", Description = "", IsActive = true };
        using (var context = ContextHelper.GetClientOpsContext(_tenant.Connections.OperationDatabase))
        {
            context.UserGroups.Add(group);
            context.UserPermissionsInGroups.Add(new PermissionsInGroups { GroupID = group.ID, PermissionName = PulsePermissions.FileSystemCreateRootFolder });
            context.SaveChanges();
        }
        // Only user groups are asked for. The archive is located below through the output writer
        // and the result's folder ID.
        var definition = new ExportGoldenTenantDefinition { ExportFolder = "/tmp", ExportDefinition = new ExportGoldenTenant { ExportUserGroups = true } };

        var run = Run(definition);

        Assert.True(run.Status == ClientJobStatus.Completed, run.Error);
        var read = Assert.IsType<ExportGoldenTenantJobResult>(run.Results);
        Assert.False(read.NoDataExported);
        var writer = _tenant.Connections.GetFileOutputWriter();
        // The archive path is the writer's base combined with the folder ID and the file name that
        // the result reports.
        using var archive = ZipFile.OpenRead(writer.CombineWithBase(read.FolderID.ToString(), read.ExportFileName));
        // Only file names are kept, and they are sorted, so neither the folder layout inside the
        // archive nor the entry order matters.
        var names = archive.Entries.Select(e => Path.GetFileName(e.FullName)).OrderBy(n => n).ToList();
        // The archive holds one JSON file named by the group ID and one named by the group ID and
        // permission name. For example, {id}.json and {id}-{permission}.json.
        Assert.Equal(new[] { $"{group.ID}-{PulsePermissions.FileSystemCreateRootFolder}.json", $"{group.ID}.json" }.OrderBy(n => n), names);
    }

    [Fact]
    public void Telemetry_export_job_attaches_the_tenants_telemetry_workbook()
    {
        using var audit = new TestDatabase("InteractionAudit");
        using (var cluster = ContextHelper.GetPulseContext(_tenant.Cluster.ConnectionString))
        {
            // Single throws unless the cluster holds exactly one client, which is the tenant's
            // own.
            cluster.NortaliaClients.Single().AuditConnection = audit.ConnectionString;
            cluster.SaveChanges();
        }
        var definition = new TelemetryExportDefinition { FileName = "telemetry.xlsx", ReportStartDate = new DateTime(2026, 1, 1), ReportEndDate = new DateTime(2026, 1, 31) };
        var ops = _tenant.Connections.OperationDatabase;
        int jobID;
        IClientJob job;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            jobID = jobs.SubmitJob(Guid.NewGuid(), definition.GetXML(), definition.JobType, definition.JobType, "Run", "jane", definition.DaysLifetime, true).JobID;
            job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
        }

        // Execute is called directly and the job is never marked completed. The results and
        // attachment are checked as the call returns them.
        var results = job.Execute(new DatabaseConnectionDetails { ClientID = _tenant.ClientID, ConnectionStrings = _tenant.Connections }, "jane", jobID);

        var read = Assert.IsType<TelemetryExportResults>(results);
        // The result echoes the requested reporting window.
        Assert.Equal((new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)), (read.ReportStartDate, read.ReportEndtDate));
        // The attachment is an xlsx workbook, which is a zip package, so its sheet list is read
        // from xl/workbook.xml.
        using var workbook = new ZipArchive(new MemoryStream(job.FileAttachment));
        using var reader = new StreamReader(workbook.GetEntry("xl/workbook.xml")!.Open());
        // Elements are matched on their local name so the spreadsheet namespace need not be
        // spelled out.
        var sheets = System.Xml.Linq.XElement.Parse(reader.ReadToEnd()).Descendants().Where(e => e.Name.LocalName == "sheet").Select(e => (string?)e.Attribute("name")).ToList();
        // Ten sheets are expected even though the test adds no audit rows.
        Assert.Equal(10, sheets.Count);
    }
}

/// <summary>The diagnostics export reads the cluster's settings, so it runs in the collection that owns them.</summary>
[Collection("Server")]
public sealed class DiagnosticsDataExportJobTests : IDisposable
{
    private readonly TestTenant _tenant = new();
    /// <summary>
    /// This is a private directory for diagnostics files, deleted with its contents on Dispose.
    /// </summary>
    private readonly string _output = Directory.CreateTempSubdirectory().FullName;

    public void Dispose()
    {
        _tenant.Dispose();
        Directory.Delete(_output, true);
    }

    [Theory]
    [InlineData(null, "new.zip")]
    [InlineData("old.zip", "old.zip")]
    public void Diagnostics_export_job_hands_back_the_named_or_else_the_latest_diagnostics_data_file(string? fileToDownload, string expected)
    {
        // AppSettingsConfig is static, process-wide configuration. It is pointed at the cluster
        // database and at this test's output folder. Sharing the Server collection keeps these
        // tests from running alongside other tests in that collection.
        AppSettingsConfig.Initialize(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:OperationalDatabase"] = _tenant.Cluster.ConnectionString,
            ["NORTALIA:FileOutput:Directory"] = _output,
        }).Build());
        using (var cluster = ContextHelper.GetPulseContext(_tenant.Cluster.ConnectionString))
        {
            // There are two history rows, and only the second is flagged latest. Both files are
            // written to disk, so either choice can be returned.
            cluster.DiagnosticsHistory.Add(new DiagnosticsHistory { ID = Guid.NewGuid(), IsLatest = false, UserName = "jane", ComputerName = "a", DataFile = "old.zip" });
            cluster.DiagnosticsHistory.Add(new DiagnosticsHistory { ID = Guid.NewGuid(), IsLatest = true, UserName = "jane", ComputerName = "a", DataFile = "new.zip" });
            cluster.SaveChanges();
        }
        System.IO.File.WriteAllText(Path.Combine(_output, "old.zip"), "old");
        System.IO.File.WriteAllText(Path.Combine(_output, "new.zip"), "new");
        // With no file named, the latest row's new.zip is expected. Naming old.zip overrides that
        // choice.
        var definition = new DiagnosticsDataExportDefinition { FileToDownload = fileToDownload };
        var ops = _tenant.Connections.OperationDatabase;
        int jobID;
        IClientJob job;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            jobID = jobs.SubmitJob(Guid.NewGuid(), definition.GetXML(), definition.JobType, definition.JobType, "Run", "jane", definition.DaysLifetime, true).JobID;
            job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
        }

        var results = job.Execute(new DatabaseConnectionDetails { ClientID = _tenant.ClientID, ConnectionStrings = _tenant.Connections }, "jane", jobID);

        using (var jobs = new ClientJobsDataContext(ops))
        {
            jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
            // The file name is checked after the result has been stored and read back, as a caller
            // would get it.
            Assert.Equal(expected, Assert.IsType<DiagnosticsDataExportResult>(jobs.GetResults(null, jobID, 1, false)).ExportFileName);
        }
    }
}
