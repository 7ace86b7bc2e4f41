using System;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    /// <summary>
    /// Full solution record; unlike TrainingSolutionSummary it carries the serialized solution body
    /// in "solution", which is opaque text at this level.
    /// </summary>
    public class TrainingSolution
    {
		public string trainingTaskId { get; set; }		// Parent training task
		public string generationId { get; set; }		// A collection of solutions might be grouped together as a generation
		public string parentSolutionId { get; set; }	// The solution that was the ancestor for this one.
		public int rank { get; set; }					// Rank order by score. 
		public DateTime creationTime { get; set; }		// Time this record was captured.
		public double score { get; set; }				// Score of solution "quality"
		public double durationSec { get; set; }			// Length of time to find the solution

		public string solution { get; set; }			// String serialized structure containing the details of the solution
        public string _id { get; set; }
    }
}
