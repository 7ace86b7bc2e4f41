using System;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>The value of one attribute of a multi-attribute analysis cell.</summary>
    [Serializable]
    public class MultiAttributeItem
    {
        public Guid AttributeID { get; set; }

        public object? AttributeValue { get; set; }
    }
}
