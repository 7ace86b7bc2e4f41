namespace PelneRex.Resonance.Shared.Seeds
{
    /// <summary>
    /// The value one seed record holds for one seed attribute.
    /// </summary>
    public class SeedValue
    {
        public SeedAttribute Attribute { get; set; }

        public object CurrentValue { get; set; }
    }
}
