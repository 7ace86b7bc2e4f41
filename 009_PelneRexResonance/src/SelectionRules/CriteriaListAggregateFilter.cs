using PelneRex.Resonance.Attribute;
using System;

namespace PelneRex.Resonance.SelectionRules
{
    /// <summary>
    /// A filter that replaces the filter of an aggregate attribute used by a criterion
    /// (<see cref="Criterion.ICriterion.SetAggregateFilterOverride"/>).
    /// </summary>
    [Serializable]
    public class CriteriaListAggregateFilter
    {
        public CriteriaListAggregateFilter(AttributeAggregate aggregate, CriteriaList filter)
        {
            Aggregate = aggregate;
            Filter = filter;
        }

        public AttributeAggregate Aggregate { get; }

        public CriteriaList Filter { get; }
    }
}
