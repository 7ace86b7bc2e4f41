using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>One value of a date decision attribute's list.</summary>
    [Serializable]
    public class DecisionDateValue : SerializorBase
    {
        [SerializorProperty("v")]
        public DateTime Value { get; set; }
    }
}
