using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>The smallest and largest value of one aggregation over an analysis's cells.</summary>
    [Serializable]
    public class ResultSummary
    {
        [SerializorProperty("agg")]
        public string Aggregation { get; set; } = string.Empty;

        [SerializorProperty("min")]
        public double MinValue { get; set; }

        [SerializorProperty("max")]
        public double MaxValue { get; set; }
    }
}
