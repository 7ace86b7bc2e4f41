using PelneRex.Shared;
using PelneRex.Resonance.Shared;
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.IO;
using PelneRex.Shared.DataModels.Client;
using System.Linq.Expressions;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
        #region Code to work with DataContracts
        /// <summary>
        /// Builds a PublishedInstance from one publish-history row and, when getResults is true,
        /// fills in its results and recurses into embedded items, linked content and landing pages.
        /// Child calls pass false for getLinkedObjects in the landing-page and embedded branches,
        /// which keeps the recursion from walking back up to the page.
        /// </summary>
        public static PublishedInstance GetPublishedInstance(
            WebPublishingDataContext dataContext,
            op_PublishHistory historyObject,
            PublishedResults topResultsSummary,
            PublishedResults fileResultsSummary,
            PublishedInstance parentInstance,
            DateTime? minResultRange,
            DateTime? maxResultRange,
            bool getResults = true,
            Int32? pageHistoryIDFilter = null,
            bool getLinkedObjects = true,
            PublishedInstance? contentFilter = null)
        {
            try
            {
                var publishMethod = WebPublishMethod.Untracked;
                // If PublishType does not parse, TryParse sets publishMethod to
                // default(WebPublishMethod), not to Untracked, so the initializer above does not
                // act as a fallback.
                Enum.TryParse(historyObject.PublishType, out publishMethod);

                var dao = new PublishedInstance
                {
                    _UTCPublishedDate = historyObject.PublishedDate,   //store UTC date
                    InstanceID = historyObject.HistoryID,
                    Name = historyObject.Name,
                    PublishedBy = historyObject.PublishedBy,
                    PublishedMethod = publishMethod,
                    PublishedName = historyObject.PublishedIdentifier,
                    PublishedURL = historyObject.PublishURL,
                    PublishID = historyObject.PublishID,
                    Type = PublishedObjectTypes.GetPublishedObjectType(historyObject.ObjectType),
                    VersionControlID = historyObject.VersionControlID,
                    ObjectID = historyObject.ObjectID,
                    FileVersion = historyObject.FileVersion,
                    WebPublishFolderID = historyObject.PublishFolderID,
                    WebPublishSiteID = historyObject.PublishSiteID,
                    _UTCUnpublishedDate = historyObject.UnPublishedDate, //store UTC date
                    IsUnpublished = !historyObject.IsPublished,
                    UnPublishedBy = historyObject.UnPublishedBy,
                    EmbeddedInstances = new List<PublishedInstance>(),
                    IsManualPublish = historyObject.IsManualPublish,
                };

                // ObjectID is overwritten only after the initializer, so every later use of
                // dao.ObjectID sees the parent ID for these per-message entries.
                if (historyObject.ParentObjectID.HasValue && historyObject.ObjectType.Equals("Message Content"))
                {
                    //this is a special case of a separate per-message publish history entry
                    //we want this entry to actually display info about the real
                    //version control ObjectID of the inbound any field encoding
                    //to load the right version later if the user clicks on the
                    //message template
                    dao.ObjectID = historyObject.ParentObjectID.Value;
                }

                //load thumbnails
                byte[]? serializedThumbnails = historyObject.Thumbnails;
                // A null or empty blob leaves Thumbnails unset instead of raising a
                // deserialization error.
                if (serializedThumbnails != null && serializedThumbnails.Length > 0)
                {
                    try
                    {
                        using (MemoryStream data = new MemoryStream(serializedThumbnails))
                        {
                            // Redundant for a freshly built MemoryStream, but it keeps the read
                            // starting at the first byte if the stream setup changes.
                            data.Position = 0;
                            var dcSerializer = new System.Runtime.Serialization.DataContractSerializer(typeof(PublishedThumbnails));
                            dao.Thumbnails = (PublishedThumbnails)dcSerializer.ReadObject(data);
                        }
                    }
                    catch (Exception ex)
                    {
                        // possible if the number of thumbnails changes in the deployment
                        // but we don't want to stop the user from seeing the history from this published instance
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                // Every child query below sits inside this block, so a call with getResults false
                // returns only the flat record with no embedded items.
                if (getResults == true)
                {
                    // Stays null for top-level calls, and also for the linked-content calls below
                    // unless a content filter is set, so no parent summary is fed in those cases.
                    PublishedResults? parentResults = null;
                    if (parentInstance != null)
                    {
                        parentResults = parentInstance.ResultSummary;
                    }

                    // Both updates receive the same dao and summaries. Each one adds into them, so
                    // calling either twice for one history entry would count its results twice.
                    UpdateInstanceResults(dataContext,
                                               historyObject.HistoryID,
                                               pageHistoryIDFilter,
                                               minResultRange,
                                               maxResultRange,
                                               contentFilter,
                                               dao,
                                               parentResults,
                                               topResultsSummary,
                                               fileResultsSummary);

                    UpdateHistoryInstanceResults(dataContext,
                                               historyObject.HistoryID,
                                               pageHistoryIDFilter,
                                               minResultRange,
                                               maxResultRange,
                                               contentFilter,
                                               dao,
                                               parentResults,
                                               topResultsSummary,
                                               fileResultsSummary);

                    //if the history entry has item loaded, load each of them
                    if (historyObject.HasEmbeddedItems)
                    {
                        var embeddedInstances = dataContext.op_PublishHistories
                            .AsNoTracking()
                            .Where(h => h.ParentHistoryID == historyObject.HistoryID);
                        // Each embedded child is built with getLinkedObjects false and no page
                        // filter. That skips the linked-object branches, so it cannot pull in its
                        // landing page again.
                        foreach (var h in embeddedInstances)
                        {
                            dao.EmbeddedInstances.Add(GetPublishedInstance(dataContext, h, topResultsSummary, fileResultsSummary, dao, minResultRange, maxResultRange, getResults, null, false, contentFilter));
                        }
                    }

                    //if the history entry is for a landing page with OCR,
                    //load each of the associated realtime messages for inbound too
                    if (getLinkedObjects &&
                        (historyObject.ObjectType == "Landing Page" ||
                         historyObject.ObjectType == "Outbound With Realtime"))
                    {
                        //get all of the realtime messages linked to this landing page
                        //and load status info about them, in addition to creating a 
                        //PublishedInstance for each of them
                        var linkedAssets = dataContext.op_PublishHistories
                            .AsNoTracking()
                            .Where(dynHistory =>
                                dataContext.op_PublishPageContentLookups
                                    .Any(lkup =>
                                        lkup.WebPageHistoryID == historyObject.HistoryID &&
                                        lkup.ContentHistoryID == dynHistory.HistoryID) ||
                                //also include content that has shown up as a result for this page
                                dataContext.op_PublishResults
                                    .Any(res =>
                                        res.PageHistoryID == historyObject.HistoryID &&
                                        res.HistoryID == dynHistory.HistoryID));

                        // With a content filter, the page keeps only the one asset that matches
                        // contentFilter.InstanceID, so there is at most one linked instance.
                        if (contentFilter != null)
                        {
                            // if we have a content filter, then only return the landing page that this content belongs to
                            linkedAssets = linkedAssets.Where(dynHistory => dynHistory.HistoryID == contentFilter.InstanceID);
                        }

                        List<PublishedInstance> linkedInstances = new List<PublishedInstance>();
                        foreach (var h in linkedAssets)
                        {
                            // Without a filter the linked content gets no parent, so its results
                            // do not roll into this page's parent summary. AggregateInstances then
                            // merges the list instead.
                            PublishedInstance? actualParent = null;
                            if (contentFilter != null)
                            {
                                // create a fake hierarchy
                                actualParent = dao;
                            }
                            // This page's HistoryID is passed as pageHistoryIDFilter, so each
                            // linked asset's results count only the hits recorded on this page.
                            linkedInstances.Add(GetPublishedInstance(dataContext, h, topResultsSummary, fileResultsSummary, actualParent, minResultRange, maxResultRange, getResults, historyObject.HistoryID, false, contentFilter));
                        }

                        //if we found any linked assets, include them
                        if (linkedInstances.Any())
                        {
                            //filter out any asset published as a realtime message that also was published as part of a landing page
                            //(this will cause us to pull in its goal driven asset data in parallel)
                            if (contentFilter == null)
                            {
                                //while this object is for a landing page, filter out the RTM objects
                                dao.EmbeddedInstances.AddRange(AggregateInstances(linkedInstances, false));
                            }
                            else
                            {
                                //when filtering down for a single content instance, don't filter out
                                //anything
                                dao.EmbeddedInstances.AddRange(linkedInstances);
                            }
                        }

                        //retrieve goal driven asset data for the landing page
                        var glResult = dataContext.op_PublishGoalDrivenAssets.Where(gA => gA.PageHistoryID == historyObject.HistoryID).ToList();
                        // Goal results attach only to embedded instances whose PublishID matches.
                        // When several share a PublishID, only the first one gets the data.
                        foreach (var gaResult in glResult)
                        {
                            // The lookup covers both the embedded items added earlier and the
                            // linked instances added just above.
                            var embInst = dao.EmbeddedInstances!.Where(embInst => embInst.PublishID == gaResult.PublishID).FirstOrDefault();
                            if (embInst != null)
                            {
                                embInst.GoalAssetResults = new GoalAssetResults(gaResult);
                            }
                        }
                    }
                    // load goal driven asset data on this instance
                    else if (getLinkedObjects && PublishedObjectTypes.SmartAssetTypes.Contains(historyObject.ObjectType))
                    {
                        // if getLinkedObjects is false, then this is being loaded as an embedded item as part of its parent landing page's goal
                        // driven asset data

                        var glResult = dataContext.op_PublishGoalDrivenAssets.Where(gA => gA.PublishID == historyObject.PublishID).ToList();
                        // Of the rows for this PublishID, only the first that passes
                        // FilterGoalDrivenAsset is used. Later matches are ignored.
                        var glResultFiltered = glResult.Where(FilterGoalDrivenAsset).FirstOrDefault();
                        if (glResultFiltered != null)
                        {
                            dao.GoalAssetResults = new GoalAssetResults(glResultFiltered);
                        }

                        // also pull the landing page this content is embedded in
                        var landingPages = dataContext.op_PublishHistories
                            .AsNoTracking()
                            .Where(landingPage =>
                                dataContext.op_PublishPageContentLookups
                                    .Any(lkup =>
                                        lkup.ContentHistoryID == historyObject.HistoryID &&
                                        lkup.WebPageHistoryID == landingPage.HistoryID) ||
                                //also include landing pages where this content has shown up as a result
                                dataContext.op_PublishResults
                                    .Any(res =>
                                        res.PageHistoryID == landingPage.HistoryID &&
                                        res.HistoryID == historyObject.HistoryID));

                        foreach (var landingPage in landingPages)
                        {
                            // The landing page is loaded with this content as its contentFilter,
                            // so that page lists only this asset beneath it. Its linked objects
                            // are fetched only when no outer content filter is set, which stops
                            // the page-to-content-to-page cycle.
                            dao.EmbeddedInstances.Add(GetPublishedInstance(dataContext, landingPage, null, null, null, minResultRange, maxResultRange, getResults, null, contentFilter == null, dao));

                            // find landing page's goal driven asset data
                            var landingPageGoalDrivenAssetData = glResult.Where(gA => gA.PageHistoryID == landingPage.HistoryID).FirstOrDefault();
                            // When several landing pages have goal rows, the last page in the loop
                            // wins and replaces the filtered result set above.
                            if (landingPageGoalDrivenAssetData != null)
                            {
                                dao.GoalAssetResults = new GoalAssetResults(landingPageGoalDrivenAssetData);
                            }
                        }
                    }
                    // if this is an editable message content, load the landing pages it was embedded in
                    else if (historyObject.ObjectType == "Message Content" &&
                        parentInstance != null &&
                        parentInstance.Type == PublishedObjectType.InboundMessageList)
                    {
                        // Restricted to landing pages and capped at the 10 highest HistoryIDs, so
                        // widely reused message content loads only its most recent pages.
                        var linkedAssets = dataContext.op_PublishHistories
                            .AsNoTracking()
                            .Where(landingPage =>
                                landingPage.ObjectType == "Landing Page" &&
                                (dataContext.op_PublishPageContentLookups
                                    .Any(lkup =>
                                        lkup.ContentHistoryID == historyObject.HistoryID &&
                                        lkup.WebPageHistoryID == landingPage.HistoryID) ||
                                //also include landing pages where this content has shown up as a result
                                dataContext.op_PublishResults
                                    .Any(res =>
                                        res.PageHistoryID == landingPage.HistoryID &&
                                        res.HistoryID == historyObject.HistoryID)))
                            .OrderByDescending(p => p.HistoryID)
                            .Take(10);

                        foreach (var h in linkedAssets)
                        {
                            // getLinkedObjects is true here, so each page also loads its linked
                            // content, narrowed by dao to this message only.
                            dao.EmbeddedInstances.Add(GetPublishedInstance(dataContext, h, null, null, null, minResultRange, maxResultRange, getResults, null, true, dao));
                        }
                    }

                    //make sure that each history entry with nested history contains a summary of all history entries
                    dao.ResultSummary.ResetTotalCounts();
                }

                return dao;
            }
            catch (Exception ex)
            {
                // Unlike the thumbnail failure, any other error is logged and then rethrown, so
                // the whole instance tree fails to load.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

    }
}
