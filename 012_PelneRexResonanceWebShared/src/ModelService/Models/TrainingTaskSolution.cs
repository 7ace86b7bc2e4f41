using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    /// <summary>
    /// One page of solution summaries plus the paging totals the page was cut from.
    /// </summary>
    public class TrainingTaskSolutions
    {
        public int recordCount { get; set; }
        public int pageSize { get; set; }
        public int pageNumber { get; set; }
        public int pageCount { get; set; }
        public List<TrainingSolutionSummary> solutions { get; set; }
    }

    public class TrainingSolutionSummary
    {
		public string trainingTaskId { get; set; }		// Parent training task
		public string generationId { get; set; }		// A collection of solutions might be grouped together as a generation
		public string parentSolutionId { get; set; }	// The solution that was the ancestor for this one.
		public int rank { get; set; }					// Rank order by score. 
		public DateTime creationTime { get; set; }		// Time this record was captured.
		public double score { get; set; }				// Score of solution "quality"
		public double durationSec { get; set; }			// Length of time to find the solution
		public bool published { get; set; }				// TRUE if it has been published to the evolution services.
		public string publishedModelId { get; set; }
		public string _id { get; set; }
    }

    /// <summary>
    /// Search request: sort parameters and a page selector, both plain strings and numbers with no
    /// checking here.
    /// </summary>
    public class TrainingTaskSolutionSearchArgs
    {
        public List<SortParam> sortParams { get; set; }

        public PageSelector pageSelector { get; set; }
    }

    public class SortParam
    {
        public string sortField { get; set; }
        public string sortDirection { get; set; }
    }

    public class PageSelector
    {
        public int pageSize { get; set; }
        public int pageNumber { get; set; }
    }
}
