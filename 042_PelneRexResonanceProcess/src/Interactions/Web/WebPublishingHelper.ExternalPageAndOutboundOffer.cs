/*
 * Records published items in the web publishing store so that later hits and outbound executions
 * can be tied to a history row. GetExternalWebPage finds or creates a publish object and history
 * pair keyed by URL. PublicOutboundOfferWithRealtime upserts the publish object keyed by the offer
 * ID and appends a history that becomes the only latest one. GetResultCategory maps an object type
 * to a display category. The two data methods work on the caller's data context, save before
 * returning, and log then rethrow any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Process.Interactions.Offers;
using System.Threading;
using PelneRex.Resonance.Shared;
using Newtonsoft.Json;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {

        /// <summary>
        /// Returns the history row whose PublishURL matches the normalized URL. On first sight it
        /// creates and saves a new object and history pair, so later calls with the same URL find
        /// the stored row instead of adding another.
        /// </summary>
        public static op_PublishHistory GetExternalWebPage(WebPublishingDataContext dataWebContext, string url)
        {
            try
            {
                // If a URL is greater than 500 chars, the datacontext throws an error and the server remains in a weird state. It also doesn't
                // correctly throw an error back to the client, which means that when the hit is recorded, we simply end up queueing up a solid
                // office of processed RC that will log an exception every 30s. This saves us from that.
                if (url == null)
                {
                    // Null and empty input therefore resolve to the same row.
                    url = String.Empty;
                }
                else if (url.Length > 500)
                {
                    // Both the lookup and the stored PublishURL use the truncated value, so a
                    // 600-character URL is matched on its first 500 characters only.
                    url = url.Substring(0, 500);
                }

                // search database
                var page = dataWebContext.op_PublishHistories
                    .Where(
                        page => page.PublishURL == url)
                    .FirstOrDefault();

                // return database row if found
                if (page != null)
                {
                    return page;
                }

                // The display name falls back to the raw URL. For an absolute URL it becomes the
                // path: a URL ending in /products/shoes is named /products/shoes. A bare host
                // whose path is just / trims to empty, so it keeps the full URL.
                string friendlyname = url;
                // Uri.LocalPath throws for a relative URI; the empty catch absorbs that and leaves
                // the raw URL as the name.
                try
                {
                    if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out Uri uri))
                    {
                        friendlyname = uri.LocalPath;
                        if (string.IsNullOrWhiteSpace(friendlyname.TrimEnd('/')))
                        {
                            friendlyname = url;
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Empty GUIDs mark that no internal content object or version backs an external
                // page. The freshly generated PublishID is what links the object to its history
                // row.
                var newPublishedObject = new op_PublishedObject
                {
                    LatestObjectID = Guid.Empty,
                    LatestPublishedDate = DateTime.UtcNow,
                    Name = friendlyname,
                    ObjectType = "External Web Page",
                    PublishID = Guid.NewGuid(),
                    VersionControlID = Guid.Empty,
                };
                dataWebContext.op_PublishedObjects.Add(newPublishedObject);

                var newHistory = new op_PublishHistory
                {
                    PublishID = newPublishedObject.PublishID,
                    ObjectID = Guid.Empty,
                    VersionControlID = Guid.Empty,
                    Name = newPublishedObject.Name,
                    ObjectType = newPublishedObject.ObjectType,
                    PublishURL = url,
                    PublishType = "External",
                    PublishedDate = newPublishedObject.LatestPublishedDate,
                    PublishedIdentifier = newPublishedObject.Name,
                    IsLatest = true,
                    HasEmbeddedItems = false,
                    IsPublished = true
                };
                dataWebContext.op_PublishHistories.Add(newHistory);
                // Both new rows are saved in this one call.
                dataWebContext.SubmitChanges();

                // return history object for metric capture - HIT RECORDING 
                return newHistory;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Upserts the publish object whose PublishID is the offer ID, then appends and saves a
        /// history row for this channel execution and returns that row.
        /// </summary>
        public static op_PublishHistory PublicOutboundOfferWithRealtime(
            WebPublishingDataContext dataContext,
            IOfferTemplate offer,
            int channelExecutionID,
            string username,
            string assetName,
            OutboundDetails? details)
        {
            try
            {

                // Histories are loaded eagerly so the update branch can clear their IsLatest
                // flags.
                var existingPublishedObject = dataContext.op_PublishedObjects
                    .Include(o => o.op_PublishHistories)
                    .Where(pubObj => pubObj.PublishID == offer.ID)
                    .FirstOrDefault();
                if (existingPublishedObject == null)
                {
                    existingPublishedObject = new op_PublishedObject
                    {
                        PublishID = offer.ID,
                        Name = offer.Name,
                        ObjectType = "Outbound With Realtime",
                        VersionControlID = offer.ID,
                        LatestObjectID = offer.ID,
                        LatestPublishedDate = DateTime.UtcNow
                    };
                    dataContext.op_PublishedObjects.Add(existingPublishedObject);

                    try
                    {
                        SubmitChanges(dataContext);
                    }
                    // 2016.08.11 - There is a inexplicable bug where a race condition is causing PKV to get duplicates.  This is to gracefully handle it
                    catch (Exception)
                    {
                        // In EF Core, removing an entity that was only added detaches it, so the
                        // failed insert is not resubmitted. After a 300 ms wait, a row with the
                        // same PublishID is reloaded and reused; if none exists, the original
                        // exception is rethrown.
                        dataContext.op_PublishedObjects.Remove(existingPublishedObject);
                        Thread.Sleep(300);
                        existingPublishedObject = dataContext.op_PublishedObjects
                        .Include(o => o.op_PublishHistories)
                        .Where(pubObj => pubObj.PublishID == offer.ID)
                        .FirstOrDefault();
                        if (existingPublishedObject == null)
                        {
                            throw;
                        }
                    }
                }
                else
                {
                    existingPublishedObject.Name = offer.Name;
                    existingPublishedObject.LatestObjectID = offer.ID;
                    existingPublishedObject.LatestPublishedDate = DateTime.UtcNow;
                    // Every earlier history is unflagged so the row added below is the only one
                    // marked latest once saved.
                    foreach (var existingHistory in existingPublishedObject.op_PublishHistories)
                    {
                        existingHistory.IsLatest = false;
                    }
                }

                // add history object with the attributes launched with the outbound
                var newHistoryObject = new op_PublishHistory
                {
                    IsLatest = true,
                    PublishedDate = existingPublishedObject.LatestPublishedDate,
                    ObjectID = offer.ID,
                    Name = assetName,
                    ObjectType = "Outbound With Realtime",
                    VersionControlID = offer.ID,
                    PublishID = offer.ID,
                    PublishType = WebPublishMethod.Programmatic.ToString(),
                    PublishedIdentifier = $"RPICHEX_{channelExecutionID}",
                    PublishedBy = username,
                    HasEmbeddedItems = false,
                    PublishURL = string.Empty,
                    IsPublished = true,
                    DefaultContentIndex = null,
                    ChannelExecutionID = channelExecutionID,
                    PublishedMeta = details == null ? null : JsonConvert.SerializeObject(details),
                };
                // PublishedMeta holds the outbound details as JSON, or null when none were passed.
                // The identifier embeds the execution ID, so execution 42 gives RPICHEX_42.
                dataContext.op_PublishHistories.Add(newHistoryObject);
                SubmitChanges(dataContext);

                return newHistoryObject;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Several types share one label, and any type not listed returns an empty string rather
        /// than throwing.
        /// </summary>
        public static string GetResultCategory(PublishedObjectType objectType)
        {
            switch (objectType)
            {
                case PublishedObjectType.LandingPage:
                case PublishedObjectType.WebForm:
                    return "Landing Page";
                case PublishedObjectType.RealtimeDecision:
                case PublishedObjectType.GoalDrivenContent:
                case PublishedObjectType.InboundMessageSlot:
                    return "Dynamic Content";
                case PublishedObjectType.ExternalWebPage:
                    return "External Page";
                case PublishedObjectType.InboundMessageList:
                    return "Message List";
                default:
                    return string.Empty;
            }
        }

    }
}
