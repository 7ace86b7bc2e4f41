/*
 * Links a workflow activity to a parent activity's metadata field and value. It carries
 * association instance, activity and parent activity ids, and a navigation to the activity.
 */
using System;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_ParentMetadataFilterLookup
    {
        public int WorkflowAssociationInstanceID { get; set; }

        public Guid ActivityID { get; set; }

        public Guid ParentActivityID { get; set; }

        public string ParentMetaField { get; set; }

        public string ParentMetaValue { get; set; }

        public virtual rep_WorkflowActivity RepWorkflowActivity { get; set; }
    }
}
