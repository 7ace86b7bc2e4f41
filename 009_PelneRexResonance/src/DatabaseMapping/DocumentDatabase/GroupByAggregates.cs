using PelneRex.Resonance.Attribute;
using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// An aggregate worked out per group of a group-by count; its result is returned in
    /// GroupByCountResult.AggregateResults under Name.
    /// </summary>
    [Serializable]
    public class GroupByAggregates
    {
        public string? Name { get; set; }

        public GroupByFunction Function { get; set; } = GroupByFunction.Count;

        /// <summary>The element aggregated (none for Count).</summary>
        public AttributeParameter? Attribute { get; set; }
    }
}
