namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// State of a client job as the client sees it: the server's state (waiting, running, failed, completed)
    /// followed by the state of the job's client-side post-activity, when it has one.
    /// </summary>
    public enum ClientJobViewModelStatus
    {
        Waiting,
        Running,
        Failed,
        Completed,
        PostActivityWaitingExecution,
        PostActivityExecuting,
        PostActivityFailed,
        PostActivityCompleted
    }
}
