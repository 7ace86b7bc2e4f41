/*
 * Plain record for one interaction event: a contact ID, a channel execution ID, a state name, a
 * decimal metric, an event name and a date.
 */
using System;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    internal record RealtimeInteractionEvent
    {
        public string RPContactID { get; set; }
        public int ChannelExecutionID { get; set; }
        public string StateName { get; set; }
        public decimal MetricValue { get; set; }
        public string EventName { get; set; }
        public DateTime EventDate { get; set; }
    }
}
