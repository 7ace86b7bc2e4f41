/*
 * Links a workflow activity to a named output of a parent activity. It has navigations to both the
 * activity and that rep_DataflowOutput, whose ParentOutputFilterLookups set holds the reverse
 * side.
 */
using System;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_ParentOutputFilterLookup
    {
        public int WorkflowAssociationInstanceID { get; set; }

        public Guid ActivityID { get; set; }

        public Guid ParentActivityID { get; set; }

        public string ParentOutputName { get; set; }

        public virtual rep_WorkflowActivity WorkflowActivity { get; set; }

        public virtual rep_DataflowOutput DataflowOutput { get; set; }
    }
}
