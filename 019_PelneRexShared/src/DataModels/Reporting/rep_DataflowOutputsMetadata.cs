/*
 * One metadata field and value for a dataflow output. The row is identified by association
 * instance, activity and output name, and has a navigation back to that output.
 */
using System;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_DataflowOutputsMetadata
    {
        public int WorkflowAssociationInstanceID { get; set; }

        public Guid ActivityID { get; set; }

        public string OutputName { get; set; }

        public string MetaField { get; set; }

        public string MetaValue { get; set; }

        public virtual rep_DataflowOutput DataflowOutput { get; set; }
    }
}
