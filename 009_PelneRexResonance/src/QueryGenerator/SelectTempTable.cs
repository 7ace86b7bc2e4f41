using System;

namespace PelneRex.Resonance.QueryGenerator
{
    /// <summary>
    /// A temp table joined into a query for one aggregate attribute of one criterion: its alias,
    /// the JOIN text appended after the query's joins, and the select expression that stands for
    /// the attribute's value.
    /// </summary>
    public class SelectTempTable
    {
        public Guid AttributeID { get; set; }

        public Guid CriterionID { get; set; }

        public string Alias { get; set; } = string.Empty;

        public string JoinQuery { get; set; } = string.Empty;

        public string SelectQuery { get; set; } = string.Empty;

        /// <summary>True when the aggregate's filter was replaced by an override of the criterion.</summary>
        public bool HasFilterOverride { get; set; }

        /// <summary>A copy, so a query branch can take the temp table without sharing the instance.</summary>
        public SelectTempTable Clone()
        {
            return (SelectTempTable)MemberwiseClone();
        }
    }
}
