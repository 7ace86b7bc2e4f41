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
    }
}
