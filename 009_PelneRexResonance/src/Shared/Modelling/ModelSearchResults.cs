using System;

namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// What IModelServiceConnector.SearchModels returns. No caller reads a member yet.
    /// </summary>
    [Serializable]
    public class ModelSearchResults
    {
    }
}
