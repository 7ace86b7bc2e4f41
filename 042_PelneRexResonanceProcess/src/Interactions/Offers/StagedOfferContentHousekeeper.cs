/*
 * Removes staged offer content older than a configured number of days. It reads the site maps and
 * the retention setting from the operations database, then loads the not-yet-deleted
 * StagedOfferContent rows older than the cutoff from the audit database. For each row it deletes
 * the published files and image folder using the site's publish method: a content connector, an
 * FTP command or the file system. It flags rows IsDeleted and saves them once. A SQL DELETE then
 * removes every flagged row.
 */
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Housekeeping;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Shared;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Runs per client, as IsClientHousekeeper reports. Name and Description are fixed display
    /// strings.
    /// </summary>
    public class StagedOfferContentHousekeeper : HousekeeperBase
    {
        public override string Name
        {
            get
            {
                return "Staged offer content housekeeper";
            }
        }

        public override string Description
        {
            get
            {
                return "Removing old staged offer content";
            }
        }

        public override bool IsClientHousekeeper
        {
            get
            {
                return true;
            }
        }

        protected override void Run(PelneRex.Shared.ClientAccess.ConnectionStrings connectionStrings)
        {
            try
            {
                WebPublishSiteMaps lstWebSiteMaps = CollectionPersistence.GetObjectCollection<WebPublishSiteMaps>(connectionStrings.OperationDatabase);
                // A retention of zero ends the run before any row is read, and the log says
                // housekeeping is turned off.
                int daysToRetain = ConfigurationHelper.GetValue<int>(connectionStrings.OperationDatabase, "DaysToRetainStagedContent");
                if (daysToRetain == 0)
                {
                    Log("DaysToRetainStagedContent is set to zero, housekeeping is turned off");
                    return;
                }

                Log(string.Format("Deleting any staged content that is older than {0} days", daysToRetain));

                using (var audit = ContextHelper.GetClientAuditContext(connectionStrings.AuditDatabase))
                {
                    // The cutoff is now in UTC minus the retention. With 30 days, a row created 31
                    // days ago and not yet flagged is selected, while one created 29 days ago is
                    // left.
                    var contentToBeDeleted = audit.StagedOfferContent.Where(item => item.DateCreated < System.DateTime.UtcNow.AddDays(-1 * daysToRetain) && !item.IsDeleted).ToList();
                    if (contentToBeDeleted.Any())
                    {
                        Log(string.Format("Deleting content for {0} staged offers", contentToBeDeleted.Count));
                        foreach (var content in contentToBeDeleted)
                        {
                            // [TRACKING]: Do not do tracking in this housekeeper
                            try
                            {
                                // Rows whose site map or folder is gone, that have no FolderPath
                                // or that list no files are only flagged, with no file work done.
                                WebPublishSiteMap lstWebSiteMap = lstWebSiteMaps.GetObject(content.WebSiteId);

                                if (lstWebSiteMap == null)
                                {
                                    content.IsDeleted = true;
                                    continue;
                                }

                                if (lstWebSiteMap.GetFolder(content.FolderId) == null)
                                {
                                    content.IsDeleted = true;
                                    continue;
                                }

                                var files = new System.Collections.Generic.List<string>();
                                if (!string.IsNullOrWhiteSpace(content.FileDetails))
                                {
                                    // FileDetails is parsed as XML, and the text of each direct
                                    // Name child of its root becomes a file name. For example, a
                                    // root holding <Name>a.html</Name> gives ["a.html"].
                                    files = System.Xml.Linq.XElement.Parse(content.FileDetails).Elements("Name").Select(elem => elem.Value).ToList();
                                }
                                if (content.FolderPath == null)
                                {
                                    content.IsDeleted = true;
                                    continue;
                                }

                                // folderPath is a local copy, so normalizing it below does not
                                // change the stored row.
                                string folderPath = content.FolderPath;
                                string imageFolderPath = content.ContentPath;

                                if (!files.Any())
                                {
                                    content.IsDeleted = true;
                                    continue;
                                }

                                // A publish method not handled here deletes nothing, and the row
                                // is still flagged below.
                                switch (lstWebSiteMap.PublishMethod)
                                {
                                    case WebPublishMethod.ExternalContentProvider:
                                        {
                                            if (lstWebSiteMap.ExternalContentProvider == null)
                                            {
                                                // Inside the switch, continue moves to the next row
                                                // and skips the IsDeleted flag. The row then stays
                                                // unflagged and is selected again on the next run.
                                                continue;
                                            }

                                            // Loads the connector collection for this row and
                                            // looks up the site's external content provider by ID.
                                            var connector = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(connectionStrings.OperationDatabase).GetObject(lstWebSiteMap.ExternalContentProvider.ID);
                                            if (connector == null)
                                            {
                                                continue;
                                            }

                                            foreach (var item in files)
                                            {
                                                if (!string.IsNullOrWhiteSpace(item))
                                                {

                                                    // Ensures a trailing slash. "" becomes "/" and
                                                    // "/offers" becomes "/offers/", so the file path is
                                                    // "/offers/a.html". Once normalized, later items
                                                    // leave it unchanged.
                                                    if (string.IsNullOrEmpty(folderPath))
                                                    {
                                                        folderPath = "/";
                                                    }
                                                    else if (!folderPath.EndsWith('/'))
                                                    {
                                                        folderPath += "/";
                                                    }
                                                    // Paths are relative to the site's external content
                                                    // root folder name.
                                                    connector.DeleteFilePath(lstWebSiteMap.ExternalContentRootFolderName, folderPath + item);
                                                }
                                            }

                                            if (!string.IsNullOrWhiteSpace(imageFolderPath))
                                            {
                                                // The image folder is deleted as a whole through the
                                                // connector.
                                                connector.DeleteFolderPath(lstWebSiteMap.ExternalContentRootFolderName, imageFolderPath);
                                            }
                                            break;
                                        }
                                    case WebPublishMethod.FTP:
                                        {
                                            if (lstWebSiteMap.FTPLocation == null)
                                            {
                                                continue;
                                            }

                                            var lstFTPLocation = CollectionPersistence.GetObjectCollection<FTPLocations>(connectionStrings.OperationDatabase).GetObject(lstWebSiteMap.FTPLocation.ID);
                                            if (lstFTPLocation == null)
                                            {
                                                continue;
                                            }

                                            // Unlike the connector case, the FTP path is trimmed
                                            // before the slash rule is applied.
                                            folderPath = folderPath.Trim();
                                            if (string.IsNullOrEmpty(folderPath))
                                            {
                                                folderPath = "/";
                                            }
                                            else if (!folderPath.EndsWith('/'))
                                            {
                                                folderPath += "/";
                                            }

                                            var fileNames = new System.Collections.Generic.List<string>();
                                            foreach (var item in files)
                                            {
                                                fileNames.Add(folderPath + item);
                                            }

                                            // One command deletes all of the files. A failure
                                            // comes back through the out exception, is logged, and
                                            // does not stop the image folder step or the flagging.
                                            var deleteFilesFromFTPCommand = lstFTPLocation.GetDeleteFromSFTPCommand(fileNames);
                                            ParentTask.RequestExternalCommand(deleteFilesFromFTPCommand, out System.Exception exDelete);
                                            if (exDelete != null)
                                            {
                                                LoggerHelper.LogException("Error deleting publish folder", exDelete);
                                            }

                                            if (!string.IsNullOrWhiteSpace(imageFolderPath))
                                            {
                                                var deleteImagesFromFTPCommand = lstFTPLocation.GetDeleteSFTPDirectoryCommand(imageFolderPath);
                                                ParentTask.RequestExternalCommand(deleteImagesFromFTPCommand, out System.Exception exImageDelete);
                                                if (exImageDelete != null)
                                                {
                                                    LoggerHelper.LogException("Error deleting image folder", exImageDelete);
                                                }
                                            }

                                            break;
                                        }
                                    case WebPublishMethod.NetworkCopy:
                                        {
                                            foreach (var item in files)
                                            {
                                                if (!string.IsNullOrWhiteSpace(item))
                                                {
                                                    // Path.Combine joins the folder and file name as a
                                                    // local or network file path. Files that do not
                                                    // exist are skipped.
                                                    var filePath = System.IO.Path.Combine(folderPath, item);
                                                    if (System.IO.File.Exists(filePath))
                                                    {
                                                        try
                                                        {
                                                            System.IO.File.Delete(filePath);
                                                        }
                                                        catch (System.Exception ex)
                                                        {
                                                            // A failed file delete is logged and the loop
                                                            // continues with the next file.
                                                            LoggerHelper.HandleException(ex);
                                                        }
                                                    }
                                                }
                                            }

                                            if (!string.IsNullOrWhiteSpace(imageFolderPath))
                                            {
                                                if (System.IO.Directory.Exists(imageFolderPath))
                                                {
                                                    try
                                                    {
                                                        // Recursive delete, so the folder goes with all its
                                                        // contents.
                                                        System.IO.Directory.Delete(imageFolderPath, true);
                                                    }
                                                    catch (System.Exception ex)
                                                    {
                                                        LoggerHelper.HandleException(ex);
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                }

                            }
                            catch (System.Exception ex)
                            {
                                // An error for one row is logged with the offer name, and the loop
                                // goes on. The row is still flagged below, so it is removed even
                                // when its files were not deleted.
                                Log(string.Format("Error deleting content for {0}, {1}", content.OfferName, ex.Message));
                            }
                            content.IsDeleted = true;
                        }
                        // The flags are saved once, after all rows are processed.
                        audit.SaveChanges();
                    }
                    else
                    {
                        Log("No content found for deletion");
                    }

                    // Runs even when no row was selected, so it also removes rows flagged by
                    // earlier runs. Table and column names are wrapped, and the true constant is
                    // built by the database helper, so the statement fits the audit database's
                    // dialect.
                    ContextHelper.ExecuteCommand(audit, $"DELETE FROM  {audit.OpsDatabaseContextHelper.WrapDatabaseObject("StagedOfferContent")} Where {audit.OpsDatabaseContextHelper.WrapDatabaseObject("IsDeleted")} = {audit.OpsDatabaseContextHelper.GetBoolConstant(true)}");

                }
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex);
                // Errors outside the per-row handling are logged and rethrown. If that happens
                // before SaveChanges, no flags from this run are saved.
                throw;
            }

        }

        /// <summary>
        /// The housekeeper takes no configuration, so the element is ignored.
        /// </summary>
        public override void SetConfiguration(System.Xml.Linq.XElement elemConfig)
        {
            //Nothing to do for this housekeeping
        }
    }
}
