using System;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>The value of one aggregation ("Count", "Sum", ...) for an analysis cell.</summary>
    [Serializable]
    public class AggregateResult
    {
        public string Aggregation { get; set; } = string.Empty;

        public double Value { get; set; }
    }
}
