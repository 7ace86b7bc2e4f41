using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// A model project: the kind of model and the model service connector that trains it and
    /// predicts with it.
    /// </summary>
    [Serializable]
    public class ModelProject : SerializorBase
    {
        [SerializorProperty("mt")]
        public ModelProjectType ModelType { get; set; }

        [SerializorProperty("mc")]
        public IModelServiceConnector ModelConnector { get; set; } = null!;
    }
}
