using System;

namespace PelneRex.Shared.Audit.Telemetry
{
    /// <summary>
    /// A trigger of a workflow association, with its type ("Recurring", "Scheduled", ...).
    /// </summary>
    public class WorkflowTriggerType
    {
        public Guid WorkflowAssociationID { get; set; }

        public Guid TriggerID { get; set; }

        public string TriggerType { get; set; }
    }
}
