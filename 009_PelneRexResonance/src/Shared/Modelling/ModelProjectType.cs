namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// Kinds of predictive model project.
    /// </summary>
    public enum ModelProjectType
    {
        Regression,
        Classification,
        Clustering,
        Recommender
    }
}
