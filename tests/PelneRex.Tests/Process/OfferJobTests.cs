/*
 * Runs the delete staged content job for one offer and checks everything it clears. Setup builds a
 * tenant with an audit database, a staging folder holding an HTML page and an img subfolder, and a
 * network-copy site map over that folder. It also stores the offer with metadata carrying a review
 * marker and adds a staged content row tying the offer to the site and files. Afterwards the
 * staged files are gone, the row is marked deleted, and the review element is removed while the
 * rest of the metadata stays.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public sealed class OfferJobTests
{
    [Fact]
    public void Delete_staged_content_job_removes_the_offers_review_marker_and_its_staged_files_and_marks_them_deleted()
    {
        using var tenant = new TestTenant();
        using var audit = new TestDatabase("InteractionAudit");
        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            // Staged content rows live in the audit database, so the client's audit connection
            // must point at the test one.
            cluster.NortaliaClients.Single().AuditConnection = audit.ConnectionString;
            cluster.SaveChanges();
        }
        var ops = tenant.Connections.OperationDatabase;
        var staging = Directory.CreateTempSubdirectory().FullName;
        var images = Directory.CreateDirectory(Path.Combine(staging, "img")).FullName;
        System.IO.File.WriteAllText(Path.Combine(staging, "spring.html"), "<p>Spring</p>");
        System.IO.File.WriteAllText(Path.Combine(images, "a.png"), "png");
        var folder = new WebPublishFolder { Name = "review" };
        var site = new WebPublishSiteMap { Name = "Review", RootFolderPath = staging, PublishMethod = WebPublishMethod.NetworkCopy };
        site.Folders.Add(folder);
        CollectionPersistence.UpdateObjects(ops, new WebPublishSiteMaps { site });
        Guid offerID, versionControlID;
        using (var store = new StorageDataContext(ops))
        {
            store.CreateFolder(new FolderStorageItem { Name = "Offers" }, "jane", out var offers);
            offerID = store.SaveNewFile(new FileStorageItem(new Offer { Name = "Spring" }), "jane", offers.ID).ID;
            var file = store.GetLatest(offerID);
            versionControlID = file.VersionControlID;
            // Metadata written by hand: a root with a dbID attribute and a review child carrying a
            // stagedID; SubmitChanges saves it on the latest version.
            file.FileMeta = "<meta dbID=\"" + Guid.Empty + "\"><review stagedID=\"" + Guid.NewGuid() + "\" /></meta>";
            store.SubmitChanges();
        }
        using (var cac = ContextHelper.GetClientAuditContext(audit.ConnectionString))
        {
            // The row is keyed by the offer's version control ID. FileDetails lists spring.html
            // under the folder path, and ContentPath is the image folder, which is removed as a
            // whole.
            cac.StagedOfferContent.Add(new StagedOfferContent
            {
                Id = Guid.NewGuid(), VersionControlId = versionControlID, OfferName = "Spring", WebSiteId = site.ID, FolderId = folder.ID,
                FolderPath = staging, ContentPath = images, FileDetails = "<Files><Name>spring.html</Name></Files>", DateCreated = DateTime.UtcNow
            });
            cac.SaveChanges();
        }

        // The definition needs only the offer ID; the job finds the staged row, site and files
        // from it.
        var (_, results) = WebPublishingJobTests.Run(tenant.Connections, new DeleteStagedContentJobDefinition { OfferID = offerID });

        Assert.IsType<DeleteStagedContentJobResults>(results);
        Assert.False(System.IO.File.Exists(Path.Combine(staging, "spring.html")));
        Assert.False(Directory.Exists(images));
        using (var cac = ContextHelper.GetClientAuditContext(audit.ConnectionString))
        {
            Assert.True(cac.StagedOfferContent.Single().IsDeleted);
        }
        using (var store = new StorageDataContext(ops))
        {
            var meta = System.Xml.Linq.XElement.Parse(store.GetLatest(offerID).FileMeta);
            Assert.Null(meta.Element("review"));
            // Only the review element is dropped; the dbID attribute on the root remains.
            Assert.NotNull(meta.Attribute("dbID"));
        }
        Directory.Delete(staging, true);
    }
}
