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
        Recommender,

        /// <summary>
        /// Recommends items like a given item (its results are item identifiers).
        /// </summary>
        ItemToItemRecommender,

        /// <summary>
        /// Scores the options of a decision and can output the recommended option.
        /// </summary>
        DecisionSupport,

        // Another name the callers use for Recommender.
        Recommendation = Recommender
    }
}
