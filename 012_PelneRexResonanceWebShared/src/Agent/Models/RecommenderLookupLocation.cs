using PelneRex.Resonance.Web.Shared.Decisions;

namespace PelneRex.Resonance.Web.Shared.Agent.Models
{
    /// <summary>
    /// Where a recommender model's results are looked up, as the lookup sources a model's details hold.
    /// </summary>
    public static class RecommenderLookupLocation
    {
        /// <summary>
        /// The results are held in memory alone: the model's output is used as it is, with no lookup.
        /// </summary>
        public const RecommendLookupSource JustInMemory = RecommendLookupSource.NoLookup;
    }
}
