/*
 * Reporting entity for one named output of a workflow activity, with an optional count. It has two
 * child sets: metadata field/value rows, and the parent-output lookups that reference it through
 * their DataflowOutput navigation.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_DataflowOutput
    {
        /// <summary>
        /// Both sets start empty. A HashSet ignores an added item that equals one already present,
        /// and since these classes do not override Equals, that happens only when the same instance
        /// is added twice.
        /// </summary>
        public rep_DataflowOutput()
        {
            DataflowOutputsMetadata = new HashSet<rep_DataflowOutputsMetadata>();
            ParentOutputFilterLookups = new HashSet<rep_ParentOutputFilterLookup>();
        }

        public int WorkflowAssociationInstanceID { get; set; }

        public Guid ActivityID { get; set; }

        public string OutputName { get; set; }

        public Guid BlockInstanceID { get; set; }

        public Guid ActivityInstanceID { get; set; }

        public long? OutputCount { get; set; }

        public virtual ICollection<rep_DataflowOutputsMetadata> DataflowOutputsMetadata { get; set; }

        public virtual ICollection<rep_ParentOutputFilterLookup> ParentOutputFilterLookups { get; set; }

        public virtual rep_WorkflowActivity WorkflowActivity { get; set; }
    }
}
