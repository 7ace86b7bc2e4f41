namespace PelneRex.Resonance.ClusterShared
{
    /// <summary>
    /// Represents the deployment status of a job.
    /// </summary>
    public enum DeploymentJobStatus
    {
        /// <summary>
        /// The numeric values are not in execution order, so compare statuses by name rather than
        /// by range.
        /// </summary>
        NotStarted = 0,
        Running = 1,
        DependentJobHasErrors = 2,
        CompletedWithWarnings = 3,
        CompletedWithErrors = 4,
        CompletedSuccessfully = 5,
        Initializing = 6,
        PausedOnWarnings = 7,
    }

    /// <summary>
    /// Defines the status types for a log message during the processing of a job.
    /// </summary>
    public enum DeploymentLogStatus
    {
        /// <summary>
        /// Values rise with severity, from Information at zero to Error at two.
        /// </summary>
        Information = 0,
        Warning = 1,
        Error = 2
    }

    public enum LicenseInfoStatus
    {
        /// <summary>
        /// Zero is the default, so a status field never assigned reads as NotLoaded.
        /// </summary>
        NotLoaded = 0,
        Loaded = 1,
        MissingLoginCredentials = 2,
        InvalidLoginCredentials = 3, 
        FailedToLoad = 4,
        VersionNotFound = 5,
        VersionNotCompatible = 6
    }
}
