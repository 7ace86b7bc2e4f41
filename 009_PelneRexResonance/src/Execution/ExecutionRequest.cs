using PelneRex.Shared.Commands;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// The requested state for an ICommandObject and its child ICommandObjects
    /// </summary>
    public enum ExecutionRequest
    {
        /// <summary>
        /// Start the plan or command.
        /// </summary>
        Activate,
        /// <summary>
        /// Put the plan or command in a suspended state.
        /// </summary>
        Suspend,
        /// <summary>
        /// Terminate on request, not automatically as AutoTerminate does.
        /// </summary>
        Terminate,
        Skip,
        Resume,
        Rewind,
        /// <summary>
        /// Automatically suspend the plan or command (typically initiated by the execution service or a command)
        /// </summary>
        AutoSuspend,
        /// <summary>
        /// Automatically terminate the plan or command (typically initiaed by the execution service or a command)
        /// </summary>
        AutoTerminate,
        /// <summary>
        /// Automatically complete the plan or command (typically initiated by the execution service or a command)
        /// </summary>
        AutoComplete,
        /// <summary>
        /// Automatically resume the plan or command (typically initiated by the execution service or a command)
        /// </summary>
        AutoResume,
        /// <summary>
        /// Stop the command now; it ends without completing.
        /// </summary>
        Stop,
        /// <summary>
        /// Carry on running the command (the normal request for a command's next run).
        /// </summary>
        Continue,
        /// <summary>
        /// A user opened the command's activity (an interactive run).
        /// </summary>
        Open,
        /// <summary>
        /// Play the command (start or restart its run).
        /// </summary>
        Play,
        /// <summary>
        /// Run the dataflow as a test audience (its contact table is kept for the counts).
        /// </summary>
        TestAudienceDataflow
    }
}
