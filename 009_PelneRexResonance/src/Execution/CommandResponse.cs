using System;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// What a command object's Execute returns: its status, and whether (and when) the schedule
    /// runs it again.
    /// </summary>
    public class CommandResponse
    {
        public ExecutionStatus ResponseStatus { get; set; }

        public bool IsResetRequired { get; set; }

        /// <summary>When a reset schedule runs the command next (UTC).</summary>
        public DateTime? ResetSchedule { get; set; }

        /// <summary>
        /// The state the command saves with its run; its next run reads it back as
        /// ExecutionArguments.ExecutionState.
        /// </summary>
        public PelneRex.Shared.Serialization.ISerializor CommandState { get; set; }

        /// <summary>
        /// True: the run was given up without a result (the schedule is no longer this service's),
        /// so the service neither saves, completes nor tidies up the command.
        /// </summary>
        public bool IsAborted { get; set; }

        /// <summary>
        /// True: a suspended command is resumed by the service at AutoResumeDate.
        /// </summary>
        public bool IsAutoResumeRequired { get; set; }

        /// <summary>When a suspended command is resumed (UTC).</summary>
        public DateTime? AutoResumeDate { get; set; }
    }
}
