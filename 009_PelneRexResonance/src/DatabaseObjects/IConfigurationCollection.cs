using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// An administration collection whose items are configuration collection items, each linked
    /// to organisation nodes that decide whether the current user may use it.
    /// </summary>
    public interface IConfigurationCollection : ISerializationCollection
    {
    }
}
