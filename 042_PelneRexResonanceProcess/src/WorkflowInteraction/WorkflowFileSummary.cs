/*
 * Summarises one stored file's workflow activity: run and activity counts, activation and activity
 * dates, and its workflow associations, serialized as a data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class WorkflowFileSummary
    {
        [DataMember]
        public FileStorageItem File { get; set; }

        [DataMember]
        public int ExecutedWorkflowCount { get; set; }

        [DataMember]
        public int ActiveWorkflowCount { get; set; }

        [DataMember]
        public int ExecutedActivityCount { get; set; }

        [DataMember]
        public int ActiveActivityCount { get; set; }

        [DataMember]
        public int QueuedActivityCount { get; set; }

        /// <summary>
        /// Callers read and write local time, but the value is kept in UTC in
        /// SystemFirstActivationDate. Setting a local time converts it to UTC, and reading converts
        /// it back.
        /// </summary>
        public DateTime FirstActivationDate
        {
            get { return this.SystemFirstActivationDate.ToLocalTime(); }
            set { this.SystemFirstActivationDate = value.ToUniversalTime(); }
        }

        public DateTime LastActivityDate
        {
            get { return this.SystemLastActivityDate.ToLocalTime(); }
            set { this.SystemLastActivityDate = value.ToUniversalTime(); }
        } 

        /// <summary>
        /// Only these UTC members carry DataMember, so the serialized form holds UTC values and the
        /// local-time wrappers are not serialized.
        /// </summary>
        [DataMember]
        internal DateTime SystemFirstActivationDate { get; set; }
        
        [DataMember]
        internal DateTime SystemLastActivityDate { get; set; }

        [DataMember]
        public List<WorkflowAssociationSummary> WorkflowAssociations { get; set; }
    }
}
