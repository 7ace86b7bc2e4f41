using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Shared.Seeds
{
    /// <summary>
    /// A value that replaces, for every seed it is applied to, the value of the attribute whose
    /// database column has the given name (for example the output name a seed is sent under).
    /// </summary>
    public class SeedOverrideValue : SerializorBase
    {
        [SerializorProperty("fld")]
        public string AttributeDatabaseName { get; set; }

        [SerializorProperty("val")]
        public object OverrideValue { get; set; }
    }
}
