/*
 * Record that groups state counts under one channel execution ID.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    internal record RealtimeInteractionStateResults
    {
        public int ChannelExecutionID { get; set; }
        public List<RealtimeInteractionStateCounts> Results { get; set; }
        
        public RealtimeInteractionStateResults()
        {
            // Results starts empty rather than null; record equality compares this list by
            // reference, not by its contents.
            Results = new List<RealtimeInteractionStateCounts>();
        }
    }
}
