using PelneRex.Shared;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Paged response for the summary search; CurrentPage and TotalNumberOfPages both default to 1,
    /// so an empty result still reports one page.
    /// </summary>
    [DataContract]
    public class WorflowSummarySearchResults
    {
        /// <summary>
        /// Gets or sets search results.
        /// </summary>
        [DataMember]
        public List<WorkflowFileSummary> Results { get; set; } = new List<WorkflowFileSummary>();

        /// <summary>
        /// Gets or sets the total number of pages.
        /// </summary>
        [DataMember]
        public int TotalNumberOfPages { get; set; } = 1;

        /// <summary>
        /// Gets or sets the page number included in results.
        /// </summary>
        [DataMember]
        public int CurrentPage { get; set; } = 1;
    }
}
