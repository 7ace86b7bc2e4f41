namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    /// <summary>
    /// Mercury JSON object for cluster centroids
    /// </summary>
    public class ClusterCentroids
    {
        /// <summary>
        /// Both arrays come straight from JSON. Their lengths are not checked here.
        /// </summary>
        public double[] centroidCenters { get; set; }

        public double[] centroidDistances { get; set; }
    }
}
