using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Shared.Seeds
{
    /// <summary>
    /// A column of a seed record: the attribute it stands for and the value a seed takes when it
    /// sets none of its own.
    /// </summary>
    public class SeedAttribute
    {
        public IAttribute Attribute { get; set; }

        public object DefaultValue { get; set; }
    }
}
