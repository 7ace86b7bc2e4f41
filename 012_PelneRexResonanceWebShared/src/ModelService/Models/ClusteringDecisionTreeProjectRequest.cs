/*
 * Carries a dataset id, a model name and an integer cluster-count range, minimum and maximum.
 */
namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class ClusteringDecisionTreeProjectRequest
    {
        public string datasetId { get; set; }
        public string modelName { get; set; }
        public int clusterMin { get; set; }
        public int clusterMax { get; set; }
    }
}
