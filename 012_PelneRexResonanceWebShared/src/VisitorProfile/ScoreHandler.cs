/*
 * Small internal holders for scoring results. They pair a database cache lookup with either a
 * fetched cache table or a lookup result, map a parameter name to a list name, and group a model
 * with its raw result lists and recommendations.
 */
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.ModelService.Models;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    internal class CacheTableFetchResult
    {
        /// <summary>
        /// Reference properties start as null!, so the creator is expected to fill in every one.
        /// </summary>
        public DatabaseCacheLookup DbLoad { get; set; } = null!;

        public CacheTable WebTable { get; set; } = null!;
    }

    internal class CacheCalFetchResult
    {
        public DatabaseCacheLookup DbLoad { get; set; } = null!;

        public CALLookupResult CalResult { get; set; } = null!;
    }

    internal class ParamterToDataMapping
    {
        public string ParameterName { get; set; } = null!;

        public string CALName { get; set; } = null!;
    }

    internal class ModelScoreResult
    {
        public ModelDetails Model { get; set; } = null!;

        /// <summary>
        /// Each inner list holds one set of string values returned for the model.
        /// </summary>
        public List<List<string>> Results { get; set; } = null!;

        public RecommendResult RecommendResults { get; set; } = null!;
    }
}
