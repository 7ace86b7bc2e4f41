using System;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    /// <summary>
    /// Status and progress record for one training run; "_id" is the record key, and times default
    /// to DateTime.MinValue when unset.
    /// </summary>
    public class TrainingTask
    {
		public DateTime startTime { get; set; }
		public DateTime stopTime { get; set; }
		public DateTime lastUpdateTime { get; set; }
		public DateTime lastCheckpoint { get; set; }
	 
		public string runStatus { get; set; }
		public string endStatus { get; set; }
		public string statusMessage { get; set; }

		public int runTimeLimitSecs { get; set; } // Maximum time to run.
		public int iterationLimit { get; set; } // Limit on number of iterations.
		public int completedIterations { get; set; } // How many iterations have been run
		public int solutionCount { get; set; } // Number of solutions found.
		public double bestSolutionScore { get; set; } // Score of the best solution found
		public double[] scoreHistory { get; set; }

		public int percentComplete { get; set; }
		public string trainingConfigId { get; set; }

		public string datasetInstanceId { get; set; }
        public string productAttributeDatasetId { get; set; }
        public string customerAttributeDatasetId { get; set; }

        public DateTime creationTime { get; set; }
		public DateTime scheduledTime { get; set; }

		public int publishedSolutionCount { get; set; }

		public bool cancelRequested { get; set; }
        public string _id { get; set; }
    }

}
