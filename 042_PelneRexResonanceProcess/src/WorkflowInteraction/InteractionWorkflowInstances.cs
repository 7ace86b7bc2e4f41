/*
 * Carries a list of workflow instance details, a flag marking that the list was cut short, and a
 * version control ID, all serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class InteractionWorkflowInstances
    {
        [DataMember]
        public List<WorkflowInfo> WorkflowInstances { get; set; }

        [DataMember]
        public bool IsResultSetTruncated { get; set; }

        [DataMember]
        public Guid VersionControlID { get; set; }
    }
}
