using PelneRex.Shared.Serialization;
using System.ComponentModel;
namespace PelneRex.Shared.Storage;
/// <summary>
/// Everything in the filesystem (FS) is eventually an item. A StorageItem
/// can either be folder, file or collection of metadata (future)
/// 
/// Previously the Serializor was used and there was little distinction between 
/// objects that lived in the FS and those that did not
/// </summary>
public interface IStorageItem : IPersistanceObject, INotifyPropertyChanged
{
    #region Name, Description
    /// <summary>
    /// The GUID of the class member.  Used for unique identification.
    /// </summary>
    Guid ID { get; set; }

    /// <summary>
    /// The name of the object in the storage system. 
    /// The StorageItem will automatically enforce a unique name.
    /// </summary>
    string Name { get; set; }

    /// <summary>
    /// A description used to identify the object in the storage system.
    /// </summary>
    string? Description { get; set; }

    /// <summary>
    /// Defines the object type - can be set in an inherited property to set statically that would be of appropriate
    /// use when viewing entries in the FS
    /// </summary>
    string TypeName { get; set; }
    #endregion

    #region Mandatory Metadata (datetime created, user created)
    /// <summary>
    /// The initial date the object was create in storage
    /// </summary>
    DateTime DateCreated { get; set; }
    /// <summary>
    /// Used as the username for who performed the creation operation 
    /// </summary>
    string? CreatedBy { get; set; }
    /// <summary>
    /// When the object was last updated
    /// </summary>
    DateTime DateModified { get; set; }
    /// <summary>
    /// Used as the username for who updated the item
    /// </summary>
    string? ModifiedBy { get; set; }
    /// <summary>
    /// (optional) For items that support the child folder association, this will populate with
    /// the parent folder of the item.
    /// This object will contain the full tree path of the object
    /// </summary>
    FolderStorageItem? ParentFolder { get; set; }

    /// <summary>
    /// Path built from the ParentFolder chain.
    /// </summary>
    string FullPath { get; set; } 
    #endregion

    #region helper methods
    /// <summary>
    /// Extremely useful method to allow copying all properties between same type objects.
    /// 
    /// Required due to the object being destroyed by inheritance - who knows what a object is?
    /// </summary>
    /// <param name="updateItem"></param>
    void UpdateItem(IStorageItem updateItem);
    #endregion

    #region internal properties
    /// <summary>
    /// Determines if the item is considered deleted - only the actual
    /// source object is deleted - dependency items in parent folders
    /// are not updated so that details can be easily retreived
    /// for restoration
    /// </summary>
    bool IsDeleted { get; set; }

    /// <summary>
    /// Used to identify an item that has no "home" in the filesystem directory.
    /// Orphaning items occur when attempting to delete a read only item
    /// in a write allowed folder. This allows the item to be removed from
    /// the write folder while remaining in the filesystem - helpful to remove
    /// read only items from a general view
    /// </summary>
    bool IsOrphaned { get; set; }

    /// <summary>
    /// I belive this may be used to help configure the UI visibility
    /// </summary>
    bool IsWriteAllowed { get; set; }

    /// <summary>
    /// I belive this may be used to help configure the UI visibility
    /// </summary>
    bool IsReadAllowed { get; set; }

    /// <summary>
    /// Returns a flag so that the storage item knows if the file source
    /// originated outside of the control of the filesystem 
    /// (EG the asset editor external source picker)
    /// </summary>
    bool IsExternal { get; }
    #endregion
}
