using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// A persisted interaction trigger of the cluster (table op_InteractionTriggers).
    /// </summary>
    public class op_InteractionTrigger
    {
        public Guid TriggerID { get; set; }
        public Guid? ClientID { get; set; }
        public Guid WorkflowAssociationID { get; set; }
        public bool IsActive { get; set; }
        public bool IsSandBox { get; set; }
    }
}
