/*
 * Checks the client-side-only submit path used for results-view file downloads. The job runs
 * during submission without any database connection details. Its stored results carry the source
 * file, the workflow association instance and the activity ID back unchanged. Each test gets its
 * own database, which is disposed after it.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public sealed class ClientFileDownloadJobTests : IDisposable
{
    private readonly TestDatabase _database = new();

    public void Dispose() => _database.Dispose();

    [Fact]
    public void Results_view_file_download_runs_at_submission_and_hands_its_file_back_to_the_client()
    {
        // as the workflow results view asks for a file of an activity run, through the client-side-only submit path
        var activityID = Guid.NewGuid();
        var definition = new ClientFileDownloadDefinition
        {
            Name = "Download out.csv",
            SourceFile = new InstanceAsset { Name = "Cell 1", FileName = "out.csv", LocationType = AssetLocation.ResonanceServer },
            IsActivityNetworkDownload = true,
            WorkflowAssociationInstanceID = 7,
            ActivityID = activityID,
        };
        // SubmitClientSideOnlyJob takes the definition object itself rather than its XML, and
        // empty connection details are enough for it.
        using var jobs = new ClientJobsDataContext(ContextHelper.GetClientOpsContext(_database.ConnectionString));
        var submitted = jobs.SubmitClientSideOnlyJob(Guid.NewGuid(), definition, definition.JobType, definition.Name, "Download", "jane", new DatabaseConnectionDetails());

        // No separate execute step follows, so the Completed status shows the job already ran
        // inside the submit call.
        Assert.Equal(ClientJobStatus.Completed, jobs.GetJobSummary(submitted.JobID).Status);
        var read = Assert.IsType<ClientFileDownloadResults>(jobs.GetResults(null, submitted.JobID, 1, false));
        Assert.Equal("out.csv", read.SourceFile.FileName);
        Assert.Equal(AssetLocation.ResonanceServer, read.SourceFile.LocationType);
        Assert.True(read.IsActivityNetworkDownload);
        Assert.Equal(7, read.WorkflowAssociationInstanceID);
        Assert.Equal(activityID, read.ActivityID);
    }
}
