/*
 * Holds clustering options: four algorithm toggles and a cluster-count range. The constructor
 * turns every algorithm on and sets the range to 2 through 20, so any property a caller or a JSON
 * deserializer leaves unset keeps those values.
 */
namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class ConfigClustering
    {
        public ConfigClustering()
        {
            this.algorithmKMeans = true;
            this.algorithmKModes = true;
            this.algorithmKMedians = true;
            this.algorithmKMedoids = true;
            this.clusterMin = 2;
            this.clusterMax = 20;
        }

        public bool algorithmKMeans { get; set; }

        public bool algorithmKModes { get; set; }

        public bool algorithmKMedians { get; set; }

        public bool algorithmKMedoids { get; set; }

        public int clusterMin { get; set; }

        public int clusterMax { get; set; }
    }
}
