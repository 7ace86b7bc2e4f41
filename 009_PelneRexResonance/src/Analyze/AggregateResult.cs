using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>The value of one aggregation ("Count", "Sum", ...) for an analysis cell.</summary>
    [Serializable]
    public class AggregateResult
    {
        [SerializorProperty("agg")]
        public string Aggregation { get; set; } = string.Empty;

        [SerializorProperty("v")]
        public double Value { get; set; }
    }
}
