using System;

namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// What IModelServiceConnector.GetPredictResults returns for one input row. No caller reads a
    /// member yet.
    /// </summary>
    [Serializable]
    public class ModelPredictResult
    {
    }
}
