using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>One value of a string decision attribute.</summary>
    [Serializable]
    public class DecisionStringValue : SerializorBase
    {
        [SerializorProperty("v")]
        public string? Value { get; set; }
    }
}
