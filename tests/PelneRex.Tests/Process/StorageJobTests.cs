/*
 * Exercises the storage client jobs against a test tenant. Server-run jobs go through Run, which
 * submits the definition's XML, loads it back into a job, executes it with the tenant's connection
 * strings and records completion or failure, so each test checks only the stored status and
 * results. Upload and import jobs go through SubmitClientSideOnlyJob instead, and the tests expect
 * them to be completed as soon as submission returns, with results that echo the definition. The
 * external copy test has its own class because it writes process-wide configuration and a cluster
 * client row, and it needs a second database for the receiving client.
 */
using System.Xml.Linq;
using Microsoft.Extensions.Configuration;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

/// <summary>The client jobs that move files and configuration items in and out of a tenant's storage, each run from its submitted record.</summary>
public sealed class StorageJobTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new class instance for every test, so each test gets its own tenant, and
    /// Dispose removes it.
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
            // The same context submits the job and loads it back, and it is disposed before
            // execution starts. definition.JobType fills two of the SubmitJob arguments.
            jobID = jobs.SubmitJob(Guid.NewGuid(), definition.GetXML(), definition.JobType, definition.JobType, "Run", "jane", definition.DaysLifetime, true).JobID;
            // The job is rebuilt from the submitted row rather than taken from the definition
            // object. A property that does not survive the stored XML would therefore show up as a
            // wrong result.
            job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
        }
        // Output files go through the tenant's file writer. The export tests later open a new
        // writer from the same connections to find those files.
        job.OutputWriter = _tenant.Connections.GetFileOutputWriter();
        using (var jobs = new ClientJobsDataContext(ops))
        {
            try
            {
                // Only ConnectionStrings is set here. The external copy test also sets ClientID.
                var results = job.Execute(new DatabaseConnectionDetails { ConnectionStrings = _tenant.Connections }, "jane", jobID);
                // Results, attachment, log and last status message are stored together. The caller
                // then reads results from this stored copy, not from the returned object.
                jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
            }
            catch (Exception ex)
            {
                // Any exception turns into a failed job that carries the full exception text. That
                // text comes back as Error in the returned tuple.
                jobs.MarkJobAsFailed(jobID, ex.ToString(), job.Log);
            }
            var summary = jobs.GetJobSummary(jobID);
            // The null, 1 and false arguments match every other GetResults call in these tests.
            // Callers assert on Status first and pass Error as the assertion message.
            return (summary.Status, summary.ErrorMessage, summary.Status == ClientJobStatus.Completed ? jobs.GetResults(null, jobID, 1, false) : null);
        }
    }

    [Fact]
    public void File_upload_job_runs_at_submission_and_hands_the_upload_to_the_client()
    {
        // ExternalID and ConnectorID are set so the folder can be compared field by field after it
        // comes back from the stored results.
        var folder = new ContentManagementFolderItem { Name = "Images", ExternalID = "ext-7", ConnectorID = Guid.NewGuid() };
        var definition = new ClientFileUploadJobDefinition { SourceFileName = "logo.png", DestinationFileName = "brand.png", DestinationFolder = folder, IsPublicyAccessible = true };
        using var jobs = new ClientJobsDataContext(ContextHelper.GetClientOpsContext(_tenant.Connections.OperationDatabase));
        // The connection details are empty, yet the test expects the job to be Completed by the
        // time submission returns.
        var submitted = jobs.SubmitClientSideOnlyJob(Guid.NewGuid(), definition, definition.JobType, "Upload", "Upload", "jane", new DatabaseConnectionDetails());

        Assert.Equal(ClientJobStatus.Completed, jobs.GetJobSummary(submitted.JobID).Status);
        var read = Assert.IsType<ClientFileUploadResults>(jobs.GetResults(null, submitted.JobID, 1, false));
        Assert.Equal(("logo.png", "brand.png", true), (read.SourceFileName, read.DestinationFileName, read.IsPublicyAccessible));
        // IDs are compared rather than the folder objects, because the results are read back from
        // storage as a new instance.
        Assert.Equal((folder.ID, "ext-7", folder.ConnectorID), (read.DestinationFolder.ID, read.DestinationFolder.ExternalID, read.DestinationFolder.ConnectorID));
    }

    [Fact]
    public void Configuration_item_export_job_writes_the_item_to_a_file_in_a_new_folder()
    {
        var ops = _tenant.Connections.OperationDatabase;
        // The managed list is stored first so the export job has an item to look up by ID.
        var cities = new ListDatabase { Name = "Cities", TableName = "Customers", ValueColumn = "City" };
        CollectionPersistence.UpdateObjects(ops, new ManagedLists { cities });
        // Folder is set to a path, but the assertions look for the file under a folder named by
        // read.FolderID, which the job chooses.
        var definition = new ConfigurationItemExportDefinition<ManagedLists> { ItemID = cities.ID, ItemName = "Cities", ItemType = "Managed list", Folder = "/tmp" };

        var run = Run(definition);

        // The run's error text is the assertion message, so a failed run reports why it failed.
        Assert.True(run.Status == ClientJobStatus.Completed, run.Error);
        var read = Assert.IsType<ConfigurationItemExportJobResult>(run.Results);
        // The file name is the item name, an underscore, the item's ID and ".rpc", e.g. "Cities_"
        // followed by the GUID and ".rpc".
        Assert.Equal($"Cities_{cities.ID}.rpc", read.ExportFileName);
        var writer = _tenant.Connections.GetFileOutputWriter();
        // CombineWithBase joins the folder ID and the file name under the writer's base location.
        using var stream = writer.OpenReadStream(writer.CombineWithBase(read.FolderID.ToString(), read.ExportFileName));
        var file = XElement.Load(stream);
        // The root element of the exported XML carries the item ID, and its collectionType
        // attribute contains the ManagedLists type name.
        Assert.Equal(cities.ID.ToString(), (string?)file.Attribute("id"));
        Assert.Contains(nameof(ManagedLists), (string?)file.Attribute("collectionType"));
    }

    [Fact]
    public void Storage_item_export_job_writes_the_stored_file_to_a_new_export_folder()
    {
        var ops = _tenant.Connections.OperationDatabase;
        Guid fileID;
        using (var store = new StorageDataContext(ops))
        {
            // A file is saved into a folder, so the folder is created first. SaveNewFile returns
            // the stored item, whose ID the job definition needs.
            store.CreateFolder(new FolderStorageItem { Name = "Lists" }, "jane", out var folder);
            fileID = store.SaveNewFile(new FileStorageItem(new ListDatabase { Name = "Cities", TableName = "Customers", ValueColumn = "City" }) { Name = "Cities" }, "jane", folder.ID).ID;
        }
        var definition = new StorageItemExportJobDefinition { StorageItemIDs = new List<Guid> { fileID } };

        var run = Run(definition);

        Assert.True(run.Status == ClientJobStatus.Completed, run.Error);
        var read = Assert.IsType<StorageItemExportResults>(run.Results);
        // One stored file must give exactly one exported file name.
        var name = Assert.Single(read.ExportedServerFileNames);
        var writer = _tenant.Connections.GetFileOutputWriter();
        // FileExists takes the folder and the file name separately, unlike the CombineWithBase
        // call in the configuration export test.
        Assert.True(writer.FileExists(read.ExportFolderID.ToString(), name), name);
    }

    [Fact]
    public void Storage_item_import_job_runs_at_submission_and_hands_the_import_to_the_client()
    {
        // Each property gets its own distinct value, so the results comparison shows that every
        // one of them is carried through.
        var definition = new StorageItemImportJobDefinition
        {
            SourceFolder = "/exports/1",
            SourceFileNames = new List<string> { "a.rpf", "b.rpf" },
            ModifiedFileExistsBehavior = ModifiedFileExistsBehavior.UseDestinationCopy,
            PreviousVersionFileExistsBehavior = PreviousVersionFileExistsBehavior.NewVersionMustBeNewer
        };
        using var jobs = new ClientJobsDataContext(ContextHelper.GetClientOpsContext(_tenant.Connections.OperationDatabase));
        var submitted = jobs.SubmitClientSideOnlyJob(Guid.NewGuid(), definition, definition.JobType, "Import", "Import", "jane", new DatabaseConnectionDetails());

        Assert.Equal(ClientJobStatus.Completed, jobs.GetJobSummary(submitted.JobID).Status);
        var read = Assert.IsType<StorageItemImportJobResults>(jobs.GetResults(null, submitted.JobID, 1, false));
        Assert.Equal(("/exports/1", ModifiedFileExistsBehavior.UseDestinationCopy, PreviousVersionFileExistsBehavior.NewVersionMustBeNewer), (read.SourceFolder, read.ModifiedFileExistsBehavior, read.PreviousVersionFileExistsBehavior));
        // The file names must come back in the same order they were submitted.
        Assert.Equal(new[] { "a.rpf", "b.rpf" }, read.SourceFileNames);
    }
}

/// <summary>The copy to other clients finds them by the cluster setting, so it runs in the collection that owns that setting.</summary>
[Collection("Server")]
public sealed class StorageItemExternalCopyJobTests : IDisposable
{
    /// <summary>
    /// The source tenant. Its Cluster database is where the destination client is registered.
    /// </summary>
    private readonly TestTenant _tenant = new();
    /// <summary>
    /// A second database, used as both the operational and the audit connection of the destination
    /// client.
    /// </summary>
    private readonly TestDatabase _destination = new("Interaction");

    public void Dispose()
    {
        _tenant.Dispose();
        _destination.Dispose();
    }

    [Fact]
    public void External_copy_job_copies_the_stored_file_into_the_destination_clients_storage()
    {
        // The in-memory configuration holds only this one connection string. The setting is
        // process-wide and is not reset after the test.
        AppSettingsConfig.Initialize(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?> { ["ConnectionStrings:OperationalDatabase"] = _tenant.Cluster.ConnectionString }).Build());
        var destinationID = Guid.NewGuid();
        using (var cluster = ContextHelper.GetPulseContext(_tenant.Cluster.ConnectionString))
        {
            // Registers the destination as an installed client. Its Name is what appears in the
            // job's final status message.
            cluster.NortaliaClients.Add(new NortaliaClients { ClientID = destinationID, Name = "Beta", Status = "Installed", OperationalConnection = _destination.ConnectionString, AuditConnection = _destination.ConnectionString });
            cluster.SaveChanges();
        }
        using (var destinationOps = ContextHelper.GetClientOpsContext(_destination.ConnectionString))
        {
            // the destination's administrator lets everyone create root folders there
            destinationOps.UserPermissionsInGroups.Add(new PermissionsInGroups { GroupID = PulsePermissions.EveryoneGroupID, PermissionName = PulsePermissions.FileSystemCreateRootFolder });
            destinationOps.SaveChanges();
        }
        var ops = _tenant.Connections.OperationDatabase;
        Guid fileID;
        using (var store = new StorageDataContext(ops))
        {
            store.CreateFolder(new FolderStorageItem { Name = "Lists" }, "jane", out var folder);
            fileID = store.SaveNewFile(new FileStorageItem(new ListDatabase { Name = "Cities", TableName = "Customers", ValueColumn = "City" }) { Name = "Cities" }, "jane", folder.ID).ID;
        }
        // One file going to one client, so the results should hold one client entry with one file
        // import.
        var definition = new StorageItemExternalCopyJobDefinition { StorageItemIDs = new List<Guid> { fileID }, DestinationClientIDs = new List<Guid> { destinationID } };

        int jobID;
        IClientJob job;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            jobID = jobs.SubmitJob(Guid.NewGuid(), definition.GetXML(), definition.JobType, definition.JobType, "Run", "jane", definition.DaysLifetime, true).JobID;
            job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
        }
        // Unlike Run in the other class, ClientID is set to the source tenant. There is no output
        // writer and no failure handling, so an exception fails the test directly.
        var results = job.Execute(new DatabaseConnectionDetails { ClientID = _tenant.ClientID, ConnectionStrings = _tenant.Connections }, "jane", jobID);
        using (var jobs = new ClientJobsDataContext(ops))
        {
            jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
            var read = Assert.IsType<StorageItemExternalCopyJobResults>(jobs.GetResults(null, jobID, 1, false));
            // Results are grouped first per destination client and then per file, and each level
            // must hold exactly one entry.
            var copied = Assert.Single(Assert.Single(read.Results).FileImportResults);
            Assert.True(copied.Success, copied.Message);
            // The status message is trimmed before comparing, so trailing whitespace from the job
            // does not matter.
            Assert.Equal("Copied 1 out of 1 file(s) to client 'Beta'", jobs.GetJobSummary(jobID).LastStatusMessage.Trim());
        }
        using var destination = new StorageDataContext(_destination.ConnectionString);
        // The destination's storage must hold exactly one current, undeleted file, and it must
        // carry the source file's name.
        Assert.Equal("Cities", Assert.Single(destination.Files.Where(f => f.IsLatest && !f.IsDeleted).ToList()).Name);
    }
}
