using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// One group of a group-by count: the grouped value, the number of documents in it and the
    /// results of the extra aggregates, by their names.
    /// </summary>
    [Serializable]
    public class GroupByCountResult
    {
        public object? Value { get; set; }

        public long Count { get; set; }

        public Dictionary<string, object?> AggregateResults { get; set; } = new Dictionary<string, object?>();
    }
}
