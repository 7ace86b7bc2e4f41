using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.SelectionRules;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Settings for a model training job: the data rule, the audience, the training set and
    /// optional attribute overrides.
    /// </summary>
    public class ModelTrainingSetJobCommandParameter
    {
        public IDatabaseRule DatabaseRule { get; set; }

        public Guid AudienceDefinitionID { get; set; }

        public ModelTrainingSet ModelTrainingSet { get; set; }

        /// <summary>
        /// This may be null or empty when no attributes are overridden.
        /// </summary>
        public List<IAttribute> AttributeOverrides { get; set; }

        /// <summary>
        /// The minimum number of clusters to test for when generating a new model.  
        /// Not used when more than 3 clusters already exist.
        /// </summary>
        public int MinimumClusters { get; set; }

        /// <summary>
        /// The maximum number of clusters to test for when generating a new model.  
        /// Not used when more than 3 clusters already exist.
        /// </summary>
        public int MaximumClusters { get; set; }
    }
}
