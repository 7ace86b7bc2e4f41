/*
 * Record for one web event: visitor, device, session and impression IDs, event time, name and
 * detail, plus an optional metric, contact, channel execution and page, with metadata items and a
 * profile merge.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared;

namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    internal record RealtimeWebEvent
    {
        public string VisitorID { get; set; }
        public string DeviceID { get; set; }
        public string SessionID { get; set; }
        public string ImpressionID { get; set; }
        public DateTime EventTime { get; set; }
        public string EventName { get; set; }
        public string EventDetail { get; set; }
        /// <summary>
        /// MetricValue, ChannelExecutionID and PageInstanceID are nullable, so a missing value is
        /// kept apart from zero.
        /// </summary>
        public decimal? MetricValue { get; set; }
        public string RPContactID { get; set; }
        public int? ChannelExecutionID { get; set; }
        public int? PageInstanceID { get; set; }
        public string SourceReference { get; set; }
        public string PageReferral { get; set; }
        /// <summary>
        /// There is no constructor, so EventMetadata and ProfileMerge start as null.
        /// </summary>
        public List<EventMetaItem> EventMetadata { get; set; }
        public MergeHistory ProfileMerge { get; set; }
    }
}
