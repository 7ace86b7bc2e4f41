/*
 * Defines the shape of one realtime web event and of the listener records tied to visitors or
 * states. A web event keeps its metric value, channel execution and page instance nullable, so
 * each may be absent, and it can carry a profile merge. The listener types pair a visitor ID with
 * listener requests, or a state name with trigger details and a refresh time.
 */
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    class RealtimeWebEvent
    {
        #region Properties

        public string VisitorID { get; set; }
        public string DeviceID { get; set; }

        public string ImpressionID { get; set; }

        public DateTime EventTime { get; set; }

        public string EventName { get; set; }

        public string EventDetail { get; set; }

        /// <summary>
        /// Nullable here, unlike the non-nullable metric value on the interaction event, so an
        /// event may carry no metric at all.
        /// </summary>
        public decimal? MetricValue { get; set; }

        public string RPContactID { get; set; }

        public int? ChannelExecutionID { get; set; }

        public int? PageInstanceID { get; set; }

        public string SourceReference { get; set; }

        public string PageReferral { get; set; }

        public List<EventMetaItem> EventMetadata { get; set; }

        #endregion

        #region MergeRules

        public Resonance.Web.Shared.MergeHistory ProfileMerge { get; set; }

        #endregion
    }

    internal class ListenerEvent
    {
        public ListenerEvent()
        {
            // Initialised so a new instance has an empty list rather than null, whereas
            // QueueListenerRequest has no constructor and its Requests list starts null.
            ListenerRequests = new List<VisitorQueueListenerRequest>();
        }

        public string VisitorID { get; set; }
        public List<VisitorQueueListenerRequest> ListenerRequests { get; set; }
    }

    internal class QueueListenerInfo
    {
        public string StateName { get; set; }
        /// <summary>
        /// Not initialised, so this stays null until assigned.
        /// </summary>
        public List<QueueListenerTriggerInfo> EventDetails { get; set; }
        public DateTime DateRefreshed { get; set; }
    }

    internal class QueueListenerTriggerInfo
    {
        public Guid TriggerKey { get; set; }
        public Triggers.EventListener Listener { get; set; }
        /// <summary>
        /// Nullable, so a trigger may have no send lock span set.
        /// </summary>
        public double? SendLockTimespanHours { get; set; }
        public string ListenerProfile { get; set; }
    }

    internal class QueueListenerRequest
    {
        public string VisitorID { get; set; }
        public List<VisitorQueueListenerRequest> Requests { get; set; }
    }
}
