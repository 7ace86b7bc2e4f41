using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>The value of one attribute of a multi-attribute analysis cell.</summary>
    [Serializable]
    public class MultiAttributeItem
    {
        [SerializorProperty("aID")]
        public Guid AttributeID { get; set; }

        [SerializorProperty("av")]
        public object? AttributeValue { get; set; }
    }
}
