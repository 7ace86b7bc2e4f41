/*
 * Holds the settings of a model training project: ids for the model, its dataset configuration and
 * dataset instance along with their file names, descriptive fields, a draft flag, a publish
 * option, clustering settings and the fields used for training.
 */
using System.Collections.Generic;


namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class TrainingProject
    {
        public string _id { get; set; }
        public string modelId { get; set; }
        public string modelType { get; set; }
        public string modelDescription { get; set; }
        public string modelCategory { get; set; }
        public string datasetConfigId { get; set; }
        public string datasetConfigFileName { get; set; }
        public string datasetInstanceId { get; set; }
        public string datasetInstanceFileName { get; set; }
        public bool draft { get; set; }
        public string modelName { get; set; }
        public string publishOption { get; set; }
        public ConfigClustering clusteringConfig { get; set; }
        public List<TrainingField> fields { get; set; }

    }
}
