using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
        /// <summary>
        /// The realtime contexts a smart asset is published into (op_PublishContexts of the published
        /// object with that version control ID): each context's name and path, and the slot (tag) the
        /// asset fills there, in context then slot order.
        /// </summary>
        /// <summary>
        /// The published state of a web offer (its op_WebContentLookup row): the content ID its
        /// recipients' rows are stamped with, whether it is published, when and into which folder.
        /// An offer with no row is not published.
        /// </summary>
        public static Channels.PublishedStatusSummary GetWebOfferStatusSummary(string opsConnectionString, Guid publishID)
        {
            try
            {
                using (var dataContext = new WebPublishingDataContext(opsConnectionString))
                {
                    var summary = new Channels.PublishedStatusSummary();
                    var lookup = dataContext.op_WebContentLookups.AsNoTracking().FirstOrDefault(wc => wc.PublishID == publishID);
                    if (lookup != null)
                    {
                        summary.PublishedContentID = lookup.ContentID;
                        summary.IsPublished = lookup.IsPublished;
                        summary.PublishedUniversal = lookup.PublishedDate;
                        summary.PublishFolderPath = lookup.PublishFolderPath;
                    }
                    return summary;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>The content ID of a web offer's published content; null when it has none.</summary>
        public static int? GetWebOfferContentID(string opsConnectionString, Guid publishID)
        {
            try
            {
                using (var dataContext = new WebPublishingDataContext(opsConnectionString))
                {
                    return dataContext.op_WebContentLookups.AsNoTracking()
                        .Where(wc => wc.PublishID == publishID)
                        .Select(wc => (int?)wc.ContentID)
                        .FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Records the table (and schema) a web offer's recipients are written to, so that the web
        /// channel adapter reads them from there (op_WebContentLookup LookupTable/LookupTableSchema).
        /// An offer with no published content is left alone.
        /// </summary>
        public static void UpdateOfferHistoryDetails(string opsConnectionString, Guid publishID, string lookupTable, string lookupTableSchema)
        {
            try
            {
                using (var dataContext = new WebPublishingDataContext(opsConnectionString))
                {
                    var lookup = dataContext.op_WebContentLookups.FirstOrDefault(wc => wc.PublishID == publishID);
                    if (lookup == null)
                    {
                        return;
                    }
                    lookup.LookupTable = lookupTable;
                    lookup.LookupTableSchema = lookupTableSchema;
                    SubmitChanges(dataContext);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds a published instance's current results (op_PublishResults of its history entry; with
        /// a page filter only those recorded on that landing page) whose last update falls in the
        /// range to the instance's summary and its parent's (goals measured against their universe),
        /// and to the top and file summaries. Ordinary results go before goals; a current result is
        /// dated by the local day of its last update (yyyyMMdd). The instance tree itself is cut down
        /// to the filtered content by the caller, so contentFilter does not narrow the rows here.
        /// </summary>
        private static void UpdateInstanceResults(WebPublishingDataContext dataContext, int historyID, int? pageHistoryIDFilter, DateTime? minResultRange, DateTime? maxResultRange,
            PublishedInstance contentFilter, PublishedInstance instance, PublishedResults parentResults, PublishedResults topResultsSummary, PublishedResults fileResultsSummary)
        {
            var rows = dataContext.op_PublishResults.AsNoTracking()
                .Where(r => r.HistoryID == historyID && (!pageHistoryIDFilter.HasValue || r.PageHistoryID == pageHistoryIDFilter.Value))
                .ToList();
            foreach (var row in rows.Where(r => !r.IsGoal).Concat(rows.Where(r => r.IsGoal)))
            {
                AddInstanceResult(row.ResultID, row.ResultName, row.ResultDetail, row.CurrentValue, row.PreviousValue, row.DateLastUpdated,
                    int.Parse(row.DateLastUpdated.ToLocalTime().ToString("yyyyMMdd")), row.IsGoal,
                    minResultRange, maxResultRange, instance, parentResults, topResultsSummary, fileResultsSummary);
            }
        }

        /// <summary>
        /// As UpdateInstanceResults, for the instance's daily result history (op_PublishResultHistories),
        /// each row dated by its own DateID.
        /// </summary>
        private static void UpdateHistoryInstanceResults(WebPublishingDataContext dataContext, int historyID, int? pageHistoryIDFilter, DateTime? minResultRange, DateTime? maxResultRange,
            PublishedInstance contentFilter, PublishedInstance instance, PublishedResults parentResults, PublishedResults topResultsSummary, PublishedResults fileResultsSummary)
        {
            var rows = dataContext.op_PublishResultHistories.AsNoTracking()
                .Where(r => r.HistoryID == historyID && (!pageHistoryIDFilter.HasValue || r.PageHistoryID == pageHistoryIDFilter.Value))
                .ToList();
            foreach (var row in rows.Where(r => !r.IsGoal).Concat(rows.Where(r => r.IsGoal)))
            {
                AddInstanceResult(row.ResultID, row.ResultName, row.ResultDetail, row.CurrentValue, row.PreviousValue, row.DateLastUpdated, row.DateID, row.IsGoal,
                    minResultRange, maxResultRange, instance, parentResults, topResultsSummary, fileResultsSummary);
            }
        }

        private static void AddInstanceResult(Guid resultID, string name, string detail, decimal currentValue, decimal? previousValue, DateTime dateLastUpdated, int dateID, bool isGoal,
            DateTime? minResultRange, DateTime? maxResultRange, PublishedInstance instance, PublishedResults parentResults, PublishedResults topResultsSummary, PublishedResults fileResultsSummary)
        {
            if ((minResultRange.HasValue && dateLastUpdated < minResultRange.Value) || (maxResultRange.HasValue && dateLastUpdated > maxResultRange.Value))
            {
                return;
            }
            DateTime updated = dateLastUpdated.ToLocalTime();
            string category = GetResultCategory(instance.Type);
            instance.ResultSummary.AddResult(resultID, name, detail, currentValue, previousValue, updated, dateID, instance.Type, isGoal, true, category);
            parentResults?.AddResult(resultID, name, detail, currentValue, previousValue, updated, dateID, instance.Type, isGoal, true, category);
            topResultsSummary?.AddResult(resultID, name, detail, currentValue, previousValue, updated, dateID, instance.Type, isGoal, false, category);
            fileResultsSummary?.AddResult(resultID, name, detail, currentValue, previousValue, updated, dateID, instance.Type, isGoal, false, category);
        }

        /// <summary>
        /// The goal driven asset record of a smart asset loaded on its own: the one it was published
        /// with directly (a realtime message). The records it has as part of a landing page are read
        /// with that page (its PageHistoryID).
        /// </summary>
        private static bool FilterGoalDrivenAsset(op_PublishGoalDrivenAsset goalDrivenAsset)
        {
            return goalDrivenAsset.IsDirectPublish;
        }

        public static List<SmartAssetContextInfo> GetRealtimeContextsForSmartAsset(StorageDataContext storageContext, Guid versionControlID)
        {
            try
            {
                return storageContext.Context.PublishContexts
                    .AsNoTracking()
                    .Where(c => c.op_PublishedObject.VersionControlID == versionControlID)
                    .OrderBy(c => c.ContextName).ThenBy(c => c.SlotName)
                    .Select(c => new SmartAssetContextInfo
                    {
                        ContextName = c.ContextName,
                        ContextPath = c.ContentPath,
                        TagName = c.SlotName
                    })
                    .ToList();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }

    /// <summary>
    /// Serialized through the data contract: only members marked DataMember travel with it.
    /// </summary>
    [DataContract]
    public class ContextDetail
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public List<string> SlotNames { get; set; }
    }

    public class PublishResult
    {
        public int HistoryInstanceID { get; set; }
        public Guid ResultParameterID { get; set; }
        public string Name { get; set; }
        public string Detail { get; set; }
        public decimal Value { get; set; }
        public bool AllowDecrease { get; set; }
        /// <summary>
        /// Starts true, so a new result is added as an increment unless a caller turns this off.
        /// </summary>
        public bool AddAsIncrement { get; set; } = true;
        public Guid PublishID { get; set; }
        public int ParentHistoryInstanceID { get; set; }
        /// <summary>
        /// Null when the result is not tied to a page history entry.
        /// </summary>
        public int? PageHistoryID { get; set; }
        public bool IsGoal { get; set; }
        public int? ChannelExecutionID { get; set; }
    }

    /// <summary>
    /// Only the UTC date bounds are data members; the local-time properties are views over them and
    /// are not serialized.
    /// </summary>
    [DataContract]
    public class PublishTrackerSearchArgs
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool OrderOnDate { get; set; }
        /// <summary>
        /// Null means no filter on publish state; true or false limits results to that state.
        /// </summary>
        [DataMember]
        public bool? IsPublished { get; set; }
        [DataMember]
        public List<string> Types { get; set; }
        [DataMember]
        public bool IsOrderDesc { get; set; }
        [DataMember]
        public WebPublishMethod? PublishMethodFilter { get; set; }

        /// <summary>
        /// Reads and writes go through MinPublishDateUTC, converting with the machine's local time
        /// zone, so the stored bound is always UTC.
        /// </summary>
        public DateTime? MinPublishDate
        {
            get { return MinPublishDateUTC.HasValue ? MinPublishDateUTC.Value.ToLocalTime() : null; }
            // An Unspecified kind is treated as local by ToUniversalTime, so a value meant as UTC
            // but not marked as such gets shifted.
            set { MinPublishDateUTC = value.HasValue ? value.Value.ToUniversalTime() : null; }
        }

        /// <summary>
        /// Same UTC backing rule as MinPublishDate, applied to the upper bound.
        /// </summary>
        public DateTime? MaxPublishDate
        {
            get { return MaxPublishDateUTC.HasValue ? MaxPublishDateUTC.Value.ToLocalTime() : null; }
            set { MaxPublishDateUTC = value.HasValue ? value.Value.ToUniversalTime() : null; }
        }

        [DataMember]
        public DateTime? MinPublishDateUTC { get; set; }
        [DataMember]
        public DateTime? MaxPublishDateUTC { get; set; }
    }

    public class OutboundDetails
    {
        public Guid InteractionID { get; set; }
        public Guid ActivityID { get; set; }
        public Guid? OfferID { get; set; }
    }

    [DataContract]
    public class PublishedStatusInfo
    {
        [DataMember]
        public Guid PublishID { get; set; }
        [DataMember]
        public string FileVersion { get; set; }
        [DataMember]
        public WebPublishMethod PublishedMethod { get; set; }
        /// <summary>
        /// Null when the content has no publish date recorded.
        /// </summary>
        [DataMember]
        public DateTime? LastPublished { get; set; }
        [DataMember]
        public string PublishedBy { get; set; }
        /// <summary>
        /// Null while the content has not been unpublished.
        /// </summary>
        [DataMember]
        public DateTime? UnPublishedDate { get; set; }
        [DataMember]
        public string UnPublishedBy { get; set; }
        [DataMember]
        public bool IsManualPublish { get; set; }
        [DataMember]
        public PublishedStatus Status { get; set; }
        [DataMember]
        public int HistoryInstanceID { get; set; }
    }

    [DataContract]
    public class SmartAssetContextInfo
    {
        [DataMember]
        public Guid ContextFileID { get; set; }
        [DataMember]
        public Guid ContextVersionControlID { get; set; }
        [DataMember]
        public Guid SubContextID { get; set; }
        [DataMember]
        public string ContextName { get; set; }
        [DataMember]
        public string ContextPath { get; set; }
        [DataMember]
        public string TagName { get; set; }
    }
}
