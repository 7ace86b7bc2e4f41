/*
 * Defines what a serializable object must offer to live inside a collection. On top of the
 * serializor, validation, ordering and change-notification contracts, it adds a link to its owning
 * collection, dependency checks, an attachment it can export and apply, and an
 * after-session-update event.
 */
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DatabaseTrust;
using PelneRex.Shared.Order;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System.ComponentModel;

namespace PelneRex.Shared.Serialization;

public interface ISerializationCollectionItem : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation, IWikiPageAssociation, IOrderedObject
{
    /// <summary>
    /// Typed as object and nullable, so the owning collection may be of any type, or absent.
    /// </summary>
    object? SerializationCollection { get; set; }
    bool HasDependentObject(ISerializationCollectionItem depObj);
    event AfterSessionUpdateEventHandler AfterSessionUpdate;
    void FireAfterSessionUpdateEvent(SessionObjects session);

    bool IsNameRequired { get; }

    CollectionAttachment GetAttachment();
    void ApplyAttachment(CollectionAttachment attachment);

    Type GetParentCollectionType();

    List<ConfigurationDependency> GetConfigCollectionDependencies();
}
