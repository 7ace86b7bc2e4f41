using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ModelService
{
    /// <summary>
    /// Used in the V2 API. Represents an AI Lab published model.
    /// </summary>
    public record PublishedModel
    {
        /// <summary>
        /// Property names are the JSON keys exactly, so renaming one changes what Newtonsoft.Json
        /// reads and writes. As a record, two instances are equal only when every property matches,
        /// and the two lists compare by reference, not by their contents.
        /// </summary>
        public string _id { get; set; }

        public int version { get; set; }

        // The UTC date/time the model was created
        public DateTime createTime { get; set; }

        // The GUID of the person who created the model version.
        public string author { get; set; }

        // The GUID of the task run that created the model version.
        public string taskId { get; set; }

        // The project that created the model version.
        public string projectId { get; set; }

        // The mongodb id of the model
        public string projectModelId { get; set; }

        // The project name
        public string projectName { get; set; }

        // The project version created the deployment.
        public int projectVersion { get; set; }

        // The predicted API calls per month for the current deployment.
        public int predictApiCalls { get; set; }

        // The predicted throughput for the current deployment.
        public int predictThroughput { get; set; }

        // The fitness score of the deployment. This might be Mean Squared Error (MSE) or an aggregate clustering score.
        public double fitnessScore { get; set; }

        // A summary about the model's inputs.
        public List<string> modelInputs { get; set; }

        // A summary about the model's outputs.
        public List<string> modelOutputs { get; set; }

        // The type of model (for example, decision tree).
        public string modelType { get; set; }

        public string customerDatasetIdColumn { get; set; }
    }
}
