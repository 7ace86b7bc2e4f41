using PelneRex.Shared.DatabaseTrust;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Linq;
namespace PelneRex.Shared.Serialization;

/// <summary>
/// All classes that can be serialized should derrive from this interface.
/// It can potentially turn this into a basic abstract class wuth a few add on derrived abstract classes that do stuff like
/// transform objects into Dictionaries for easy binding of properties.
/// </summary>
public interface ISerializor : IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation
{
    #region Properties
    /// <summary>
    /// The GUID of the class member.  Used for unique identification.
    /// </summary>
    Guid ID { get; set; }

    /// <summary>
    /// The name of the object in the storage system. Objects will be found by this name, so make sure it is unique
    /// </summary>
    string Name { get; set; }

    /// <summary>
    /// A description used to identify the object in the storage system.
    /// </summary>
    string Description { get; set; }

    /// <summary>
    /// A friendly name identifying the type of class.  Basic identification.
    /// </summary>
    string TypeName { get; }

    /// <summary>
    /// Class / system name identifying the type of class.  Used for object reconstitution.
    /// </summary>
    string SystemTypeName { get; }

    string? SubTypeName { get; }

    FileStorageItem? StorageItem { get; set; }

    bool IsDynamic { get; set; }

    bool IsExternalFile { get; }

    bool IsFileTemplate { get; set; }

    /// <summary>
    /// Gets or sets the comment to be used when saving the fs (if applicable)
    /// </summary>
    string? NextComment { get; set; }
    #endregion

    void SetObjectAsSaved();

    event EventHandler? IsDynamicStatusChanged;
    #region Serialization

    /// <summary>
    /// Converts the data of QueryClass into an XElement form that can then be saved as xml for posterity.
    /// </summary>
    /// <returns></returns>
    XElement GetXML ();
    /// <summary>
    /// The parameter dictionary carries serialization options; the shared object list lets repeated
    /// objects be written once and referenced.
    /// </summary>
    XElement GetXML(Dictionary<string, object?> param);
    XElement GetXML(Dictionary<string, object?> param, SharedSerializedObjectList sharedObjects);

    Dictionary<string, object?> TempSerializationParameters { get; set; }

    /// <summary>
    /// Loads a serializor object from an XElement.  Same schema is used to return the XElement
    /// to make it easy to edit existing xml.
    /// </summary>
    /// <param name="xml"></param>
    void LoadXML (XElement xml);
    void LoadXML(XElement xml, Dictionary<string, object?> param);
    /// <summary>
    /// Must be given the same shared object list built during GetXML so shared references can
    /// resolve on load.
    /// </summary>
    void LoadXML(
        XElement elemRoot,
        Dictionary<string, object?> param,
        SharedSerializedObjectList sharedObjects);

    /// <summary>
    /// isTopObject is true only for the root call, so nested objects can tell they are being
    /// reached through a parent.
    /// </summary>
    void GetSharedObjects(
        SharedSerializedObjectList objects,
        Dictionary<string, object?> param,
        bool isTopObject);

    /// <summary>
    /// Creates a light weight surrogate serializor that inherits certain properties from the parent.
    /// </summary>
    /// <returns></returns>
    QCSurrogate GetSurrogate();
    QCSurrogate GetSurrogate(Dictionary<string, object?> serializationParam);

    /// <summary>
    /// Creates a copy of the serializor object
    /// </summary>
    /// <returns>An actual copy of this object</returns>
    ISerializor CopySerializorObject();
    ISerializor CopySerializorObject(bool resetIDs);
    /// <summary>
    /// resetIDs gives the copy fresh IDs, which drops recognition of dependencies; forceIsDynamic
    /// copies dependants as dynamic even when they are not.
    /// </summary>
    ISerializor CopySerializorObject(bool resetIDs, bool maintainDependantObjects, bool forceIsDynamic = false);

    ISerializor CreateAsNew();

    /// <summary>
    /// Allows the object to perform stuff post a copy operation (EG reset the IDs of any child objects as required)
    /// </summary>
    void PerformPostCopyInitialization();

    /// <summary>
    /// Runs after PerformPostCopyInitialization once the copy is complete.
    /// </summary>
    void PerformPostCopyFinalization();

    /// <summary>
    /// Used to provide additional "tunables" as to how the object should be displayed in the storage item view 
    /// - especially useful for file groups as it allows the file group to describe how it wants the various 
    /// buttons on the storage item view to be either visible or hidden
    /// 
    /// Dictionary form to allow for easy expansion of the base API with new parameters (such as adding a new 
    /// button!)
    /// </summary>
    /// <returns></returns>
    Dictionary<string, object?> GetAssetSpecificDetails();

    /// <summary>
    /// Collects dependants that must be saved alongside this object, appending into savedObjects.
    /// </summary>
    void GetDynamicDependantObjects(
        List<DynamicDependendObject> savedObjects,
        bool isTopObject,
        bool forceIsDynamic);
    void GetDynamicDependantObjects(List<DynamicDependendObject> savedObjects, bool isTopObject) => GetDynamicDependantObjects(savedObjects, isTopObject, false);

    /// <summary>
    /// This method will generate a list of other ISerializor dependants
    /// which can currently be loaded via the LoadFromSurrogate method (exposed via a property)
    /// </summary>
    /// <returns></returns>
    List<ISerializor> GetPartialDependencies();

    /// <summary>
    /// This method will update the surrogates with a list of the loaded 
    /// partial dependencies (which can then be used for the LoadFromSurrogate method)
    /// </summary>
    /// <param name="dependencies"></param>
    void UpdatePartialDependencies(List<ISerializor> dependencies);

    void AddNestedDependents(List<ISerializor>     dependents);

    List<Guid> GetDependentAttachmentIDs();

    /// <summary>
    /// isLatestVersionApproved chooses whether only the latest version counts or a previously
    /// approved version is enough.
    /// </summary>
    List<ISerializor> GetUnapprovedDependencies(List<string> fileTypes, bool isLatestVersionApproved);

    void UpdateFromSessionObjects(SessionObjects cloud);

    void UpdateObject(ISerializor updateObject, SessionObjects cloud);

    void SetSavePoint();

    /// <summary>
    /// Reverts to the state captured by SetSavePoint, using the session objects to resolve
    /// references.
    /// </summary>
    void RestoreSavePoint(SessionObjects cloud);

    /// <summary>
    /// Merges newParam into currentParam in place.
    /// </summary>
    void CombineSerializationParameters(
        Dictionary<string, object?> currentParam,
        Dictionary<string, object?> newParam);

    void ResetID();
    byte[] Attachment { get; set; }
    byte[] ThumbnailStream { get; }
    List<ISerializor> ObjectAttachments { get; }
    /// <summary>
    /// Attachment bytes may be loaded lazily; check this state before reading Attachment.
    /// </summary>
    AttachmentLoadState AttachmentState { get; set; }
    void ClearAttachment();
    Guid? VersionControlID { get; set; }

    /// <summary>
    /// Fired when the validation state of the object is changed, either 
    /// because of this object created validation issue, or one of its 
    /// non-static dependencies changed.
    /// </summary>
    void ValidationStateChanged();

    /// <summary>
    /// Whether or not the name of this object is awaiting a value from a shared reference,
    /// meaning it is possible that this object will gain a valid name in the future.
    /// </summary>
    bool HasNameSharedReference { get; }

    /// <summary>
    /// True while LoadXML is running, so property setters can skip change handling during load.
    /// </summary>
    bool IsDeserializing { get; }

    bool IsDependencyDisabledLoad { get; set; }

    /// <summary>
    /// Partially loaded objects still need their dependencies filled through surrogates.
    /// </summary>
    bool IsPartiallyLoaded { get; set; }
    #endregion

    #region Save Events
    void BeforeSave();

    event EventHandler OnSave;

    event EventHandler OnObjectUpdate;

    void FireOnSaveEvent();
    #endregion
    #region File Meta (user additional info stored regarding specific items for posterity)
    /// <summary>
    /// Allows arbitrary data to be stored as metadata so that users can store extra data
    /// useful for specific use cases (EG DLQ to see the original message to help with 
    /// re-delivery). Always returns a XElement but null children.
    /// </summary>
    XElement FileMeta { get; }
    #endregion

    ObservableCollection<LoadOnDemandSurrogate> BackgroundLoadList { get; }

    /// <summary>
    /// This property tells the caller whether or not this object
    /// has any pending background loads that it should probably wait for
    /// </summary>
    bool IsPendingBackgroundLoad { get; }

    /// <summary>
    /// Lets a caller wait on one property's background load instead of every pending load.
    /// </summary>
    bool IsPendingBackgroundLoadOnProperty(ISerializor obj, string propertyName);

    /// <summary>
    /// This property determines if the item can support having its IDs
    /// reset (which has the effect of no longer recognising dependencies
    /// and is typically only on for Saved + Templates
    /// </summary>
    bool IsIDResetEnabled { get; }

    List<Guid> EmbeddedVersionControlIDs { get; }

    bool CanRequestFileApproval(FileTypeApprover approver, FileStorageItem file, out string message);

    List<Guid> GetStorageItemReferences();
    void ApplyStorageItemReferences(
        List<FileStorageItem> storageItems);

    IMetadataList? DefaultCustomMetadata { get; set; }
    /// <summary>
    /// These are per asset customisations to shared custom metadata. New entries
    /// here will create the entry in the metadata even if the shared custom metadata
    /// doesn't contain a definition for the column
    /// </summary>
    IMetadataList? CustomMetadataOverrides { get; set; }
    List<ICustomList> GetManagedListsForRefresh();
    List<ICustomList> GetManagedLists();
    IMetadataList? BaseCustomMetadata { get; }
    /// <summary>
    /// True if the base custom metadata is being inherited from, and not from an override
    /// </summary>
    bool IsInheritingCustomMetadata { get; }
    /// <summary>
    /// Silent setters assign without raising change notifications or undo entries.
    /// </summary>
    void SilentSetStorageItem(FileStorageItem storageItem);
    void SilentSetCustomMetaOverrides(IMetadataList overrides);
    /// <summary>
    /// Allows the object to save text for validation issues as they occur
    /// </summary>
    List<string> CustomMetadataValidationIssues { get; }
    bool HasCustomMetaOverrides { get; }
    bool HasLoadValidationErrors { get; }
    List<string> LoadValidationErrors { get; }
    UndoRedoManager UndoRedoManager { get; }
    /// <summary>
    /// Records an undoable change; action is invoked with oldValue on undo and newValue on redo.
    /// </summary>
    void AddUndoRedoAction<T>(string actionName, Action<T> action, T oldValue, T newValue);

    /// <summary>
    /// scannedObjects tracks already visited objects so cyclic dependencies are not scanned twice.
    /// </summary>
    DatabaseTrustIndexSummary GetDatabaseTrustSummary(List<ISerializor>? scannedObjects = null);
    void UpdateDatabaseTrustSummary(DatabaseTrustIndexSummary summary, List<ISerializor> scannedObjects);
}
