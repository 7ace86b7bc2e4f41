using PelneRex.Resonance.Shared;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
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
            get { return MinPublishDateUTC.HasValue ? MinPublishDateUTC.Value.ToLocalTime() : (DateTime?)null; }
            // An Unspecified kind is treated as local by ToUniversalTime, so a value meant as UTC
            // but not marked as such gets shifted.
            set { MinPublishDateUTC = value.HasValue ? value.Value.ToUniversalTime() : (DateTime?)null; }
        }

        /// <summary>
        /// Same UTC backing rule as MinPublishDate, applied to the upper bound.
        /// </summary>
        public DateTime? MaxPublishDate
        {
            get { return MaxPublishDateUTC.HasValue ? MaxPublishDateUTC.Value.ToLocalTime() : (DateTime?)null; }
            set { MaxPublishDateUTC = value.HasValue ? value.Value.ToUniversalTime() : (DateTime?)null; }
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
