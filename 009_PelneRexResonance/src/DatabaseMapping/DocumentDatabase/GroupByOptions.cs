using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Decisions;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// A group-by count over a document collection (IExecutionContext.GetGroupByCount): the
    /// element grouped on, an optional array unwound first (with filters on the unwound
    /// documents), extra aggregates, the order and the number of groups returned.
    /// </summary>
    [Serializable]
    public class GroupByOptions
    {
        public GroupByOptions(AttributeParameter? groupByAttribute)
        {
            GroupByAttribute = groupByAttribute;
        }

        public AttributeParameter? GroupByAttribute { get; set; }

        /// <summary>The path of the array unwound before grouping; null for none.</summary>
        public string? UnwindArrayElement { get; set; }

        public Guid? UnwindArrayElementID { get; set; }

        /// <summary>Filters applied to the unwound documents.</summary>
        public List<IDecisionAttribute> UnwoundFilters { get; set; } = new List<IDecisionAttribute>();

        public List<GroupByAggregates> Aggregates { get; set; } = new List<GroupByAggregates>();

        public AnalyzeOrderBy? OrderByDirection { get; set; }

        /// <summary>The most groups returned; null for all.</summary>
        public int? Limit { get; set; }
    }
}
