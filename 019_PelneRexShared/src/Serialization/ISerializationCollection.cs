using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Order;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Serialization;

/// <summary>
/// A serializable, validated collection of ordered items that raises change notifications.
/// </summary>
public interface ISerializationCollection : ISerializor, IValidation, INotifyCollectionChanged
{
    OrderedCollection<ISerializationCollectionItem> Objects { get; set; }

    /// <summary>
    /// Lookup by ID, by name and type, or by database ID, name and type.
    /// </summary>
    ISerializationCollectionItem GetSerializationCollectionItem(Guid id);

    ISerializationCollectionItem GetSerializationCollectionItem(string name, Type type);

    ISerializationCollectionItem GetSerializationCollectionItem(Guid databaseID, string name, Type type);


    Dictionary<string, object> SerializationParameters { get; }

    string LastUpdateMessage { get; set; }

    /// <summary>
    /// Types that this collection depends on.
    /// </summary>
    List<Type> Dependencies { get; }

    DateTime? LastUpdated { get; set; }

    /// <summary>
    /// Used to find which objects depend on an item, for example before it is removed.
    /// </summary>
    List<string> GetListDependantObjects(ISerializationCollectionItem depObj);

    void OnCollectionChanged(NotifyCollectionChangedEventArgs e);
    void AddSerializationCollectionItem(ISerializationCollectionItem @object);


    /// <summary>
    /// Merges an incoming collection into this one using the session.
    /// </summary>
    void UpdateCollection(ISerializationCollection collectionUpdate, SessionObjects cloud);

    /// <summary>
    /// Types that must be refreshed after a session update.
    /// </summary>
    List<Type> PostSessionUpdateTypes { get; }

    /// <summary>
    /// Can the collection be shared between a client and cloud. Example, a collection of uniqueids cannot be transfered between 2 databases.
    /// - Cloud to Client
    /// - Client to Cloud
    /// </summary>
    bool CanCacheClientSide { get; }

    /// <summary>
    /// Are attachments supported
    /// </summary>
    bool AreAttachmentsSupported { get; }

    List<CollectionAttachment> GetCollectionAttachments();

    void ApplyCollectionAttachments(List<CollectionAttachment> attachments);


    /// <summary>
    /// Only check the name for this collection type
    /// </summary>
    bool UpdateMatchOnNameOnly { get; }


    /// <summary>
    /// Prepares the collection before it is used.
    /// </summary>
    void Intialize();

    /// <summary>
    /// File items the collection depends on, read and restored together.
    /// </summary>
    List<FileStorageItem> GetDependencyFileItems();
    void SetDependencyFileItems(List<FileStorageItem> deps);
}
