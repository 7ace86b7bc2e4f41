namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using PelneRex.Resonance.Process.Base.ProcessInstance;

    /// <summary>
    /// What one process, block or action instance of a run did: its state, last activity, times,
    /// assets and, when asked for, its log and results.
    /// </summary>
    [DataContract]
    public class InstanceSummary
    {
        [DataMember]
        public Guid InstanceID { get; set; }

        /// <summary>
        /// The process, block or action the instance runs.
        /// </summary>
        [DataMember]
        public Guid ID { get; set; }

        /// <summary>
        /// "Process", "Block" or "Action".
        /// </summary>
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string LastActivity { get; set; }

        [DataMember]
        public ProcessState CurrentState { get; set; }

        [DataMember]
        public DateTime Initialised { get; set; }

        [DataMember]
        public DateTime LastActivityTime { get; set; }

        [DataMember]
        public List<InstanceAsset> Assets { get; set; }

        [DataMember]
        public ProgressUpdate CurrentProgress { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string Log { get; set; }

        [DataMember]
        public bool HasResults { get; set; }

        [DataMember]
        public InstanceResults Results { get; set; }
    }
}
