/*
 * Carries out an unpublish request: it finds the matching publish history record, marks it and its
 * child records as unpublished by the given user, saves that, and then removes whatever was
 * published. Realtime layouts only lose their cache entry, message lists are loaded and left in
 * place, and web pages and realtime-enabled dynamic content have their files removed from the
 * site's FTP location, external content provider or network share. Dynamic content then also has
 * its cache entry dropped. A missing site, folder or location skips file removal rather than
 * failing, and any exception is logged and rethrown.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using PelneRex.Resonance.Process.Messages;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class UnPublishRequestJob : ClientJobBase
    {
        /// <summary>
        /// Must be set before Execute runs, since every lookup reads the publish GUID or instance
        /// number from it.
        /// </summary>
        public UnPublishRequestDefinition Definition { get; set; }

        /// <summary>
        /// Returns an empty PublishRequestResult on every path that succeeds, so the result says
        /// nothing about what was removed; userName is recorded as the unpublisher and jobID is not
        /// used.
        /// </summary>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                op_PublishHistory? publishHistoryResult = null;
                var searchResult = new PublishRequestResult();
                ISerializor serializationObject;
                WebPage webPage = null;
                IWebDynamicContent webDynamicContent = null;
                MessageListInbound? messageList = null;

                // The context is disposed once the history is saved, so the later steps work only
                // from values already loaded on the entity, such as name, object ID, site and
                // folder.
                using (var dbContext = new WebPublishingDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                {
                    //Latest by GoalExecution
                    if (Definition.PublishID.HasValue)
                    {
                        // When several records share the GUID, the most recently published one is
                        // picked, so a GUID unpublishes the latest version.
                        publishHistoryResult =
                            (dbContext.op_PublishHistories.Include(h => h.op_PublishHistories)
                             .Where(history => history.PublishID == Definition.PublishID.Value)
                             .OrderByDescending(history => history.PublishedDate)).FirstOrDefault();
                    }
                    // Pinned by PublishInstanceId
                    else
                    {
                        // SingleOrDefault throws if more than one record has this HistoryID, and
                        // that exception ends up in the outer catch.
                        publishHistoryResult =
                            (dbContext.op_PublishHistories.Include(h => h.op_PublishHistories)
                             .Where(history => history.HistoryID == Definition.PublishedInstanceID)).SingleOrDefault();
                    }

                    if (publishHistoryResult != null)
                    {
                        // The parent and each child loaded through Include get the same user and a
                        // fresh UtcNow, so the whole publish tree is marked withdrawn in one save.
                        publishHistoryResult.IsPublished = false;
                        publishHistoryResult.UnPublishedBy = userName;
                        publishHistoryResult.UnPublishedDate = DateTime.UtcNow;
                        // Should be less than a handful of nodes so unlikely to be a perf hit
                        foreach (var child in publishHistoryResult.op_PublishHistories)
                        {
                            child.IsPublished = false;
                            child.UnPublishedBy = userName;
                            child.UnPublishedDate = DateTime.UtcNow;
                        }

                        // The records are saved before any content is touched, so a later failure
                        // to delete files or cache entries still leaves the history marked as
                        // unpublished.
                        WebPublishingHelper.SubmitChanges(dbContext);
                    }
                }

                // A GUID lookup reports the GUID in its error; the instance number is reported
                // only when no GUID was given.
                if (publishHistoryResult == null)
                {
                    if (Definition.PublishID.HasValue)
                    {
                        // This means we could not find a publish history instance for this version (via the guid)
                        throw InteractionsException.PublishedInstanceNotFound(Definition.PublishID.Value);
                    }
                }
                
                if (publishHistoryResult == null)
                {
                    // This means we could not find a publish history instance for this version (via the id)
                    throw InteractionsException.PublishedInstanceNotFound(Definition.PublishedInstanceID);
                }

                // Realtime layouts are removed only from the cache, keyed by client ID, an
                // underscore and the lower-cased name, so client "c1" and name "Home" give
                // "c1_home". A cache failure is logged rather than thrown, and no files are
                // touched.
                if (publishHistoryResult.ObjectType == "Realtime Layout")
                {
                    try
                    {
                        InteractionAPIService.DeleteCacheItem(connectionDetails.ConnectionStrings.OperationDatabase,
                                                              connectionDetails.ConnectionStrings.ClientID,
                                                              connectionDetails.ConnectionStrings.ClientID + "_" +
                                                              publishHistoryResult.Name.ToLower());
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Error removing context from the cache", TraceEventType.Information,
                                         "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    return searchResult;
                }

                var storageDC = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase);
                // A null object means the history points to content that is no longer stored,
                // which is treated as an error rather than a silent success.
                serializationObject = storageDC.GetSerializationObject(publishHistoryResult.ObjectID);

                if (serializationObject == null)
                {
                    throw InteractionsException.PublishedFileNotFound(publishHistoryResult.ObjectID);
                }

                // At most one of the three targets is set; dynamic content that is not
                // realtime-enabled leaves all three null and the job ends at the next check
                // without removing anything.
                if (serializationObject is WebPage)
                {
                    webPage = serializationObject as WebPage;
                }
                else if (serializationObject is MessageListInbound)
                {
                    messageList = (MessageListInbound) serializationObject;
                }
                else if (serializationObject is IWebDynamicContent content)
                {
                    if (content.IsRealtimeDynamicEnabled)
                    {
                        webDynamicContent = content;
                    }
                }

                if (webPage == null && webDynamicContent == null && messageList == null)
                {
                    return searchResult;
                }

                // Message lists only have GetMessageAssets called and then return, with no files
                // or cache entries removed.
                if (messageList != null)
                {
                    messageList.GetMessageAssets();
                    return searchResult;
                }
                
                // some legacy objects will have a null PublishSiteID
                WebPublishSiteMap? site = null;
                // siteFolder stays empty, and both connectors stay null, unless the site is found
                // and the history has a folder ID.
                string siteFolder = string.Empty;
                FTPLocation? ftpLocation = null;
                IContentManagementConnector? ecpConnector = null;

                if (publishHistoryResult.PublishSiteID.HasValue)
                {
                    WebPublishSiteMaps publishSites = CollectionPersistence.GetObjectCollection<WebPublishSiteMaps>(connectionDetails.ConnectionStrings.OperationDatabase);
                    site = publishSites.GetObject(publishHistoryResult.PublishSiteID.Value);

                    if (site != null)
                    {
                        if (publishHistoryResult.PublishFolderID != null)
                        {
                            // The FTP location and content connector are looked up only inside
                            // this folder branch, matching the site's publish method.
                            siteFolder = site.GetFolderInternalPath(publishHistoryResult.PublishFolderID.Value, OutputWriter);

                            ftpLocation = null;

                            if ((site.PublishMethod == WebPublishMethod.File) && site.FTPLocation != null)
                            {
                                FTPLocations ftpCollection = CollectionPersistence.GetObjectCollection<FTPLocations>(connectionDetails.ConnectionStrings.OperationDatabase);
                                ftpLocation = ftpCollection.GetObject(site.FTPLocation.ID);
                            }
                            else if ((site.PublishMethod == WebPublishMethod.ExternalContentProvider) &&
                                     site.ExternalContentProvider != null)
                            {
                                var contentProviders =
                                    CollectionPersistence
                                        .GetObjectCollection<ContentManagementConnectors>(connectionDetails
                                            .ConnectionStrings.OperationDatabase);
                                ecpConnector = contentProviders.GetObject(site.ExternalContentProvider.ID);
                            }
                        }
                    }

                    // File sites need a resolved FTP location before anything is deleted; other
                    // methods go ahead with whatever was resolved, and an unsupported method makes
                    // RemoveWebContent throw.
                    if (site != null && (site.PublishMethod != WebPublishMethod.File || ftpLocation != null))
                    {
                        var htmlPageName = string.Empty;
                        if(webPage != null)
                        {
                            // Only web pages pass a page file name; dynamic content leaves it
                            // empty, so only its content folder (ContentFolderPath) is removed.
                            htmlPageName = publishHistoryResult.PublishedIdentifier;
                        }

                        RemoveWebContent(ftpLocation, ecpConnector, siteFolder,
                                      publishHistoryResult.ContentFolderPath, htmlPageName, site);
                    }
                }

                // This runs outside the site block, so the cache entry keyed by the content's
                // PublishID is removed even when no site was found; a failure here is only logged.
                if (webDynamicContent != null)
                {
                    // remove content from cache, if it is there
                    try
                    {
                        InteractionAPIService.DeleteCacheItem(connectionDetails.ConnectionStrings.OperationDatabase,
                                                              connectionDetails.ConnectionStrings.ClientID,
                                                              webDynamicContent.PublishID.ToString());
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Error removing decision from the cache", TraceEventType.Information,
                                         "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                return searchResult;
            }
            catch (Exception ex)
            {
                // Logs and rethrows with the original stack, so the job framework still sees the
                // failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Forwards the command from the event args to RequestCommand and writes back both the
        /// result and any exception on the same args object.
        /// </summary>
        private void DbContext_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            args.Result = RequestCommand(args.Command, out var ex);
            args.Error = ex;
        }

        /// <summary>
        /// Deletes a published page file and its content folder from the site's location, choosing
        /// the mechanism by PublishMethod. htmlFolderPath is the site folder and imageDirectory the
        /// content folder; each deletion is skipped when its name or path is blank.
        /// </summary>
        private void RemoveWebContent(FTPLocation ftpLocation, IContentManagementConnector ecpConnector, string htmlFolderPath, string imageDirectory, string pageName, WebPublishSiteMap site)
        {
            try
            {
                switch (site.PublishMethod)
                {
                    case WebPublishMethod.File:
                        if (!string.IsNullOrWhiteSpace(pageName))
                        {
                            // The folder is trimmed and made to end with a slash before the page
                            // name is appended, so "pages" and "a.html" give "pages/a.html" and a
                            // blank folder gives "/a.html".
                            htmlFolderPath = htmlFolderPath.Trim();
                            if (string.IsNullOrEmpty(htmlFolderPath))
                            {
                                htmlFolderPath = "/";
                            }
                            else if (!htmlFolderPath.EndsWith('/'))
                            {
                                htmlFolderPath += "/";
                            }

                            var deleteCommand =
                                ftpLocation.GetDeleteFromSFTPCommand(new List<string>
                                                                         {
                                                                             htmlFolderPath + pageName
                                                                         });
                            // SFTP failures come back through the out parameter and are only
                            // logged, so a failed page delete does not stop the folder delete.
                            RequestCommand(deleteCommand, out var ex);
                            if (ex != null)
                            {
                                LoggerHelper.LogException($"Error deleting publish folder", ex);
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(imageDirectory))
                        {
                            var deleteDirCommand = ftpLocation.GetDeleteSFTPDirectoryCommand(imageDirectory, false);
                            RequestCommand(deleteDirCommand, out var ex);
                            if (ex != null)
                            {
                                LoggerHelper.LogException($"Error deleting image folder", ex);
                            }
                        }
                        break;
                    case WebPublishMethod.ExternalContentProvider:
                        if (!string.IsNullOrWhiteSpace(pageName))
                        {
                            // Unlike the FTP branch the folder is not trimmed here, so a path of
                            // spaces is kept and gets a slash appended before the page name.
                            if (string.IsNullOrEmpty(htmlFolderPath))
                            {
                                htmlFolderPath = "/";
                            }
                            else if (!htmlFolderPath.EndsWith('/'))
                            {
                                htmlFolderPath += "/";
                            }

                            // Connector errors are not caught in this branch; they reach the outer
                            // catch and abort the job, unlike failures in the FTP and network
                            // branches.
                            ecpConnector.DeleteFilePath(site.ExternalContentRootFolderName, htmlFolderPath + pageName);
                        }

                        if (!string.IsNullOrWhiteSpace(imageDirectory))
                        {
                            ecpConnector.DeleteFolderPath(site.ExternalContentRootFolderName, imageDirectory);
                        }
                        break;

                    case WebPublishMethod.NetworkCopy:
                        if (!string.IsNullOrWhiteSpace(pageName))
                        {
                            // Network copies go through OutputWriter; each delete runs only when
                            // its target exists, and a failure is logged without stopping the
                            // rest.
                            var htmlFilePath = OutputWriter.Combine(htmlFolderPath, pageName);
                            if (OutputWriter.FileExists(htmlFilePath))
                            {
                                try
                                {
                                    OutputWriter.DeleteFile(htmlFilePath);
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");                                
                                }
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(imageDirectory) && OutputWriter.DirectoryExists(imageDirectory))
                        {
                            try
                            {
                                OutputWriter.DeleteDirectory(imageDirectory, true);
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                            }
                        }
                        break;
                    default:
                        // Any other publish method is an error, logged here and again in Execute's
                        // catch as it propagates.
                        throw InteractionsException.PublishLocationTypeNotSupported();

                }                
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
