/*
 * Builds the fully populated published object for one publish ID and pads its result summaries
 * with zero rows, so that every metric the report expects appears even when nothing was recorded
 * for it. The object and its publish contexts are read from the web publishing context, and
 * GetPublishedObject builds the instance tree. The instances may then be merged by version, and a
 * storage context loads the landing page and dynamic content definitions. A switch on the object
 * type decides which filler rows are added, which goal rows are dropped and, for inbound message
 * lists, how the tree is regrouped. Daily zero rows are then added across the date range on every
 * summary down to three levels of instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Storage;
using System.Transactions;
using System.Data;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
        /// <summary>
        /// Returns null when no published object has this ID or when GetPublishedObject returns
        /// nothing. The same connection string feeds both data contexts. minResultRange and
        /// maxResultRange are passed to GetPublishedObject and also set the filler dates.
        /// aggregateOnVersion merges instances before any padding is done.
        /// </summary>
        public static PublishedObject GetFullPublishedDetails(string opsConnection, Guid publishID, DateTime? minResultRange, DateTime? maxResultRange, bool aggregateOnVersion)
        {
            // Any exception, including one from SingleOrDefault when several rows share the
            // publish ID, is logged and then rethrown to the caller.
            try
            {
                using (WebPublishingDataContext wdContext = new WebPublishingDataContext(opsConnection))
                {
                    // AsNoTracking makes the entity read-only for this context. Everything below
                    // changes only the PublishedObject built from it, never the stored row.
                    var pubObject = wdContext.op_PublishedObjects.Include(o => o.op_PublishContexts).AsNoTracking().Where(pO => pO.PublishID == publishID).SingleOrDefault();
                    PublishedObject result = null;
                    if (pubObject != null)
                    {
                        // The positional flags and nulls are interpreted by GetPublishedObject.
                        // Keep their order when changing this call.
                        result = GetPublishedObject(wdContext, pubObject, true, null, minResultRange, maxResultRange, null, true, true, false);
                    }
                    if (result == null)
                    {
                        return null;
                    }
                    //grouping on FileVersion
                    if (aggregateOnVersion)
                    {
                        // Aggregation replaces the instance list before padding, so the zero rows
                        // added below go onto the merged instances and not onto the per-version
                        // ones.
                        result.PublishedInstances = AggregateInstances(result.PublishedInstances, true);
                    }

                    // The storage context reads asset definitions only, through LoadLandingPage
                    // and LoadDynamicContent. It uses the same connection string as the web
                    // publishing context.
                    StorageDataContext sContext = new StorageDataContext(opsConnection);

                    // Per-call cache of loaded dynamic content, searched linearly by ID. Each
                    // content asset is loaded at most once, even when many instances embed it.
                    // Assets that fail to load are not cached, so a later instance tries to load
                    // them again.
                    List<IWebDynamicContent> lookupDynamicContents = new List<IWebDynamicContent>();
                    // Date stamped on every filler row: minResultRange when given, otherwise the
                    // current local time. Its day key is the local yyyyMMdd text parsed to an int,
                    // an eight-digit number that sorts in day order.
                    DateTime fillerTime = DateTime.Now;
                    if (minResultRange != null)
                    {
                        fillerTime = minResultRange.Value;
                    }
                    switch (result.Type)
                    {
                        // Landing pages get zero rows for empty embedded forms, unclicked links
                        // and unmet goals. Dynamic content embedded in the page gets per-item and
                        // per-goal zero rows.
                        case PublishedObjectType.LandingPage:
                            //Fill in zeros for empty result for form submissions in embedded web pages
                            foreach (PublishedInstance embInstance in result.PublishedInstances)
                            {
                                foreach (var embWebForm in embInstance.EmbeddedInstances.Where(embInstance => embInstance.Type == PublishedObjectType.WebForm).ToList())
                                {
                                    // An embedded web form with no results gets a zero "Form
                                    // Submission" row, under a fixed result type ID, on the form
                                    // itself and on its containing page instance. The page summary
                                    // then lists the form even before anyone submits it.
                                    if (!embWebForm.ResultSummary.Results.Any())
                                    {
                                        embWebForm.ResultSummary.AddResult(new Guid("B5DEBE21-B81F-499F-950D-0D9ABD12B729"), "Form Submission", embWebForm.Name, 0, 0, fillerTime, int.Parse(fillerTime.ToLocalTime().ToString("yyyyMMdd")), PublishedObjectType.WebForm, false, false, GetResultCategory(PublishedObjectType.WebForm));
                                        embInstance.ResultSummary.AddResult(new Guid("B5DEBE21-B81F-499F-950D-0D9ABD12B729"), "Form Submission", embWebForm.Name, 0, 0, fillerTime, int.Parse(fillerTime.ToLocalTime().ToString("yyyyMMdd")), PublishedObjectType.WebForm, false, false, GetResultCategory(PublishedObjectType.WebForm));
                                    }
                                }
                                // When the landing page cannot be loaded, link and goal padding is
                                // skipped and goals stays empty. The goal loop for embedded
                                // dynamic content below then does nothing for this instance.
                                var internalPage = LoadLandingPage(sContext, embInstance.ObjectID);
                                List<LandingPageGoal> goals = new List<LandingPageGoal>();
                                if (internalPage != null)
                                {
                                    var links = internalPage.HTMLBody.EmbeddedLinks;

                                    // Existing link click results are found by the literal name
                                    // "Link Click". When there is none, every link in the page
                                    // body gets a zero row.
                                    var linkBreakdown = embInstance.ResultSummary.Results.Where(res => res.Name == "Link Click").FirstOrDefault();
                                    foreach (var link in links)
                                    {
                                        // Trailing slashes are trimmed on both sides and the
                                        // comparison ignores case. An address ending "/Page/"
                                        // therefore matches a breakdown named "/page", and no
                                        // duplicate zero row is added.
                                        string trimedLinkAddress = link.OriginalAddress.TrimEnd('/');
                                        if (linkBreakdown == null ||
                                            !linkBreakdown.ResultItems.Where(linkRes => linkRes.BreakdownName.TrimEnd('/').Equals(trimedLinkAddress, StringComparison.InvariantCultureIgnoreCase)).Any())
                                        {
                                            // The zero row uses the untrimmed original address as
                                            // its breakdown name.
                                            embInstance.ResultSummary.AddResult(new Guid("D2320061-9487-4C67-9C6C-3089D6914E53"), "Link Click", link.OriginalAddress, 0, 0, fillerTime, int.Parse(fillerTime.ToLocalTime().ToString("yyyyMMdd")), PublishedObjectType.LandingPage, false, false, GetResultCategory(PublishedObjectType.LandingPage));
                                        }
                                    }

                                    // The optimization goal counts only when it has a goal metric.
                                    // Additional goals are added without that check.
                                    if (internalPage.OptimizationGoal != null && internalPage.OptimizationGoal.GoalMetric != null)
                                    {
                                        goals.Add(internalPage.OptimizationGoal);
                                    }

                                    // goal check
                                    if (internalPage.HasAdditionalGoals)
                                    {
                                        goals.AddRange(internalPage.AdditionalGoals);
                                    }

                                    // add a zero result for each goal that has no result yet
                                    if (goals.Any())
                                    {
                                        // Goal zero rows are added only when the instance already
                                        // has a result with this fixed type ID. Its LastUpdateDate
                                        // dates the filler rows instead of fillerTime. Without
                                        // such a result, no instance-level goal rows are added.
                                        var genericInstanceResult = embInstance.ResultSummary.Results.Where(resSummary => resSummary.ResultTypeID == new Guid("FDAB2F6B-8C79-4E68-9CFC-24C33704C029")).FirstOrDefault();
                                        if (genericInstanceResult != null)
                                        {
                                            foreach (var goal in goals)
                                            {
                                                // A goal counts as present when a result with the
                                                // goal's name has IsGoal set. Each filler row gets a
                                                // fresh random result type ID.
                                                if (!embInstance.ResultSummary.Results.Where(res => res.Name == goal.Name && res.IsGoal).Any())
                                                {
                                                    embInstance.ResultSummary.AddResult(Guid.NewGuid(), goal.Name, string.Empty, 0, 0, genericInstanceResult.LastUpdateDate, int.Parse(genericInstanceResult.LastUpdateDate.ToLocalTime().ToString("yyyyMMdd")), PublishedObjectType.LandingPage, true, true, GetResultCategory(PublishedObjectType.LandingPage));
                                                }
                                            }
                                        }
                                    }
                                }

                                // Only the three dynamic content types directly embedded in this
                                // page instance are handled here. Deeper levels are not visited in
                                // this case.
                                foreach (var embeddedDynamicContent in embInstance.EmbeddedInstances.Where(inst => inst.Type == PublishedObjectType.RealtimeDecision || inst.Type == PublishedObjectType.GoalDrivenContent || inst.Type == PublishedObjectType.InboundMessageSlot).ToList())
                                {
                                    IWebDynamicContent dynContent = lookupDynamicContents.Where(lkup => lkup.ID == embeddedDynamicContent.ObjectID).FirstOrDefault();
                                    bool newDynContent = false;
                                    if (dynContent == null)
                                    {
                                        // When LoadDynamicContent returns null, the embedded
                                        // instance gets no padding and no name updates.
                                        dynContent = LoadDynamicContent(sContext, embeddedDynamicContent);
                                        if (dynContent != null)
                                        {
                                            lookupDynamicContents.Add(dynContent);
                                            newDynContent = true;
                                        }
                                    }

                                    if (dynContent != null)
                                    {
                                        // An empty summary gets one zero row per content item. The
                                        // rows use the content's PublishID as result type ID and
                                        // the item Order as breakdown name, for example breakdowns
                                        // "1", "2" and "3" for three items.
                                        if (!embeddedDynamicContent.ResultSummary.Results.Any())
                                        {
                                            foreach (var dynContentItem in dynContent.InternalContentList)
                                            {
                                                embeddedDynamicContent.ResultSummary.AddResult(dynContent.PublishID, dynContent.Name, dynContentItem.Order.ToString(), 0, 0, fillerTime, int.Parse(fillerTime.ToLocalTime().ToString("yyyyMMdd")), embeddedDynamicContent.Type, false, false, GetResultCategory(embeddedDynamicContent.Type));
                                            }
                                        }

                                        // For each page goal, a zero goal row is added for every
                                        // content item missing from that goal's breakdown. This
                                        // happens only when a result keyed by the content's
                                        // PublishID exists, which the filler above guarantees
                                        // whenever the summary started empty.
                                        foreach (var goal in goals)
                                        {
                                            // Both lookups run once per goal, before the item
                                            // loop. Rows added inside the loop are not seen again,
                                            // so a goal with no breakdown yet gets one row per
                                            // item.
                                            var goalBreakdownItem = embeddedDynamicContent.ResultSummary.Results.Where(res => res.Name == goal.Name && res.IsGoal).FirstOrDefault();
                                            var dynContentItemsResultBreakdown = embeddedDynamicContent.ResultSummary.Results.Where(res => res.ResultTypeID == dynContent.PublishID).FirstOrDefault();

                                            foreach (var item in dynContent.InternalContentList)
                                            {
                                                if (dynContentItemsResultBreakdown != null)
                                                {
                                                    if (goalBreakdownItem == null || !goalBreakdownItem.ResultItems.Where(res => res.BreakdownName == item.Order.ToString()).Any())
                                                    {
                                                        var boundResult = dynContentItemsResultBreakdown.ResultItems.Where(res => res.BreakdownName == item.Order.ToString()).FirstOrDefault();
                                                        if (dynContentItemsResultBreakdown != null)
                                                        {
                                                            embeddedDynamicContent.ResultSummary.AddResult(goal.ID, goal.Name, item.Order.ToString(), 0, 0, dynContentItemsResultBreakdown.LastUpdateDate, int.Parse(dynContentItemsResultBreakdown.LastUpdateDate.ToString("yyyyMMdd")), embeddedDynamicContent.Type, true, true, GetResultCategory(embeddedDynamicContent.Type));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // The top-level summary gets friendly names only on the
                                        // first load of this content in the call. The page and
                                        // embedded summaries are updated on every occurrence.
                                        if (newDynContent)
                                        {
                                            UpdateDynamicContentFriendlyNames(result.ResultsSummary, dynContent);
                                        }
                                        UpdateDynamicContentFriendlyNames(embInstance.ResultSummary, dynContent);
                                        UpdateDynamicContentFriendlyNames(embeddedDynamicContent.ResultSummary, dynContent);
                                    }
                                }
                            }
                            break;
                        // When the published object is itself dynamic content, each instance and
                        // two levels of embedded instances are padded and renamed from the content
                        // definition.
                        case PublishedObjectType.RealtimeDecision:
                        case PublishedObjectType.GoalDrivenContent:
                        case PublishedObjectType.InboundMessageSlot:
                            foreach (PublishedInstance instance in result.PublishedInstances)
                            {
                                // A cache hit skips the top-level filler and the top-level name
                                // update, because both were done when the content was first
                                // loaded.
                                IWebDynamicContent dynContent = lookupDynamicContents.Where(lkup => lkup.ID == instance.ObjectID).FirstOrDefault();
                                if (dynContent == null)
                                {
                                    dynContent = LoadDynamicContent(sContext, instance);
                                    if (dynContent != null)
                                    {
                                        lookupDynamicContents.Add(dynContent);
                                        //filler data for the aggregated results
                                        if (!result.ResultsSummary.Results.Any())
                                        {
                                            foreach (var dynContentItem in dynContent.InternalContentList)
                                            {
                                                result.ResultsSummary.AddResult(dynContent.PublishID, dynContent.Name, dynContentItem.Order.ToString(), 0, 0, fillerTime, int.Parse(fillerTime.ToLocalTime().ToString("yyyyMMdd")), instance.Type, false, false, GetResultCategory(instance.Type));
                                            }
                                        }
                                        UpdateDynamicContentFriendlyNames(result.ResultsSummary, dynContent);
                                    }
                                }

                                if (dynContent != null)
                                {
                                    // Single-rule assets have result content preview turned off.
                                    if (dynContent.IsSingleRuleAsset)
                                    {
                                        instance.CanPreviewResultContent = false;
                                    }
                                    // Goal rows are stripped for plain DynamicContent and for
                                    // goal-driven assets whose goal publishing is disabled. The
                                    // same test is repeated at each embedded level below. Goals
                                    // are removed before the emptiness check, so a summary that
                                    // held only goals receives item filler rows.
                                    if (dynContent is DynamicContent || (dynContent is GoalDrivenAsset && (dynContent as GoalDrivenAsset).GoalPublishingMode == GoalAssetPublishMode.Disabled))
                                    {
                                        instance.ResultSummary.RemoveGoals();
                                    }

                                    if (!instance.ResultSummary.Results.Any())
                                    {
                                        foreach (var dynContentItem in dynContent.InternalContentList)
                                        {
                                            instance.ResultSummary.AddResult(dynContent.PublishID, dynContent.Name, dynContentItem.Order.ToString(), 0, 0, fillerTime, int.Parse(fillerTime.ToLocalTime().ToString("yyyyMMdd")), instance.Type, false, false, GetResultCategory(instance.Type));
                                        }
                                    }

                                    //update friendly names
                                    UpdateDynamicContentFriendlyNames(instance.ResultSummary, dynContent);

                                    // Only two embedded levels are walked. Filler rows at both
                                    // levels take the top instance's Type, not the embedded
                                    // instance's own type.
                                    foreach (PublishedInstance embInstance in instance.EmbeddedInstances)
                                    {
                                        if (dynContent is DynamicContent || (dynContent is GoalDrivenAsset && (dynContent as GoalDrivenAsset).GoalPublishingMode == GoalAssetPublishMode.Disabled))
                                        {
                                            embInstance.ResultSummary.RemoveGoals();
                                        }
                                        if (!embInstance.ResultSummary.Results.Any())
                                        {
                                            foreach (var dynContentItem in dynContent.InternalContentList)
                                            {
                                                embInstance.ResultSummary.AddResult(dynContent.PublishID, dynContent.Name, dynContentItem.Order.ToString(), 0, 0, fillerTime, int.Parse(fillerTime.ToLocalTime().ToString("yyyyMMdd")), instance.Type, false, false, GetResultCategory(instance.Type));
                                            }
                                        }
                                        //update friendly names
                                        UpdateDynamicContentFriendlyNames(embInstance.ResultSummary, dynContent);

                                        foreach (PublishedInstance embInstance2 in embInstance.EmbeddedInstances)
                                        {

                                            if (dynContent is DynamicContent || (dynContent is GoalDrivenAsset && (dynContent as GoalDrivenAsset).GoalPublishingMode == GoalAssetPublishMode.Disabled))
                                            {
                                                embInstance2.ResultSummary.RemoveGoals();
                                            }

                                            if (!embInstance2.ResultSummary.Results.Any())
                                            {
                                                foreach (var dynContentItem in dynContent.InternalContentList)
                                                {
                                                    embInstance2.ResultSummary.AddResult(dynContent.PublishID, dynContent.Name, dynContentItem.Order.ToString(), 0, 0, fillerTime, int.Parse(fillerTime.ToLocalTime().ToString("yyyyMMdd")), instance.Type, false, false, GetResultCategory(instance.Type));
                                                }
                                            }
                                            UpdateDynamicContentFriendlyNames(embInstance2.ResultSummary, dynContent);
                                        }
                                    }
                                }
                            }
                            break;
                        // Inbound message lists are restructured. Slot names lose the top
                        // instance's prefix, and landing pages or offers under slots are merged by
                        // InstanceID. The merged pages become children of the top instance, each
                        // holding a synthetic copy of the top instance.
                        case PublishedObjectType.InboundMessageList:
                            foreach (var topInstance in result.PublishedInstances)
                            {
                                List<PublishedInstance> groupedInbounds = new List<PublishedInstance>();

                                // The slot list is copied before iterating. The top instance's
                                // children are extended later, and each slot's children are
                                // cleared at the end of its pass.
                                foreach (var slotInstance in topInstance.EmbeddedInstances.ToList())
                                {
                                    if (slotInstance.Type == PublishedObjectType.InboundMessageSlot)
                                    {
                                        if (result.ResultsSummary != null && result.ResultsSummary.Results != null)
                                        {
                                            // A top-level result named exactly like the slot is
                                            // renamed too. This must run before the slot itself is
                                            // renamed, because the match uses the old full name. A
                                            // top instance "Home" with slot "Home.Banner" yields
                                            // "Banner".
                                            var matchingResult = result.ResultsSummary.Results.Where(res => res.Name.Equals(slotInstance.Name)).FirstOrDefault();
                                            if (matchingResult != null)
                                            {
                                                matchingResult.Name = slotInstance.Name.Replace(topInstance.Name + ".", "");
                                            }
                                        }
                                        slotInstance.Name = slotInstance.Name.Replace(topInstance.Name + ".", "");
                                        // Slots take the top instance's FileVersion.
                                        slotInstance.FileVersion = topInstance.FileVersion;

                                        foreach (var lpInstance in slotInstance.EmbeddedInstances)
                                        {
                                            if (lpInstance.Type == PublishedObjectType.LandingPage || lpInstance.Type == PublishedObjectType.OutboundOffer)
                                            {
                                                if (lpInstance.ResultSummary != null && lpInstance.ResultSummary.Results != null && lpInstance.ResultSummary.Results.Count > 0)
                                                {
                                                    // Goal rows are removed before grouping. A page or
                                                    // offer left with no results is skipped and does not
                                                    // join the group.
                                                    lpInstance.ResultSummary.Results.RemoveAll(r => r.IsGoal);
                                                    if (lpInstance.ResultSummary.Results.Count == 0)
                                                    {
                                                        continue;
                                                    }

                                                    // Only the first remaining result is used as the
                                                    // combined message result. Any later results stay on
                                                    // the instance untouched.
                                                    PublishedResultSummary lpCombinedResult = lpInstance.ResultSummary.Results[0];
                                                    // Grouping is by InstanceID across all slots of the
                                                    // current top instance. The same page under two
                                                    // slots ends up as one grouped entry.
                                                    PublishedInstance ipInstance = groupedInbounds.Where(lp => lp.InstanceID == lpInstance.InstanceID).FirstOrDefault();

                                                    if (ipInstance == null)
                                                    {
                                                        // On the first occurrence, this same instance object
                                                        // is relabelled as an InboundMessage result named
                                                        // "Messages", stripped of its children and kept.
                                                        lpCombinedResult.PublishObjectType = PublishedObjectType.InboundMessage;
                                                        lpCombinedResult.Name = "Messages";

                                                        lpInstance.EmbeddedInstances.Clear();
                                                        groupedInbounds.Add(lpInstance);
                                                    }
                                                    else
                                                    {
                                                        // Later occurrences merge their breakdown items into
                                                        // the kept instance's first result. Names already
                                                        // present, compared with case-sensitive Equals, are
                                                        // skipped rather than summed.
                                                        foreach (var item in lpCombinedResult.ResultItems)
                                                        {
                                                            var ipResult = ipInstance.ResultSummary.Results[0];
                                                            if (!ipResult.ResultItems.Where(newItem => newItem.BreakdownName.Equals(item.BreakdownName)).Any())
                                                            {
                                                                ipResult.ResultItems.Add(item);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Every slot loses all embedded instances, whatever their
                                    // type. Pages and offers survive only through groupedInbounds,
                                    // and goal rows are removed from the slot summary.
                                    slotInstance.EmbeddedInstances.Clear();
                                    slotInstance.ResultSummary.Results.RemoveAll(r => r.IsGoal);
                                }

                                foreach (var iMessage in groupedInbounds)
                                {
                                    foreach (var resSummaryItem in iMessage.ResultSummary.Results)
                                    {
                                        foreach (var subItem in resSummaryItem.ResultItems)
                                        {
                                            // Every breakdown item in a grouped message is renamed
                                            // to the top instance's name.
                                            subItem.Name = topInstance.Name;
                                        }
                                    }
                                    iMessage.ResultSummary.ResetTotalCounts();
                                    // The synthetic child copies the top instance's publishing
                                    // fields and shares the grouped message's ResultSummary object
                                    // by reference. Later changes to either summary, such as daily
                                    // zero padding, act on that one object.
                                    iMessage.EmbeddedInstances.Add(new PublishedInstance()
                                    {
                                        _UTCPublishedDate = topInstance.PublishedDate,
                                        InstanceID = topInstance.InstanceID,
                                        Name = topInstance.Name,
                                        PublishedBy = topInstance.PublishedBy,
                                        PublishedMethod = topInstance.PublishedMethod,
                                        PublishedName = topInstance.PublishedName,
                                        PublishedURL = topInstance.PublishedURL,
                                        PublishID = topInstance.PublishID,
                                        Type = PublishedObjectType.InboundMessage,
                                        VersionControlID = topInstance.VersionControlID,
                                        ObjectID = topInstance.ObjectID,
                                        FileVersion = topInstance.FileVersion,
                                        WebPublishFolderID = topInstance.WebPublishFolderID,
                                        WebPublishSiteID = topInstance.WebPublishSiteID,
                                        IsUnpublished = topInstance.IsUnpublished,
                                        UnPublishedBy = topInstance.UnPublishedBy,
                                        EmbeddedInstances = new List<PublishedInstance>(),
                                        ResultSummary = iMessage.ResultSummary
                                    });

                                    // Grouped messages are appended after the slots, so the top
                                    // instance's children are the renamed slots followed by the
                                    // merged messages.
                                    topInstance.EmbeddedInstances.Add(iMessage);
                                }
                                topInstance.ResultSummary.Results.RemoveAll(r => r.IsGoal);
                            }
                            // Goal rows are removed at the top instance and object levels too, so
                            // the inbound message list reports no goals at any level.
                            result.ResultsSummary.Results.RemoveAll(r => r.IsGoal);
                            break;
                        default:
                            break;
                    }

                    //filling the dates here
                    if (!maxResultRange.HasValue)
                    {
                        // Only the upper bound defaults to now. With no minResultRange, no daily
                        // zeros are added at all.
                        maxResultRange = DateTime.Now;
                    }
                    if (minResultRange.HasValue && maxResultRange.HasValue)
                    {
                        // Daily zero rows are added to the object summary and to three instance
                        // levels, matching the depth walked by the dynamic content case. A summary
                        // shared by two instances is padded once through each of them.
                        result.ResultsSummary.AddDailyZeros(minResultRange.Value, maxResultRange.Value);
                        foreach (var instance in result.PublishedInstances)
                        {
                            instance.ResultSummary.AddDailyZeros(minResultRange.Value, maxResultRange.Value);
                            foreach (var embInstance in instance.EmbeddedInstances)
                            {
                                embInstance.ResultSummary.AddDailyZeros(minResultRange.Value, maxResultRange.Value);
                                foreach (var embInstance2 in embInstance.EmbeddedInstances)
                                {
                                    embInstance2.ResultSummary.AddDailyZeros(minResultRange.Value, maxResultRange.Value);
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under "Business Error". The bare throw then rethrows it
                // with its original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

    }
}
