/*
 * Data record describing a tracked metric for a plan: its static id and optional parent, name and
 * type, start and end dates, and the metric list, fulfillment configuration, delivery method and
 * channel it uses.
 */
using System;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class MetricTracker
    {
        public Guid PlanStaticID { get; set; }

        public Guid? ParentPlanStaticID { get; set; }

        public string TrackerName { get; set; }

        public string TrackerType { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string MetricListName { get; set; }

        public string FulfillmentConfigName { get; set; }

        public string DeliveryMethod { get; set; }

        public string ChannelName { get; set; }

    }
}
