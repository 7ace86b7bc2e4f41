using System;

namespace PelneRex.Resonance.Process.Interactions.Lists
{
    /// <summary>
    /// Record of one list synchronisation run.
    /// </summary>
    public interface IListSynchExecution
    {
        /// <summary>
        /// The ID of the row in WorkflowAssociation whose execution is being recorded, or 0 if we don't know this value.
        /// </summary>
        int WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// Stored in UTC; TriggerTime and CompletionTime are the read-only counterparts.
        /// </summary>
        DateTime TriggerTimeUTC { get; set; }
        DateTime CompletionTimeUTC { get; set; }

        DateTime TriggerTime { get; }
        DateTime CompletionTime { get; }

        /// <summary>
        /// Read-only; derived from the trigger and completion times.
        /// </summary>
        TimeSpan Duration { get; }

        /// <summary>
        /// Zero, the default status, is Failed.
        /// </summary>
        ListSynchExecutionStatus Status { get; set; }
        string ErrorMessage { get; set; }
        /// <summary>
        /// Nullable, so a run with no recorded count can be told apart from a count of zero;
        /// CumulativeCount is the figure to show when attributes denormalise the query.
        /// </summary>
        long? Count { get; set; }

        /// <summary>
        /// In cases adh where attributes are attached to the initial query, the summarized
        /// sync execution result count actually counts all results of the denormalized query,
        /// rather than the cumulative count.   This property provides us with the more relevant
        /// information, as it is the cumulative count.
        /// </summary>
        long? CumulativeCount { get; set; }
    }
}
