using System;

namespace PelneRex.Shared.Audit.Telemetry
{
    /// <summary>
    /// The runs of one workflow of an interaction in the period: first trigger to last activity.
    /// </summary>
    public class InteractionMetric
    {
        public Guid WorkflowAssociationID { get; set; }

        public Guid InteractionID { get; set; }

        public string InteractionName { get; set; }

        public string WorkflowName { get; set; }

        public DateTime DateFirstTriggered { get; set; }

        public DateTime DateLastActivity { get; set; }
    }
}
