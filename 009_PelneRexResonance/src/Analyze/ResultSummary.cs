using System;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>The smallest and largest value of one aggregation over an analysis's cells.</summary>
    [Serializable]
    public class ResultSummary
    {
        public string Aggregation { get; set; } = string.Empty;

        public double MinValue { get; set; }

        public double MaxValue { get; set; }
    }
}
