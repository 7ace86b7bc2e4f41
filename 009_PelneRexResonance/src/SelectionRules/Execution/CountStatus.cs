namespace PelneRex.Resonance.SelectionRules.Execution
{
    /// <summary>
    /// Defines the status of the selection count
    /// </summary>
    public enum CountStatus
    {
        /// <summary>
        /// The rule is active and it will be updated at the next run
        /// </summary>
        Active,
        /// <summary>
        /// The rule is active and an update has been requested by either the schedule or the user
        /// </summary>
        Requested,
        /// <summary>
        /// The rule is waiting in the taskmanager queue to execute
        /// </summary>
        Queued,
        /// <summary>
        /// The rule is in the process of being counted
        /// </summary>
        Executing,
        /// <summary>
        /// The rule has failed to execute
        /// </summary>
        Failed,
        /// <summary>
        /// The rule has not been executed and is inactive
        /// </summary>
        Inactive,
        /// <summary>
        /// No results are known for the series yet
        /// </summary>
        Unknown,
        /// <summary>
        /// The count ran and its results are current
        /// </summary>
        Success,
        /// <summary>
        /// The count is running (a count widget's series waits for it)
        /// </summary>
        InProgress,
        /// <summary>
        /// The count was cancelled before it finished
        /// </summary>
        Cancelled,
        /// <summary>
        /// The series' rule file no longer exists
        /// </summary>
        FileStorageItemMissing
    }
}
