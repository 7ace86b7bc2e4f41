/*
 * Holds one offer history entry: channel execution ID, offer, activity, interaction, channel,
 * delivery and output names, a timestamp, and an OfferHistoryMeta with numeric IDs and free-form
 * metadata.
 */
using PelneRex.Shared.Configuration;
using System;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public record OfferHistory
    {
        public int channelExecutionId { get; set; }

        public string offerActivityName { get; set; }

        public string offerName { get; set; }
        
        public DateTime timestamp { get; set; }
        
        public string interactionName { get; set; }
        
        public string channelName { get; set; }
        
        public string deliveryMethod { get; set; }

        public string outputName { get; set; }
        
        public OfferHistoryMeta offerMeta { get; set; }
    }
}
