using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>One value of a numeric decision attribute's list.</summary>
    [Serializable]
    public class DecisionNumericValue : SerializorBase
    {
        [SerializorProperty("v")]
        public double Value { get; set; }
    }
}
