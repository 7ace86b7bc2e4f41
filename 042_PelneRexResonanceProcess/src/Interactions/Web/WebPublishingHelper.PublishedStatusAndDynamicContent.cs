/*
 * Reads web publishing history and published-object records from the operations database and turns
 * them into status objects. It folds published instances, and the embedded instances nested in
 * them, into aggregated result summaries. It loads stored landing pages and dynamic content, and
 * it can wrap a bare rule as a two-item true/false content asset. It also replaces numeric result
 * breakdown names with readable labels. LoadLandingPage and LoadDynamicContent log a failure and
 * return null, while the other guarded methods log and rethrow.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
		/// <summary>
		/// Builds one status from the single newest history row for the ID, ordered by
		/// PublishedDate, without looking at the IsLatest flag that the batch version filters on.
		/// </summary>
		public static PublishedStatusInfo GetLatestPublishedStatus(string opsConnection, Guid publishID)
		{
			try
			{
				// This default is what the caller gets when the ID has no history rows at all.
				PublishedStatusInfo psInfo = new PublishedStatusInfo() { Status = PublishedStatus.NotPublished, PublishID = publishID };

				using (WebPublishingDataContext dataContext = new WebPublishingDataContext(opsConnection))
				{
					// The descending order combined with FirstOrDefault returns the most recently
					// published row, or null when none exists.
					var publishHistoryItem = (from h in dataContext.op_PublishHistories
											  where h.PublishID == publishID
											  orderby h.PublishedDate descending
											  select new
											  {
												  h.FileVersion,
												  h.PublishType,
												  h.PublishedDate,
												  h.PublishedBy,
												  h.IsManualPublish,
                                                  h.UnPublishedBy,
												  h.IsPublished,
												  h.UnPublishedDate,
                                                  h.HistoryID
											  }).FirstOrDefault();

					if (publishHistoryItem != null)
					{
						WebPublishMethod webPublishType = WebPublishMethod.None;
						// The return value is ignored, so a PublishType string that does not parse
						// never throws; TryParse then sets the out value to the enum's zero value.
						Enum.TryParse(publishHistoryItem.PublishType, out webPublishType);

						psInfo.FileVersion = publishHistoryItem.FileVersion;
						psInfo.LastPublished = publishHistoryItem.PublishedDate;
						psInfo.PublishedBy = publishHistoryItem.PublishedBy;
						psInfo.PublishedMethod = webPublishType;
						psInfo.UnPublishedBy = publishHistoryItem.UnPublishedBy;
						psInfo.UnPublishedDate = publishHistoryItem.UnPublishedDate;
                        psInfo.IsManualPublish = publishHistoryItem.IsManualPublish;
                        psInfo.HistoryInstanceID = publishHistoryItem.HistoryID;
						// Status depends only on UnPublishedDate: a row with any unpublish date
						// reads as Unpublished, and every other row reads as Published.
						psInfo.Status = psInfo.UnPublishedDate != null
											? PublishedStatus.Unpublished
											: PublishedStatus.Published;
					}
				}

				return psInfo;
			}
			catch (Exception ex)
			{
				// The error is logged first, and the bare throw then passes it on with its
				// original stack trace.
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}
        
		/// <summary>
		/// Batch form of GetLatestPublishedStatus that runs one query for all IDs. It returns one
		/// entry per input ID, in input order.
		/// </summary>
		public static List<PublishedStatusInfo> GetLatestPublishedStatuses(string opsConnection, List<Guid> publishIDs)
		{
			try
			{
				List<PublishedStatusInfo> psInfos = new List<PublishedStatusInfo>();

				using (WebPublishingDataContext dataContext = new WebPublishingDataContext(opsConnection))
				{
					// Rows are restricted to those flagged IsLatest, and all matching rows for all
					// IDs are fetched in one round trip.
					var publishHistoryItems = (from h in dataContext.op_PublishHistories
											   where publishIDs.Contains(h.PublishID) && h.IsLatest
											   orderby h.PublishedDate descending
											   select new
											   {
												   h.PublishID,
												   h.FileVersion,
												   h.PublishType,
												   h.PublishedDate,
												   h.PublishedBy,
												   h.IsManualPublish,
												   h.UnPublishedBy,
												   h.IsPublished,
												   h.UnPublishedDate,
                                                   h.HistoryID
											   }).ToList();

					// The loop walks the input list rather than the rows, so an ID with no latest
					// row still yields a NotPublished entry. An ID listed twice yields two
					// entries.
					foreach (Guid publishID in publishIDs)
					{
						PublishedStatusInfo psInfo = new PublishedStatusInfo() { Status = PublishedStatus.NotPublished, PublishID = publishID };

						// If several IsLatest rows exist for one ID, the descending date order
						// makes the first match the newest of them.
						var publishHistoryItem = publishHistoryItems.FirstOrDefault(p => p.PublishID == publishID);

						if (publishHistoryItem != null)
						{
							WebPublishMethod webPublishType = WebPublishMethod.None;
							Enum.TryParse(publishHistoryItem.PublishType, out webPublishType);

							psInfo.FileVersion = publishHistoryItem.FileVersion;
							psInfo.LastPublished = publishHistoryItem.PublishedDate;
							psInfo.PublishedBy = publishHistoryItem.PublishedBy;
							psInfo.PublishedMethod = webPublishType;
							psInfo.UnPublishedBy = publishHistoryItem.UnPublishedBy;
							psInfo.UnPublishedDate = publishHistoryItem.UnPublishedDate;
                            psInfo.IsManualPublish = publishHistoryItem.IsManualPublish;
                            psInfo.HistoryInstanceID = publishHistoryItem.HistoryID;
							psInfo.Status = psInfo.UnPublishedDate != null
												? PublishedStatus.Unpublished
												: PublishedStatus.Published;
						}

						psInfos.Add(psInfo);
					}
				}

				return psInfos;
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Loads the published object for an ID together with its publish contexts, then builds the
		/// full history from them.
		/// </summary>
		public static PublishedObject GetHistoryDetails(string opsConnection, Guid publishID, bool returnLatestOnly = false)
		{
			try
			{
				using (WebPublishingDataContext dataContext = new WebPublishingDataContext(opsConnection))
				{
					//Retrieve the past publish results for this detail page
					var pubObj = dataContext.op_PublishedObjects
											.Include(o => o.op_PublishContexts)
											.SingleOrDefault(pO => pO.PublishID == publishID);

					// SingleOrDefault above throws when more than one published object shares the
					// ID, and the catch logs and rethrows that error. No row at all gives null.
					if (pubObj == null)
					{
						return null;
					}

					// GetPublishedObject receives the open data context, so this call has to stay
					// inside the using block.
					return GetPublishedObject(dataContext,
											  pubObj,
											  true,
											  null,
											  null,
											  null,
											  null,
											  false,
											  false,
											  returnLatestOnly);
				}
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Collapses instances that share a PublishID into a single aggregate, keeping the one with
		/// the highest InstanceID as the master. The inputs are changed in place. Example with IDs
		/// 5, 4 and 3 having file versions 2, 2 and 1: with useFileVersion the result is [5, 3],
		/// with 4 merged into 5. Without it the result is [5], with 4 and 3 both merged into 5.
		/// </summary>
		private static List<PublishedInstance> AggregateInstances(List<PublishedInstance> instances,
																  bool useFileVersion = false)
        {
            try
            {
                List<PublishedInstance> aggregatedInstances = new List<PublishedInstance>();

                // Takes the distinct PublishIDs so that each group is processed once.
                foreach (Guid publishGroup in
                         (from inst in instances
                          group inst by inst.PublishID into instG
                          select instG.Key).ToList())
                {
                    // With InstanceID descending, the newest instance comes first and becomes the
                    // aggregate that later versions merge into.
                    List<PublishedInstance> groupedVersions
                        = (from inst in instances
                           where inst.PublishID == publishGroup
                           orderby inst.InstanceID descending
                           select inst).ToList();

                    PublishedInstance instToAdd = null;

                    foreach (PublishedInstance pubInst in groupedVersions)
                    {
                        // Embedded lists are collapsed before any merging, so MergeInstances
                        // matches embedded instances against lists that are already aggregated.
                        pubInst.EmbeddedInstances = AggregateInstances(pubInst.EmbeddedInstances, useFileVersion);

                        if (instToAdd == null)
                        {
                            instToAdd = pubInst;
                            aggregatedInstances.Add(pubInst);
                        }
                        else if (useFileVersion && instToAdd.FileVersion != pubInst.FileVersion)
                        {
                            // Starting new instance because of file version.
                            instToAdd.ResultSummary.ResetTotalCounts();

                            instToAdd = pubInst;
                            aggregatedInstances.Add(pubInst);
                        }
                        else
                        {
                            // Folds this older instance's results and embedded instances into the
                            // current aggregate. The older instance itself is not added to the
                            // output.
                            MergeInstances(instToAdd, pubInst, true);
                        }
                    }

                    if (instToAdd != null)
                    {
                        // Applies the same reset to the final aggregate of each group, which the
                        // version-change branch never reached.
                        instToAdd.ResultSummary.ResetTotalCounts();
                    }
                }

                return aggregatedInstances;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds every daily value from mergeInstance to masterInstance's summary, then recursively
        /// merges embedded instances that match on both PublishID and FileVersion.
        /// </summary>
        private static void MergeInstances(PublishedInstance masterInstance,
                                           PublishedInstance mergeInstance,
                                           bool applyGoalUniverseCount)
        {
            try
            {
                foreach (PublishedResultSummary result in mergeInstance.ResultSummary.Results)
                {
                    foreach (PublishedResultBreakdownItem breakdown in result.ResultItems)
                    {
                        foreach (PublishedResultDailyValue dailyValue in breakdown.DailyValues)
                        {
                            // The fifth argument is the total before that day, e.g. a TotalValue
                            // of 120 and a DailyValue of 20 give 100.
                            masterInstance.ResultSummary.AddResult(result.ResultTypeID,
                                                                   result.Name,
                                                                   breakdown.BreakdownName,
                                                                   dailyValue.TotalValue,
                                                                   dailyValue.TotalValue - dailyValue.DailyValue,
                                                                   dailyValue.LastUpdateDate,
                                                                   dailyValue.DateID,
                                                                   result.PublishObjectType,
                                                                   false,
                                                                   applyGoalUniverseCount,
                                                                   result.ResultCategory);
                        }
                    }
                }

                foreach (PublishedInstance embeddedMergeInstance in mergeInstance.EmbeddedInstances)
                {
                    PublishedInstance embeddedMasterInstance = masterInstance.EmbeddedInstances
                                                                             .Where(embInst => embInst.PublishID == embeddedMergeInstance.PublishID && embInst.FileVersion == embeddedMergeInstance.FileVersion)
                                                                             .FirstOrDefault();

                    if (embeddedMasterInstance == null)
                    {
                        // An embedded instance with no match is added by reference, so the
                        // master's list and the merged instance then share that object.
                        masterInstance.EmbeddedInstances.Add(embeddedMergeInstance);
                    }
                    else
                    {
                        // The flag is always true on recursion, whatever value the caller passed
                        // in.
                        MergeInstances(embeddedMasterInstance, embeddedMergeInstance, true);
                        embeddedMasterInstance.ResultSummary.ResetTotalCounts();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the stored object only when it is a WebPage. Anything else, a missing item or an
        /// error gives null, and an error is logged.
        /// </summary>
        private static WebPage LoadLandingPage(StorageDataContext sdc, Guid fileID)
        {
            try
            {
                var landingPage = sdc.GetSerializationObject(fileID,
                                                             false,
                                                             null);

                if (landingPage != null
                    && landingPage is WebPage)
                {
                    return landingPage as WebPage;
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }
        }

        /// <summary>
        /// Presents a rule as dynamic content with two JSON text items. The first item carries the
        /// rule and the text "true". The second has no rule and holds "false". IsSingleRuleAsset
        /// makes UpdateDynamicContentFriendlyNames label breakdown 1 as True and any other nonzero
        /// breakdown as False.
        /// </summary>
        public static DynamicContent GetSmartAssetForRule(IRule rule)
        {
            DynamicContent dynRule = new DynamicContent()
            {
                Name = rule.Name,
                PublishID = rule.PublishID,
                ID = rule.ID,
                VersionControlID = rule.VersionControlID,
				IsSingleRuleAsset = true,
				StorageItem = rule.StorageItem
            };

            // This first item is the only one that holds the rule.
            dynRule.ContentList.Add(new DynamicContentItem()
            {
                Rule = rule,
                Content = new TextContent()
                {
                    Content = "true",
                    DisplayFormat = TextFormat.JSON
                }
            });

            // This second item holds "false" and has no Rule set.
            dynRule.ContentList.Add(new DynamicContentItem()
            {
                Content = new TextContent()
                {
                    Content = "false",
                    DisplayFormat = TextFormat.JSON
                }
            });

            return dynRule;
        }

        /// <summary>
        /// Resolves an instance's stored object to dynamic content. The stored object may be
        /// dynamic content itself, an inbound message list or a rule, and the checks run in that
        /// order.
        /// </summary>
        private static IWebDynamicContent LoadDynamicContent(StorageDataContext sdc, PublishedInstance instance)
        {
            try
            {
                var content = sdc.GetSerializationObject(instance.ObjectID,
                                                         false,
                                                         null);

                if (content != null
                    && content is IWebDynamicContent)
                {
                    return content as IWebDynamicContent;
                }

                if (content != null
                    && content is MessageListInbound)
                {
                    // From a message list, this picks the asset whose PublishID matches the
                    // instance, or null when none matches.
                    return (content as MessageListInbound).GetMessageAssets()
                                                          .Where(inbAsset => inbAsset.PublishID == instance.PublishID)
                                                          .FirstOrDefault();
                }

                if (content != null
                    && content is IRule)
                {
                    // A rule is wrapped by GetSmartAssetForRule, so rule-based instances are
                    // reported like ordinary dynamic content.
                    return GetSmartAssetForRule(content as IRule);
                }

                return null;
            }
            catch (Exception ex)
            {
                // Any error is logged and treated like content that was not found, so callers only
                // need to handle null.
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }
        }

        /// <summary>
        /// Sets FriendlyBreakdownName on breakdowns whose names are numbers: 0 marks the control
        /// group, and other numbers refer to a content item or, for a rule asset, a true/false
        /// branch.
        /// </summary>
        private static void UpdateDynamicContentFriendlyNames(PublishedResults resultsSummary,
                                                              IWebDynamicContent dynContent)
        {
            try
            {
                if (dynContent != null)
                {
                    // Inbound message assets are skipped, and their breakdown names stay as they
                    // are.
                    if (!(dynContent is InboundMessageAsset))
                    {
                        // List or Goal, update Friendly Name for Breakdowns
                        foreach (PublishedResultSummary result in resultsSummary.Results)
                        {
                            // Selects breakdowns that belong to this content's PublishID, along
                            // with every goal breakdown in the same result.
                            var dynContentRes = result.ResultItems.Where(resItem => resItem.ResultTypeID == dynContent.PublishID || resItem.IsGoal).ToList();

                            foreach (PublishedResultBreakdownItem breakdown in dynContentRes)
                            {
                                int brkCI = 0;
                                // A breakdown whose name is not a number keeps whatever friendly
                                // name it already had.
                                if (int.TryParse(breakdown.BreakdownName, out brkCI))
                                {
                                    if (brkCI == 0)
                                    {
                                        // Control Group
                                        breakdown.FriendlyBreakdownName = "[No content rendered]";
                                    }
                                    else
                                    {
                                        // For a rule asset, breakdown 1 is the true branch, and
                                        // any other nonzero number is labelled False.
                                        if (dynContent.IsSingleRuleAsset)
                                        {
                                            if (brkCI == 1)
                                            {
                                                breakdown.FriendlyBreakdownName = "True";
                                            }
                                            else
                                            {
                                                breakdown.FriendlyBreakdownName = "False";
                                            }
                                        }
                                        else
                                        {
                                            // The breakdown number is matched against the content
                                            // item's Order, e.g. breakdown "2" refers to the item
                                            // with Order 2. When no item matches, the name stays
                                            // unchanged.
                                            var contentAsset = dynContent.InternalContentList.Where(contItem => contItem.Order == brkCI).FirstOrDefault();

                                            if (contentAsset != null
                                                && contentAsset.Content != null)
                                            {
                                                // Static text content has no useful name of its own,
                                                // so it gets a numbered label such as "Inline
                                                // content (2)". Any other content uses its Name.
                                                if ((contentAsset.Content is TextContent)
                                                    && !contentAsset.Content.IsDynamic)
                                                {
                                                    breakdown.FriendlyBreakdownName = $"Inline content ({brkCI})";
                                                }
                                                else
                                                {
                                                    breakdown.FriendlyBreakdownName = contentAsset.Content.Name;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and rethrown to the caller, so the labelling is not silently
                // left incomplete.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
