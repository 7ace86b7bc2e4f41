/*
 * Holds one activity-level summary row, with a link back to its parent workflow summary.
 * EventNotificationHelper uses it when no workflow summary exists, taking InteractionWorkflow as
 * the summary item.
 */
using PelneRex.Shared;
using System;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    internal record ActivitySummaryItem
    {
        // Parent interaction summary
        public WorkflowSummaryItem InteractionWorkflow { get; set; }

        
        /// <summary>
        /// EventNotificationHelper compares this with ProcessID; when they are equal it sends
        /// nothing.
        /// </summary>
        public Guid InteractionID { get; set; }

        public Guid ProcessID { get; set; }

        
        public DateTime TriggeredTimestamp { get; set; }

        
        public string ActivityType { get; set; }

        public string ActivityName { get; set; }

        public string ProcessName { get; set; }

        
        public int WorkflowAssociationInstanceID { get; set; }

        
        public string UserName { get; set; }

        
        public string LogMessages { get; set; }

        public string Results { get; set; }
    }
}
