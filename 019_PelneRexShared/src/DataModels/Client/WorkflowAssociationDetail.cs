/*
 * Pairs a file, given by FileID, VersionControlID and name, with an optional workflow association
 * and instance, its dynamic status, last event time and workflow type, plus an OriginalID Guid.
 */
namespace PelneRex.Shared.DataModels.Client
{
    public class WorkflowAssociationDetail
    {

        public System.Guid OriginalID { get; set; }

        public System.Nullable<System.Guid> WorkflowAssociationID { get; set; }

        public System.Nullable<int> WorkflowAssociationInstanceID { get; set; }

        public string DynamicStatus { get; set; }

        public System.Nullable<System.DateTime> LastEventTimestamp { get; set; }

        public System.Guid FileID { get; set; }

        public System.Guid VersionControlID { get; set; }

        public string FileName { get; set; }

        public string WorkflowType { get; set; }
    }
}
