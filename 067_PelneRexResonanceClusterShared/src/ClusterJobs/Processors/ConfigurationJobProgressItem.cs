using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Processors
{
    /// <summary>
    /// Progress report for one configuration job, serialized as a data contract; only the
    /// [DataMember] properties are carried. The step counts, the percentage and the error and
    /// warning flags are set independently. Nothing in this class keeps CompletedStepCount within
    /// TotalStepCount, keeps the percentage within a range, or ties HasErrors to LastErrorMessage.
    /// InstallCommands starts as an empty list rather than null.
    /// </summary>
    [DataContract]
    [Localizable(false)]
    public class ConfigurationJobProgressItem
    {
        /// <summary>
        /// The name of the job that is being run.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The title of the deployment job being run.
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// The description of the deployment job that is being run.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// The type of job being run.
        /// </summary>
        [DataMember]
        public ConfigurationJobType JobType { get; set; }

        /// <summary>
        /// The instance ID of the job.
        /// </summary>
        [DataMember]
        public Guid JobInstanceID { get; set; }

        /// <summary>
        /// The total step count of the job.
        /// </summary>
        [DataMember]
        public int TotalStepCount { get; set; }

        /// <summary>
        /// How many steps of the job have been completed.
        /// </summary>
        [DataMember]
        public int CompletedStepCount { get; set; }

        /// <summary>
        /// The current status of the job.
        /// </summary>
        [DataMember]
        public DeploymentJobStatus CurrentStatus { get; set; }

        /// <summary>
        /// Current status message for user display.
        /// </summary>
        [DataMember]
        public string CurrentStatusMessage { get; set; }

        /// <summary>
        /// The last error message reported.
        /// </summary>
        [DataMember]
        public string LastErrorMessage { get; set; }

        /// <summary>
        /// The last warning message reported.
        /// </summary>
        [DataMember]
        public string LastWarningMessage { get; set; }

        /// <summary>
        /// The current percentage complete of this step.
        /// </summary>
        [DataMember]
        public double CurrentPercentComplete { get; set; }

        /// <summary>
        /// Whether this step has reported errors.
        /// </summary>
        [DataMember]
        public bool HasErrors { get; set; }

        /// <summary>
        /// Whether this step has reported warnings.
        /// </summary>
        [DataMember]
        public bool HasWarnings { get; set; }

        /// <summary>
        /// Commands to run for package installation.
        /// </summary>
        [DataMember]
        public List<string> InstallCommands { get; set; } = new List<string>();
    }
}
