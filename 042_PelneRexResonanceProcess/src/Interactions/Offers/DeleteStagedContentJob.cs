/*
 * Runs as a client job that removes review-staged content for one offer. It first strips the
 * review element from the offer's stored metadata and saves that, then loads the non-deleted
 * staged-content rows for the offer's version from the audit database. For each row it looks up
 * the publish site and folder and reads the file names from the row's XML. It then deletes those
 * files and the content folder through the site's publish method: an external content connector,
 * an FTP location command, or the file system. Rows are flagged deleted after processing, the
 * audit changes are saved once at the end, and the job returns an empty results object.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class DeleteStagedContentJob : ClientJobBase
    {

        /// <summary>
        /// Identifies the offer whose staged content is removed; the job definition's CreateJob
        /// sets it before Execute runs.
        /// </summary>
        public Guid OfferID { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                var sdc = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase);
                // Loads the latest non-deleted version of the offer, including binary data; its
                // VersionControlID is what links the audit rows to it.
                var offer = sdc.GetLatest(OfferID, includeDeleted: false, excludeBinary: false);

                // Only the review element is removed from the metadata, and the offer is saved
                // only when that element was present; the rest of the XML is written back as
                // parsed.
                var meta = ContextHelper.ConvertStringtoXML(offer.FileMeta);
                if (meta != null)
                {
                    var review = meta.Element("review");
                    if (review != null)
                    {
                        review.Remove();
                        offer.FileMeta = meta.ToString(SaveOptions.None);
                        sdc.SubmitChanges();
                    }
                }

                using (var cac = ContextHelper.GetClientAuditContext(connectionDetails.ConnectionStrings.AuditDatabase))
                {
                    // Rows already flagged IsDeleted are skipped, so content handled by an earlier
                    // run is not processed again.
                    var staged = cac.StagedOfferContent.Where(item => item.VersionControlId == offer.VersionControlID && !item.IsDeleted).ToList();

                    if (staged.Any())
                    {
                        // Publish site maps are loaded once and reused for every staged row.
                        var sites = CollectionPersistence.GetObjectCollection<WebPublishSiteMaps>(connectionDetails.ConnectionStrings.OperationDatabase);

                        foreach (var folder in staged)
                        {
                            try
                            {
                                var site = sites.GetObject(folder.WebSiteId);

                                // A missing site or folder leaves nothing to delete from, so the
                                // row is simply flagged deleted and the loop moves on.
                                if (site == null)
                                {
                                    folder.IsDeleted = true;
                                    continue;
                                }

                                if (site.GetFolder(folder.FolderId) == null)
                                {
                                    folder.IsDeleted = true;
                                    continue;
                                }

                                var fileList = new List<string>();

                                if (!string.IsNullOrWhiteSpace(folder.FileDetails))
                                {
                                    // FileDetails holds XML whose child Name elements give the
                                    // file names; a parse failure is caught by the per-row handler
                                    // below and logged, and the row is still flagged deleted.
                                    fileList = XElement.Parse(folder.FileDetails).Elements("Name").Select(elem => elem.Value).ToList();
                                }

                                if (folder.FolderPath == null)
                                {
                                    folder.IsDeleted = true;
                                    continue;
                                }

                                var path = folder.FolderPath;
                                var imagePath = folder.ContentPath;

                                // With no file names the row is flagged deleted without touching
                                // the site, even if a content path is set.
                                if (!fileList.Any())
                                {
                                    folder.IsDeleted = true;
                                    continue;
                                }

                                // Publish methods other than the three listed leave the files
                                // alone, and the row is still flagged deleted after the switch.
                                switch (site.PublishMethod)
                                {
                                    case WebPublishMethod.ExternalContentProvider:
                                        // Here and at the other continue statements inside the
                                        // switch, continue moves to the next staged row and
                                        // bypasses the IsDeleted flag at the end of the loop body,
                                        // so this row is saved still not deleted.
                                        if (site.ExternalContentProvider == null) {
                                            continue;
                                        }

                                        IContentManagementConnector connector = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(connectionDetails.ConnectionStrings.OperationDatabase).GetObject(site.ExternalContentProvider.ID);

                                        if (connector == null)
                                        {
                                            continue;
                                        }

                                        foreach (var fileName in fileList)
                                        {
                                            // Whitespace names are skipped. The path gets a
                                            // trailing slash before joining, so 'offers/review'
                                            // with 'a.html' gives 'offers/review/a.html' and an
                                            // empty path gives '/a.html'; once the slash is added,
                                            // later iterations leave path as it is.
                                            if (!string.IsNullOrWhiteSpace(fileName))
                                            {
                                                if (string.IsNullOrEmpty(path))
                                                {
                                                    path = "/";
                                                }
                                                else if (!path.EndsWith('/'))
                                                {
                                                    path += "/";
                                                }

                                                connector.DeleteFilePath(site.ExternalContentRootFolderName, path + fileName);
                                            }
                                        }

                                        // The content folder is removed as a whole after the
                                        // individual files.
                                        if (!string.IsNullOrWhiteSpace(imagePath))
                                        {
                                            connector.DeleteFolderPath(site.ExternalContentRootFolderName, imagePath);
                                        }
                                        break;

                                    case WebPublishMethod.FTP:
                                        if (site.FTPLocation == null) {
                                            continue; 
                                        }

                                        FTPLocation FTPLocation = CollectionPersistence.GetObjectCollection<FTPLocations>(connectionDetails.ConnectionStrings.OperationDatabase).GetObject(site.FTPLocation.ID);

                                        if (FTPLocation == null)
                                        {
                                            continue;
                                        }

                                        // FolderPath is non-null here because of the earlier
                                        // check; surrounding whitespace is trimmed before the same
                                        // trailing-slash normalization as the connector branch.
                                        path = path.Trim();

                                        if (string.IsNullOrEmpty(path))
                                        {
                                            path = "/";
                                        }
                                        else if (!path.EndsWith('/'))
                                        {
                                            path += "/";
                                        }

                                        // All files go into one delete command, so path '/out/'
                                        // with 'a.html' and 'b.html' gives '/out/a.html' and
                                        // '/out/b.html'.
                                        var deleteFileList = new List<string>();

                                        foreach (var fileName in fileList)
                                        {
                                            deleteFileList.Add(path + fileName);
                                        }

                                        var delCmd = FTPLocation.GetDeleteFromSFTPCommand(deleteFileList);

                                        Exception exc;
                                        // RequestCommand reports failure through exc rather than
                                        // throwing; the error is logged and the directory delete
                                        // is still attempted.
                                        this.RequestCommand(delCmd, out exc);
                                        if (exc != null)
                                        {
                                            LoggerHelper.LogException("Error deleting publish folder", exc);
                                        }

                                        if (!string.IsNullOrWhiteSpace(imagePath))
                                        {
                                            var delDirCmd = FTPLocation.GetDeleteSFTPDirectoryCommand(imagePath);
                                            this.RequestCommand(delDirCmd, out exc);
                                            if (exc != null)
                                            {
                                                LoggerHelper.LogException("Error deleting image folder", exc);
                                            }
                                        }
                                        break;

                                    // This branch joins paths with Path.Combine and deletes only
                                    // files that exist; each failed delete is handled on its own,
                                    // so the remaining files are still tried.
                                    case WebPublishMethod.NetworkCopy:

                                        foreach (var fileName in fileList)
                                        {
                                            if (!string.IsNullOrWhiteSpace(fileName))
                                            {
                                                var fullPath = Path.Combine(path, fileName);

                                                if (System.IO.File.Exists(fullPath))
                                                {
                                                    try
                                                    {
                                                        System.IO.File.Delete(fullPath);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        LoggerHelper.HandleException(ex, "Business Error");
                                                    }
                                                }
                                            }
                                        }

                                        if (!string.IsNullOrWhiteSpace(imagePath) && Directory.Exists(imagePath))
                                        {
                                            try
                                            {
                                                // The recursive delete removes the content folder
                                                // along with everything in it.
                                                Directory.Delete(imagePath, true);
                                            }
                                            catch (Exception ex)
                                            {
                                                LoggerHelper.HandleException(ex, "Business Error");
                                            }
                                        }
                                        break;
                                }
                                
                            } catch (Exception e)
                            {
                                // Per-row failures are logged at information level and do not stop
                                // the other rows; execution then falls through to the IsDeleted
                                // flag below.
                                LoggerHelper.Log($"Error deleting content for {folder.OfferName}, {e.Message}", TraceEventType.Information, "Business Error");
                            }


                            folder.IsDeleted = true; // let us know we shouldn't try to do it again
                        }

                        // A single save persists every IsDeleted flag set in the loop; it runs
                        // only when there were staged rows.
                        cac.SaveChanges();
                    }

                }
            }
            catch (Exception ex) {
                // Any failure outside the per-row handler, including loading the offer or parsing
                // its metadata, is logged and rethrown so the job itself fails; metadata changes
                // already submitted stay saved.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

            return new DeleteStagedContentJobResults();
        }
    }
}
