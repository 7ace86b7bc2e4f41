/*
 * Publishes one stored object and records the publish. Execute resolves the object, either from
 * the definition or by loading its file, and checks the optional site. It then picks a path by the
 * declared kind and the object's actual type. Web pages are rendered and written through the
 * site's publish method (SFTP, an external content provider or a network copy). Realtime content,
 * rules and inbound message lists are recorded in the publish history, and their decisions are
 * cached under their publish IDs. Every path goes through RecordPublish on one shared
 * WebPublishingDataContext, and the caching steps need the history ID that RecordPublish returns.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.CustomerEngagement;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Publishes the definition's object (the mirror of UnPublishRequestJob): web pages are written to
    /// the chosen site folder, realtime content and inbound message lists go to the realtime cache, and
    /// every publish is recorded in the publish history. Object kinds with no publishing code fail the job.
    /// </summary>
    public class PublishRequestJob : ClientJobBase
    {
        /// <summary>
        /// The request being run. It must be set before Execute: PublishableObject is used when
        /// present, and otherwise FileID, ObjectToPublishType, WebSiteMapID, PublishFolderID,
        /// DestinationFileName, Override_PageHistoryID and PreviewParameters are read along the
        /// way.
        /// </summary>
        public PublishRequestDefinition Definition { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                var opsConnection = connectionDetails.ConnectionStrings.OperationDatabase;
                var result = new PublishRequestResult();

                // An object handed in with the definition wins. Only when none is given is the
                // file loaded from storage. The "as" cast yields null for a stored object that
                // isn't IPublishable, so that case also ends at the not-found exception below.
                var publishable = Definition.PublishableObject;
                if (publishable == null)
                {
                    var storageDC = new StorageDataContext(opsConnection);
                    publishable = storageDC.GetSerializationObject(Definition.FileID) as IPublishable;
                }
                if (publishable == null)
                {
                    throw InteractionsException.PublishedFileNotFound(Definition.FileID);
                }

                // The site is optional here. Without a WebSiteMapID it stays null, which realtime
                // content and message lists accept but PublishWebPage rejects. A given ID that
                // matches no site fails at once.
                WebPublishSiteMap site = null;
                if (Definition.WebSiteMapID.HasValue)
                {
                    WebPublishSiteMaps publishSites = CollectionPersistence.GetObjectCollection<WebPublishSiteMaps>(opsConnection);
                    site = publishSites.GetObject(Definition.WebSiteMapID.Value);
                    if (site == null)
                    {
                        throw InteractionsException.PublishingWebSiteNotFound();
                    }
                }

                // One data context is shared by every publish path and every history row it
                // writes, and it is disposed once the chosen path returns.
                using (var dbContext = new WebPublishingDataContext(opsConnection))
                {
                    switch (Definition.ObjectToPublishType)
                    {
                        // Each case needs both the declared kind and a matching runtime type. A
                        // WebPage declared as RealtimeContent, for instance, matches no guard and
                        // falls through to the default failure.
                        case PublishObjectType.WebPage when publishable is WebPage webPage:
                            PublishWebPage(connectionDetails, dbContext, webPage, site, userName, result);
                            break;
                        case PublishObjectType.RealtimeContent when publishable is IWebDynamicContent content:
                            PublishRealtimeContent(connectionDetails, dbContext, content, site, userName, result);
                            break;
                        case PublishObjectType.Rule when publishable is IRule rule:
                            // A rule isn't published itself. Its smart asset is built and goes
                            // through the realtime-content path, so the history row and the cache
                            // key belong to that asset.
                            PublishRealtimeContent(connectionDetails, dbContext, WebPublishingHelper.GetSmartAssetForRule(rule), site, userName, result);
                            break;
                        case PublishObjectType.MessageList when publishable is MessageListInbound messageList:
                            PublishMessageList(connectionDetails, dbContext, messageList, site, userName, result);
                            break;
                        case PublishObjectType.EngagementGroup when publishable is EngagementGroup:
                            // Unpublishing an engagement group only clears its history, so publishing records it.
                            RecordPublish(dbContext, publishable, site, site?.PublishMethod ?? WebPublishMethod.Programmatic, userName, string.Empty);
                            break;
                        default:
                            // Offers (web or email) and objects that don't match their declared kind have no
                            // publishing code here: the job fails and says so in its log.
                            Log = $"{Definition.ObjectToPublishType} '{publishable.Name}' can't be published by this job.";
                            throw InteractionsException.OnlyWebPagesRealtimeContentInboundMessageListsAndOffersContainingWebChannelsCanBePublished();
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with "throw", so callers still see the
                // original exception and stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Writes the publish-history row and returns it. The folder is passed only when a site is
        /// known. The publish counts as manual unless the definition overrides the page history ID.
        /// For example, with Override_PageHistoryID = 42, isManualPublish is false and 42 is passed
        /// on.
        /// </summary>
        private op_PublishHistory RecordPublish(WebPublishingDataContext dbContext, IPublishable obj, WebPublishSiteMap site, WebPublishMethod method, string userName, string url)
        {
            return WebPublishingHelper.PublishObject(dbContext, obj, site, site == null ? null : Definition.PublishFolderID,
                                                     Definition.Override_PageHistoryID, null, method, userName, false, url, null,
                                                     isManualPublish: !Definition.Override_PageHistoryID.HasValue);
        }

        /// <summary>
        /// Needs both a site and a folder. It renders the page once, writes the HTML through the
        /// site's publish method and records the publish only after the write succeeded. It then
        /// fills the result with the method, the internal folder path, the file name and the public
        /// URL.
        /// </summary>
        private void PublishWebPage(DatabaseConnectionDetails connectionDetails, WebPublishingDataContext dbContext, WebPage webPage, WebPublishSiteMap site, string userName, PublishRequestResult result)
        {
            if (site == null)
            {
                throw InteractionsException.NoPublishingWebSiteHasBeenSpecified();
            }
            if (!Definition.PublishFolderID.HasValue)
            {
                throw InteractionsException.NoWebSiteFolderHasBeenSpecifiedToPublishTo();
            }

            var folderID = Definition.PublishFolderID.Value;
            // The internal path of the chosen folder on the site, resolved with the job's
            // OutputWriter. Every publish method writes beneath it.
            var siteFolder = site.GetFolderInternalPath(folderID, OutputWriter);
            var fileName = Definition.DestinationFileName;
            // The page is rendered with empty embedded-image, string and parameter collections,
            // with the definition's preview parameters.
            var html = webPage.GetHTML(new List<EmbeddedImageURL>(), string.Empty, new List<string>(),
                                       new Dictionary<string, object>(), false, Definition.PreviewParameters);

            switch (site.PublishMethod)
            {
                case WebPublishMethod.File:
                    if (site.FTPLocation == null)
                    {
                        throw InteractionsException.PublishingWebSiteDoesNotHaveFTPLocationConfigured();
                    }
                    FTPLocations ftpCollection = CollectionPersistence.GetObjectCollection<FTPLocations>(connectionDetails.ConnectionStrings.OperationDatabase);
                    var ftpLocation = ftpCollection.GetObject(site.FTPLocation.ID);
                    // The HTML is sent as UTF-8 bytes, and the SFTP and external-provider paths
                    // use the same encoding.
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(html)))
                    {
                        // RequestCommand hands back any failure through its out argument instead
                        // of throwing. Rethrowing it stops the job before a publish is recorded
                        // for a file that was never sent.
                        RequestCommand(ftpLocation.GetSendToSFTPCommand(fileName, siteFolder, stream, false, true), out var ex);
                        if (ex != null)
                        {
                            throw ex;
                        }
                    }
                    break;
                case WebPublishMethod.ExternalContentProvider:
                    if (site.ExternalContentProvider == null)
                    {
                        throw InteractionsException.PublishingWebSiteDoesNotHaveExternalContentProviderConfigured();
                    }
                    var contentProviders = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(connectionDetails.ConnectionStrings.OperationDatabase);
                    var ecpConnector = contentProviders.GetObject(site.ExternalContentProvider.ID);
                    // Builds, or finds, the site folder's path beneath the site's external-content
                    // root folder before uploading into it.
                    var folder = ecpConnector.CreateFolderPath(site.ExternalContentRootFolderName, siteFolder);
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(html)))
                    {
                        ecpConnector.UploadFileStream(folder, fileName, stream, true);
                    }
                    break;
                case WebPublishMethod.NetworkCopy:
                    // Creates the folder when it is missing, so a page can be published into a new
                    // folder.
                    if (!OutputWriter.DirectoryExists(siteFolder))
                    {
                        OutputWriter.CreateDirectory(siteFolder);
                    }
                    OutputWriter.WriteAllText(OutputWriter.Combine(siteFolder, fileName), html);
                    break;
                default:
                    throw InteractionsException.PublishLocationTypeNotSupported();
            }

            var url = site.GetFolderURL(folderID) + fileName;
            RecordPublish(dbContext, webPage, site, site.PublishMethod, userName, url);

            result.LocationType = site.PublishMethod;
            result.PublishedLocation = siteFolder;
            result.PublishedFileName = fileName;
            result.URLs.Add(url);
        }

        private void PublishRealtimeContent(DatabaseConnectionDetails connectionDetails, WebPublishingDataContext dbContext, IWebDynamicContent content, WebPublishSiteMap site, string userName, PublishRequestResult result)
        {
            // The history row comes first because its HistoryID goes into the cached decision.
            var history = RecordPublish(dbContext, content, site, WebPublishMethod.Programmatic, userName, string.Empty);
            CacheDecision(connectionDetails, content, history.HistoryID);
            result.LocationType = WebPublishMethod.Programmatic;
        }

        private void PublishMessageList(DatabaseConnectionDetails connectionDetails, WebPublishingDataContext dbContext, MessageListInbound messageList, WebPublishSiteMap site, string userName, PublishRequestResult result)
        {
            // The list gets its own history row. Each message asset is then recorded as an object
            // embedded in that row and cached under its own history ID, so every asset of the list
            // gets a separate cache entry.
            var history = RecordPublish(dbContext, messageList, site, WebPublishMethod.Programmatic, userName, string.Empty);
            foreach (var asset in messageList.GetMessageAssets())
            {
                var assetHistory = WebPublishingHelper.PublishEmbeddedObject(dbContext, asset, history);
                CacheDecision(connectionDetails, asset, assetHistory.HistoryID);
            }
            result.LocationType = WebPublishMethod.Programmatic;
        }

        /// <summary>
        /// Puts the content's decision into the realtime cache under its publish ID, the key
        /// UnPublishRequestJob removes.
        /// </summary>
        private static void CacheDecision(DatabaseConnectionDetails connectionDetails, IWebDynamicContent content, int historyID)
        {
            var strings = connectionDetails.ConnectionStrings;
            using (ClientOpsContext opsContext = ContextHelper.GetClientOpsContext(strings.OperationDatabase, false))
            {
                // The decision XML is built with a new ClientOpsContext and the content-management
                // connectors read through it, for the given history ID.
                var decision = content.GetCacheDecisionXML(opsContext,
                                                           CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(opsContext),
                                                           historyID, false, new Dictionary<string, object>());
                // Stored for the client under the content's PublishID as a string, with the
                // decision's XML text as the value.
                InteractionAPIService.CacheAPI(strings.OperationDatabase, strings.ClientID, content.PublishID.ToString(), decision.ToString(), null);
            }
        }
    }
}
