/*
 * Exercises the content jobs that test links, copy a file from an external WebDAV provider into
 * asset storage, and push an asset out to such a provider. Each runs against a LoopbackServer that
 * answers with a fixed status and body and keeps the requests it received.
 * WebPublishingJobTests.Run submits and executes every job and hands back the job ID and results.
 * Provider saves a WebDAV connector in the tenant's content provider collection. SharedFolder
 * creates an asset folder that grants the everyone group full control, so the running user can
 * write into it.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.WebDAV;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Security;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Plugins;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public sealed class ContentJobTests
{
    [Fact]
    public void Test_content_links_job_sorts_each_link_by_its_response_and_sums_them_up_in_its_status()
    {
        using var tenant = new TestTenant();
        // Only /ok answers 200. Every other path, /old included, gets 404.
        using var site = new LoopbackServer(r => r.PathAndQuery == "/ok" ? (200, "fine") : (404, "gone"));
        // The three links cover three outcomes: a reachable page, a missing page and a mailto
        // address.
        var definition = new TestContentLinksDefinition { Links = { new EmbeddedLink(site.Url + "ok"), new EmbeddedLink(site.Url + "old"), new EmbeddedLink("mailto:jane@example.com") } };

        var (jobID, results) = WebPublishingJobTests.Run(tenant.Connections, definition);

        var links = Assert.IsType<TestContentLinksResults>(results).Links;
        // Statuses come back in the order the links were given.
        Assert.Equal(new[] { eLinkTestStatus.LinkActive, eLinkTestStatus.RedirectedOrMissingPage, eLinkTestStatus.InvalidURL }, links.Select(l => l.LinkStatus));
        using var jobs = new ClientJobsDataContext(tenant.Connections.OperationDatabase);
        // The status message gives the total and the count for each outcome.
        Assert.Equal("3 links tested. 1 verified successfully, 1 invalid link and 1 redirected or page not found.", jobs.GetJobSummary(jobID).LastStatusMessage);
    }

    /// <summary>A WebDAV connector saved among the tenant's content providers, on a loopback server that serves one file.</summary>
    private static (WebDAVConnector Connector, LoopbackServer Server) Provider(TestTenant tenant)
    {
        // Only a GET of /Docs/note.txt succeeds, so the job must request the FilePath stored in
        // the external file object.
        var server = new LoopbackServer(r => r.Method == "GET" && r.PathAndQuery == "/Docs/note.txt" ? (200, "Hello from the provider") : (404, ""));
        var connector = new WebDAVConnector { Name = "Docs", ServerURL = server.Url };
        // The connector is stored in the tenant's collection so the job can find it again by
        // connector.ID.
        CollectionPersistence.UpdateObjects(tenant.Connections.OperationDatabase, new ContentManagementConnectors { connector });
        return (connector, server);
    }

    /// <summary>An asset folder that everyone may read and write to.</summary>
    private static Guid SharedFolder(TestTenant tenant)
    {
        using var store = new StorageDataContext(tenant.Connections.OperationDatabase);
        store.CreateFolder(new FolderStorageItem { Name = "Assets" }, "jane", out var folder);
        // Access is stored as a byte, so the FullControl level is cast to byte.
        store.Permissions.Add(new FolderPermission { FolderID = folder.ID, GroupID = PulsePermissions.EveryoneGroupID, Access = (byte)FolderPermissionLevel.FullControl });
        store.SubmitChanges();
        return folder.ID;
    }

    [Fact]
    public void Download_external_content_job_saves_the_providers_file_as_an_asset_in_the_chosen_folder()
    {
        using var tenant = new TestTenant();
        var (connector, server) = Provider(tenant);
        // This disposes the server at the end of the test, because Provider returns it without
        // disposing it.
        using var _ = server;
        var folderID = SharedFolder(tenant);
        var definition = new DownloadExternalContentToAssetDefinition
        {
            FileToDownload = new ExternalFileObject { ConnectorID = connector.ID, Name = "note.txt", FilePath = "/Docs/note.txt", ExternalFileSubType = "Text" },
            DestinationFolderID = folderID,
            DestinationFileName = "Provider note"
        };

        var (_, results) = WebPublishingJobTests.Run(tenant.Connections, definition);

        Assert.NotNull(results);
        using (var store = new StorageDataContext(tenant.Connections.OperationDatabase))
        {
            // Single also proves that the job added exactly one file to the folder.
            var file = Assert.Single(store.Files.Where(f => f.FolderID == folderID));
            Assert.Equal("Provider note", file.Name);
            // The stored object must be TextContent whose Content is the body the server sent.
            Assert.Equal("Hello from the provider", Assert.IsType<TextContent>(store.GetSerializationObject(file.ID)).Content);
        }
    }

    [Fact]
    public void Upload_asset_job_puts_the_latest_version_of_the_asset_into_the_providers_folder()
    {
        using var tenant = new TestTenant();
        // Every PUT gets 201 Created, and anything else gets 404.
        using var server = new LoopbackServer(r => r.Method == "PUT" ? (201, "") : (404, ""));
        var connector = new WebDAVConnector { Name = "Docs", ServerURL = server.Url };
        CollectionPersistence.UpdateObjects(tenant.Connections.OperationDatabase, new ContentManagementConnectors { connector });
        var folderID = SharedFolder(tenant);
        Guid fileID;
        using (var store = new StorageDataContext(tenant.Connections.OperationDatabase))
        {
            fileID = store.SaveNewFile(new FileStorageItem(new TextContent { Content = "logo" }) { Name = "Logo" }, "jane", folderID).ID;
            // These attachment bytes differ from the TextContent text. The assertion below expects
            // the bytes, so the upload carries the attachment.
            store.StoreFileAttachment(fileID, System.Text.Encoding.UTF8.GetBytes("the logo's bytes"), true);
        }
        var definition = new UploadAssetToExternalContentDefinition
        {
            FileID = fileID,
            FileNameIncludingExtension = "logo.png",
            ExternalFolder = new ContentManagementFolderItem { ConnectorID = connector.ID, Name = "Docs", FullPath = "/Docs" }
        };

        WebPublishingJobTests.Run(tenant.Connections, definition);

        var upload = Assert.Single(server.Requests, r => r.Method == "PUT");
        // The upload goes to the external folder's path joined with FileNameIncludingExtension,
        // and its body is the attachment bytes.
        Assert.Equal(("/Docs/logo.png", "the logo's bytes"), (upload.PathAndQuery, upload.Body));
    }

    [Fact]
    public void Upload_asset_job_uploads_no_attachment_of_a_deleted_file_the_user_may_not_read()
    {
        using var tenant = new TestTenant();
        using var server = new LoopbackServer(r => r.Method == "PUT" ? (201, "") : (404, ""));
        var connector = new WebDAVConnector { Name = "Docs", ServerURL = server.Url };
        CollectionPersistence.UpdateObjects(tenant.Connections.OperationDatabase, new ContentManagementConnectors { connector });
        Guid fileID;
        using (var store = new StorageDataContext(tenant.Connections.OperationDatabase))
        {
            // The folder is created by another user and has none of the everyone grants that
            // SharedFolder adds.
            store.CreateFolder(new FolderStorageItem { Name = "Private" }, "admin", out var folder);
            fileID = store.SaveNewFile(new FileStorageItem(new TextContent { Content = "plan" }) { Name = "Plan" }, "admin", folder.ID).ID;
            store.StoreFileAttachment(fileID, System.Text.Encoding.UTF8.GetBytes("secret"), false);
            // The file is marked deleted as well as sitting in a folder the running user has no
            // grant for.
            store.Files.Single(f => f.ID == fileID).IsDeleted = true;
            store.SubmitChanges();
        }
        var definition = new UploadAssetToExternalContentDefinition
        {
            FileID = fileID,
            FileNameIncludingExtension = "plan.txt",
            ExternalFolder = new ContentManagementFolderItem { ConnectorID = connector.ID, Name = "Docs", FullPath = "/Docs" }
        };

        WebPublishingJobTests.Run(tenant.Connections, definition);

        // No PUT at all reaches the server.
        Assert.DoesNotContain(server.Requests, r => r.Method == "PUT");
    }
}
