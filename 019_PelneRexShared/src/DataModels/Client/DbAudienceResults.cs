/*
 * Holds one audience result for a workflow association instance: the process and activity that
 * ran, when it was triggered and last updated, the result text, and the interaction and execution
 * type.
 */
using System;

namespace PelneRex.Shared.DataModels.Client
{
    public class DbAudienceResults
    {
        public int WorkflowAssociationInstanceID { get; set; }
        public Guid ProcessID { get; set; }
        public Guid ProcessAssociationID { get; set; }
        public string ActivityName { get; set; }
        public DateTime TriggeredTimestamp { get; set; }
        public DateTime LastEventTimestamp { get; set; }
        public string Results { get; set; }
        public Guid InteractionID { get; set; }
        public string InteractionName { get; set; }
        public string ExecutionType { get; set; }
    }
}
