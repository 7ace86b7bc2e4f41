using System;

namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// The search that IModelServiceConnector.SearchModels runs against a model service. No caller
    /// sets a criterion yet.
    /// </summary>
    [Serializable]
    public class ModelSearchParameters
    {
    }
}
