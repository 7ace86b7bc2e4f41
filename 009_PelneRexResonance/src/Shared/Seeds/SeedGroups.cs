using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Shared.Seeds
{
    /// <summary>
    /// The collection of seed groups, kept in the operational database.
    /// </summary>
    public class SeedGroups : BaseSerializationCollection<SeedGroup>
    {
    }
}
