/*
 * Runs the web publish and unpublish jobs end to end, with a temporary directory as the site's
 * network-copy root. PublishedPage stores a site map with one folder and saves a web page into
 * storage. The tests then push job definitions through Run, which submits, loads and executes them
 * and records completion or failure. Publishing must write the page under the root and add a
 * history row. Unpublishing must delete that file, and when the site map is gone it must still
 * mark the history row as withdrawn.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public sealed class WebPublishingJobTests : IDisposable
{
    private readonly TestTenant _tenant = new();
    /// <summary>
    /// A new temporary directory that serves as the site's root folder. Dispose deletes it together
    /// with everything in it.
    /// </summary>
    private readonly string _root = Directory.CreateTempSubdirectory().FullName;

    public void Dispose()
    {
        _tenant.Dispose();
        Directory.Delete(_root, true);
    }

    /// <summary>Submits the definition, loads it back and runs its job as JobCommandObject does.</summary>
    internal static (int JobID, ISerializor? Results) Run(ConnectionStrings connections, IClientJobDefinition definition, FileOutputWriter? writer = null, DatabaseAdapterObjects? objects = null)
    {
        var ops = connections.OperationDatabase;
        int jobID;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            // Submission uses a short-lived context of its own. Loading and running happen in a
            // second one.
            jobID = jobs.SubmitJob(Guid.NewGuid(), ((ISerializor)definition).GetXML(), definition.JobType, "Web", "Job", "jane", definition.DaysLifetime).JobID;
        }
        using (var jobs = new ClientJobsDataContext(ops))
        {
            var job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
            // writer and objects may be null, and the null-forgiving operators pass them on
            // unchanged.
            job.OutputWriter = writer!;
            try
            {
                var results = job.Execute(new DatabaseConnectionDetails { ConnectionStrings = connections, DatabaseObjects = objects! }, "jane", jobID);
                jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
                return (jobID, results);
            }
            catch (Exception ex)
            {
                jobs.MarkJobAsFailed(jobID, ex.Message, job.Log);
                return (jobID, null);
            }
        }
    }

    private (WebPage Page, WebPublishSiteMap Site, WebPublishFolder Folder) PublishedPage()
    {
        var ops = _tenant.Connections.OperationDatabase;
        // The folder name becomes the path segment both under the root directory and in the
        // published URL.
        var folder = new WebPublishFolder { Name = "offers" };
        // NetworkCopy with RootFolderPath set to the temporary directory makes publishing write a
        // plain file that the test can read back.
        var site = new WebPublishSiteMap { Name = "Offers", WebSiteURL = "https://offers.example", RootFolderPath = _root, PublishMethod = WebPublishMethod.NetworkCopy };
        site.Folders.Add(folder);
        CollectionPersistence.UpdateObjects(ops, new WebPublishSiteMaps { site });
        var page = new WebPage { Name = "Spring sale", HTMLBody = new HTMLContent { Content = "<p>Spring sale</p>" } };
        using (var store = new StorageDataContext(ops))
        {
            store.CreateFolder(new FolderStorageItem { Name = "Pages" }, "jane", out var storeFolder);
            // The page must be in storage, because the publish definition refers to it by FileID.
            store.SaveNewFile(new FileStorageItem(page), "jane", storeFolder.ID);
        }
        return (page, site, folder);
    }

    [Fact]
    public void Publish_job_writes_the_web_page_to_the_site_folder_and_records_its_publish()
    {
        var (page, site, folder) = PublishedPage();
        // DestinationFileName reuses the page's CurrentFileName, which the test then expects both
        // in the URL and as the file name on disk.
        var definition = new PublishRequestDefinition { FileID = page.ID, WebSiteMapID = site.ID, PublishFolderID = folder.ID, DestinationFileName = page.CurrentFileName };

        var (jobID, results) = Run(_tenant.Connections, definition, new FileOutputWriter());

        var result = Assert.IsType<PublishRequestResult>(results);
        // The expected URL is the site URL, the folder name and the file name joined by slashes.
        Assert.Equal("https://offers.example/offers/" + page.CurrentFileName, Assert.Single(result.URLs));
        Assert.Contains("<p>Spring sale</p>", System.IO.File.ReadAllText(Path.Combine(_root, "offers", page.CurrentFileName)));
        using var ops = new WebPublishingDataContext(_tenant.Connections.OperationDatabase);
        var history = Assert.Single(ops.op_PublishHistories);
        Assert.True(history.IsPublished);
        Assert.Equal(page.CurrentFileName, history.PublishedIdentifier);
        Assert.Equal(ClientJobStatus.Completed, new ClientJobsDataContext(_tenant.Connections.OperationDatabase).GetJobSummary(jobID).Status);
    }

    [Fact]
    public void Unpublish_job_deletes_the_published_page_and_marks_its_publish_withdrawn()
    {
        var (page, site, folder) = PublishedPage();
        var publish = new PublishRequestDefinition { FileID = page.ID, WebSiteMapID = site.ID, PublishFolderID = folder.ID, DestinationFileName = page.CurrentFileName };
        // The first publish creates the file and the history row that the unpublish job then
        // withdraws.
        Run(_tenant.Connections, publish, new FileOutputWriter());
        var file = Path.Combine(_root, "offers", page.CurrentFileName);
        Assert.True(System.IO.File.Exists(file));

        // The unpublish request identifies the publish by the page's PublishID, not by the file or
        // the site.
        var (jobID, results) = Run(_tenant.Connections, new UnPublishRequestDefinition { PublishID = page.PublishID }, new FileOutputWriter());

        Assert.NotNull(results);
        Assert.False(System.IO.File.Exists(file));
        using var ops = new WebPublishingDataContext(_tenant.Connections.OperationDatabase);
        var history = Assert.Single(ops.op_PublishHistories);
        Assert.False(history.IsPublished);
        // The history row records who withdrew the publish.
        Assert.Equal("jane", history.UnPublishedBy);
    }

    [Fact]
    public void Unpublish_job_withdraws_the_publish_when_its_site_has_been_deleted()
    {
        var (page, site, folder) = PublishedPage();
        Run(_tenant.Connections, new PublishRequestDefinition { FileID = page.ID, WebSiteMapID = site.ID, PublishFolderID = folder.ID, DestinationFileName = page.CurrentFileName }, new FileOutputWriter());
        // Saving an empty site map collection removes the site before the unpublish runs.
        CollectionPersistence.UpdateObjects(_tenant.Connections.OperationDatabase, new WebPublishSiteMaps());

        var (jobID, results) = Run(_tenant.Connections, new UnPublishRequestDefinition { PublishID = page.PublishID }, new FileOutputWriter());

        Assert.NotNull(results);
        // The job must still complete and return results even though its site is gone.
        Assert.Equal(ClientJobStatus.Completed, new ClientJobsDataContext(_tenant.Connections.OperationDatabase).GetJobSummary(jobID).Status);
        using var ops = new WebPublishingDataContext(_tenant.Connections.OperationDatabase);
        Assert.False(Assert.Single(ops.op_PublishHistories).IsPublished);
    }
}
