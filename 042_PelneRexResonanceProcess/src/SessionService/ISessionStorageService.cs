using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.SessionService;

/// <summary>
/// Loads and caches tenant files and configuration per client.
/// </summary>
public interface ISessionStorageService
{
    /// <summary>
    /// Null when the file is not found. With cached false, the file is reloaded rather than read
    /// from cache.
    /// </summary>
    ISerializor? GetFileWithDependencies(Guid clientID, Guid fileID, Guid userID, bool cached);
    /// <summary>
    /// Typed form; returns null when the item is missing or is not of the given type.
    /// </summary>
    TFileStorageItem? GetFileWithDependencies<TFileStorageItem>(Guid clientID, Guid fileID, Guid userID, bool cached) where TFileStorageItem : class, ISerializor;

    /// <summary>
    /// Gets the requested configurationCollection
    /// </summary>
    /// <typeparam name="TSerializationCollection"></typeparam>
    /// <param name="clientID"></param>
    /// <returns></returns>
    TSerializationCollection? GetConfigurationCollection<TSerializationCollection>(Guid clientID, bool cached) where TSerializationCollection : class, ISerializationCollection, IEnumerable<ISerializationCollectionItem>;

    /// <summary>
    /// The above method requires generic, but there's also configuration profiles which are not generic. 
    /// This method is dedicated to that type of ISerializationCollection
    /// </summary>
    /// <returns></returns>
    ISerializationCollection? GetConfigurationCollection(Guid clientID, Type collectionType, bool cached);
    /// <summary>
    /// Marks the collection as stale, so the next cached read reloads it.
    /// </summary>
    void SetRefreshOnNextAccess<TSerializationCollection>(Guid clientID) where TSerializationCollection : class, ISerializationCollection, IEnumerable<ISerializationCollectionItem>;
    /// <summary>
    /// Null when the client has no session.
    /// </summary>
    ServiceTenantSession? GetTenantSession(Guid clientID, bool cached);
}
