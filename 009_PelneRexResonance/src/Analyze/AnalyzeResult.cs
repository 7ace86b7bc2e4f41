using System;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>One point of an aggregation's results: the cell's label, crosstab value and value.</summary>
    [Serializable]
    public class AnalyzeResult
    {
        public string XValue { get; set; } = string.Empty;

        public string? ZValue { get; set; }

        public double YValue { get; set; }
    }
}
