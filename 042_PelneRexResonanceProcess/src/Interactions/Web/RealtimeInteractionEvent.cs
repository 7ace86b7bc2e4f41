/*
 * Plain data holders for realtime interaction events and per-state tallies: an event ties a
 * contact and channel execution to a state, metric value, event name and date, while the results
 * class groups a count and metric value per state name under one channel execution.
 */
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Web.Shared;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    class RealtimeInteractionEvent
    {
        public string RPContactID { get; set; }
        public int ChannelExecutionID { get; set; }
        public string StateName { get; set; }
        public decimal MetricValue { get; set; }
        public string EventName { get; set; }
        public DateTime EventDate { get; set; }
    }

    class RealtimeInteractionStateResults
    {
        public RealtimeInteractionStateResults()
        {
            // Starts as an empty list so counts can be added without a null check, though the
            // public setter can still replace it.
            Results = new List<RealtimeInteractionStateCounts>();
        }
        public int ChannelExecutionID { get; set; }
        public List<RealtimeInteractionStateCounts> Results { get; set; }
    }

    class RealtimeInteractionStateCounts
    {
        public string StateName { get; set; }
        public int Count { get; set; }
        public decimal MetricValue { get; set; }
    }

}
