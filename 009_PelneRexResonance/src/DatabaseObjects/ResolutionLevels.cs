using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// The session collection of the resolution levels.
    /// </summary>
    public class ResolutionLevels : BaseSerializationCollection<ResolutionLevel>
    {
    }
}
