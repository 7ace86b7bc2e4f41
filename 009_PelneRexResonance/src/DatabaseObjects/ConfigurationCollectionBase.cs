using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// Base of the administration collections that hold configuration collection items (for
    /// instance the channels), so that the items' organisation links can be applied to the
    /// current user across the collection.
    /// </summary>
    public abstract class ConfigurationCollectionBase<T> : BaseSerializationCollection<T>, IConfigurationCollection
        where T : ISerializationCollectionItem
    {
    }
}
