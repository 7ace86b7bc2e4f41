using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// What a command object's Execute receives: the runtime session, the requested action, the
    /// execution and the service that runs it, and the command's saved state from its last run.
    /// </summary>
    public class ExecutionArguments
    {
        public IExecutionSession Session { get; set; } = null!;

        public ExecutionRequest RequestAction { get; set; }

        public Guid ExecutionID { get; set; }

        public Guid? ClientID { get; set; }

        public Guid? PlanInstanceID { get; set; }

        public Guid ServiceID { get; set; }

        /// <summary>The state the command saved on its last run; null on the first.</summary>
        public XElement? ExecutionState { get; set; }

        public bool IsCancelRequested { get; set; }

        /// <summary>Write the log now instead of at the next interval.</summary>
        public bool FlushImmediately { get; set; }

        /// <summary>Whether the command writes its log while it runs.</summary>
        public bool LogUpdate { get; set; }

        /// <summary>Save the command's state on every update instead of at intervals.</summary>
        public bool AlwaysSaveState { get; set; }
    }
}
