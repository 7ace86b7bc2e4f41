/*
 * Record pairing a state name with a count and a decimal metric value.
 */
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    internal record RealtimeInteractionStateCounts
    {
        public string StateName { get; set; }
        public int Count { get; set; }
        public decimal MetricValue { get; set; }
    }
}
