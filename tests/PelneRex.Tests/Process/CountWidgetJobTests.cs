/*
 * Runs a count widget job through the whole client job cycle against a PostgreSQL customer
 * database: submit, load the definition, create the job, execute it and mark it completed. The
 * results are then read back in the same way the widget reads them. One series points at a saved
 * selection rule on City. The other points at a file ID that was never saved. The test therefore
 * covers a working series and a failing one, both narrowed by the additional Surname filter.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Process;

public class CountWidgetJobTests
{
    [Fact]
    public void Count_widget_job_counts_each_series_rule_within_the_dashboard_filter()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        Guid ruleFileID;
        using (var context = ContextHelper.GetClientOpsContext(db.Tenant.Connections.OperationDatabase))
        {
            var store = new StorageDataContext(context);
            store.CreateFolder(new FolderStorageItem { Name = "Rules" }, "jane", out var folder);
            // The rule is saved in storage because a series refers to its rule only by file ID.
            ruleFileID = store.SaveNewFile(new FileStorageItem(db.RuleOn(db.Customers.GetColumn("City"), "Cork")), "jane", folder.ID).ID;
        }
        var cork = new CountResultSeries { FileStorageItemID = ruleFileID };
        // A fresh GUID matches no stored file, so this series has no rule to count.
        var missing = new CountResultSeries { FileStorageItemID = Guid.NewGuid() };
        var definition = new CountWidgetRuleVisualizationDefinition
        {
            WidgetID = Guid.NewGuid(),
            ResultSeries = { cork, missing },
            AdditionalFilter = db.RuleOn(db.Customers.GetColumn("Surname"), "Murphy")
        };
        using var jobs = new ClientJobsDataContext(ContextHelper.GetClientOpsContext(db.Tenant.Connections.OperationDatabase));
        // The widget's ID serves as the job's object ID.
        var submitted = jobs.SubmitJob(definition.WidgetID, definition.GetXML(), definition.JobType, definition.SystemDescription, "Refresh", "jane", definition.DaysLifetime, true);

        var job = jobs.LoadDefinition(submitted.JobID).CreateJob();
        var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, "jane", submitted.JobID);
        // Results, attachment, log and status message are stored together, and GetResults below
        // reads back what this call wrote.
        jobs.MarkJobAsCompleted(submitted.JobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);

        // read back as the count widget reads it: one result a series, found by the series' ID
        var read = Assert.IsType<CountResultsPersistedCollection>(jobs.GetResults(null, submitted.JobID, 1, true)).GetResults();
        var corkResult = read.Single(r => r.SeriesID == cork.ID);
        // The Cork series is expected to be Active with no error message and a count of 1.
        Assert.Equal((CountStatus.Active, (string?)null, (double?)1), (corkResult.Status, corkResult.LastErrorMessage, corkResult.LatestCount));
        Assert.NotNull(corkResult.Results);
        var missingResult = read.Single(r => r.SeriesID == missing.ID);
        Assert.Equal(CountStatus.Failed, missingResult.Status);
        // A failed series is still expected to carry a non-null Results value.
        Assert.NotNull(missingResult.Results);
    }
}
