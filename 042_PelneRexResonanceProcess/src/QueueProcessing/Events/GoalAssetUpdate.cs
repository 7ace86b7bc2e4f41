/*
 * Pairs a content Guid with a page publish instance number.
 */
using System;

namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    internal record GoalAssetUpdate
    {
        public Guid ContentID { get; set; }

        public int PagePublishInstanceID { get; set; }
    }
}
