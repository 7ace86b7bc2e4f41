using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// Contains the execution status of an ICommandObject
    /// </summary>
    public enum ExecutionStatus
    {
        /// <summary>
        /// The command has not been executed yet.
        /// </summary>
        New,
        /// <summary>
        /// The command has been determined to be invalid
        /// </summary>
        Invalid,
        /// <summary>
        /// The command is currently being executed.
        /// </summary>
        Running,
        /// <summary>
        /// The command has been suspended and may be resumed.
        /// </summary>
        Suspended,
        /// <summary>
        /// The command failed execution
        /// </summary>
        Failed,
        /// <summary>
        /// The command completed successfully
        /// </summary>
        Completed,
        /// <summary>
        /// The command(s) are doing initialization
        /// </summary>
        Initializing,
        //Step can be terminated, ie not to run any further. In end of thread, if we have terminated command then the affect status would be termintated.
        Terminated,
        /// <summary>
        /// The command is waiting in the output queue
        /// </summary>
        Queued,
        /// <summary>
        /// The command waits for its schedule or trigger before it runs.
        /// </summary>
        Waiting,
        /// <summary>
        /// Other name of Completed, as commands report it.
        /// </summary>
        Complete = Completed,
        /// <summary>
        /// Other name of Failed, as commands report it.
        /// </summary>
        Failure = Failed
    }
}
