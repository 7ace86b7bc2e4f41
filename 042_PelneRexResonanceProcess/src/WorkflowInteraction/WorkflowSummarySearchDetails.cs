using PelneRex.Shared;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Request sent by the summary screen; SearchCriteria entries are turned into SQL filter
    /// fragments by WorkflowSummarySearchCriteriaProcessor, and PageNumber is one-based by default.
    /// </summary>
    [DataContract]
    public class WorkflowSummarySearchDetails
    {
        /// <summary>
        /// Gets or sets whether or not to include unexecuted triggers.
        /// </summary>
        [DataMember]
        public bool IncludeUnexecutedInteractions { get; set; }

        /// <summary>
        /// Gets or sets whether or not to apply permissions based on the folder associated to the workflow.
        /// </summary>
        [DataMember]
        public bool ApplyFolderPermissions { get; set; }

        /// <summary>
        /// Gets or sets whether or not to return workflow information.
        /// </summary>
        [DataMember]
        public bool ReturnWorkflowInfos { get; set; } = false;

        /// <summary>
        /// Gets or sets which page to return.
        /// </summary>
        [DataMember]
        public int PageNumber { get; set; } = 1;

        /// <summary>
        /// Gets or sets criteria used to search files.
        /// </summary>
        [DataMember]
        public List<SearchCriteria> SearchCriteria { get; set; } = new List<SearchCriteria>();
        /// <summary>
        /// Gets or sets whether or not to include files that are deleted
        /// </summary>
        [DataMember]
        public bool IncludeDeletedFiles { get; set; } = true;
    }
}
