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
        AutoResume
    }
}
