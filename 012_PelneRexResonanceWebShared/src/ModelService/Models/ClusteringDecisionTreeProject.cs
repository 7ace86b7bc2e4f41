namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    /// <summary>
    /// Holds two matching sets of ids, one for the clustering project and one for the decision tree
    /// project. Keep each id with its own project.
    /// </summary>
    public class ClusteringDecisionTreeProject
    {
        /// <summary>
        /// this is the mysql id, not the mongodb id
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// the mongodb id for the clustering project
        /// </summary>
        public string clusteringProjectId { get; set; }

        public string clusteringDatasetId { get; set; }

        public string clusteringTaskId { get; set; }

        public string clusteringSolutionId { get; set; }

        /// <summary>
        /// the mongodb id for the decision tree project
        /// </summary>
        public string decisionTreeProjectId { get; set; }

        public string decisionTreeDatasetId { get; set; }

        public string decisionTreeTaskId { get; set; }

        public string decisionTreeSolutionId { get; set; }


        /// <summary>
        /// With no StringEnumConverter, Newtonsoft.Json writes this enum as its number.
        /// </summary>
        public ClusteringDecisionTreeProjectStatus status { get; set; }

        /// <summary>
        /// Status and error messages are empty unless there is an error, unsupported microservice API call (and an exception is thrown), or the project is waiting for more input data.
        /// </summary>
        public string statusMessage { get; set; }
    }
}
