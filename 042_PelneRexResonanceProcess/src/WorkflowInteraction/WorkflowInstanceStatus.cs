namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so inserting or reordering them
    /// changes the numbers of later members. An unassigned value defaults to Started, not
    /// NotStarted.
    /// </summary>
    public enum WorkflowInstanceStatus
    {
        Started,
        Paused,
        WaitingForTrigger,
        Playing,
        Completed,
        Stopped,
        NotStarted,
        Pausing,
        Stopping,

        PauseRequested,
        StopRequested,
        TriggerRequested,
        ResumePlayRequested,
        Failed,
        PlayRequested,
        DeactivationRequested,
        WaitingNextTrigger,
        Expired,
        CountingDownDelay,

        TestFailed,         // started via Test method
        TestStopped,        // started via Test method
        TestCompleted,      // started via Test method

        Terminated,
        RollBackRequested,
        RollingBack,
        RolledBack,
        RollBackFailed,
        SkipRequested,
        Skipping,
        StatusError,
        Activated,
        TriggerDeactivated,
        Deactivated,
        Activating,

        FailedToRetrieveStatus,
        Queued,

        // Statuses that the client's status converters show and that have no counterpart above (added at the end).
        Testing,
        Starting,
        FailedToStart,
        ActivationBlocked,
        CancelFailed,
        Starting_Pilot,
        CompletedZeroPopulation,
        AwaitingMessageProcessing,
        CompletedWithWarnings,
        PilotCompleted,
        Launched,
        Starting_JourneyActivity,
        WaitForFirstMessageReport,
        Cloned,
        Ready,
        Cancelled,
        Cancelling,
    }
}
