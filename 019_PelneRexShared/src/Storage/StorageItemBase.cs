using System;
using System.Runtime.Serialization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Storage;

/// <summary>
/// Common part of the files and folders of the storage tree: name, description, type, the
/// mandatory metadata (created/modified when and by whom), the parent folder and path, and the
/// access flags. Each setter raises PropertyChanged.
/// </summary>
[DataContract]
public abstract class StorageItemBase : PersistanceObjectBase, IStorageItem
{
    private Guid _id;
    private string _name;
    private string? _description;
    private DateTime _dateCreated;
    private string? _createdBy;
    private DateTime _dateModified;
    private string? _modifiedBy;
    private FolderStorageItem? _parentFolder;
    private string _fullPath;
    private bool _isDeleted;
    private bool _isOrphaned;
    private bool _isWriteAllowed;
    private bool _isReadAllowed;

    [DataMember]
    public Guid ID { get => _id; set { _id = value; OnPropertyChanged(nameof(ID)); } }

    [DataMember]
    public string Name { get => _name; set { _name = value; OnPropertyChanged(nameof(Name)); } }

    [DataMember]
    public string? Description { get => _description; set { _description = value; OnPropertyChanged(nameof(Description)); } }

    [DataMember]
    public abstract string TypeName { get; set; }

    [DataMember]
    public DateTime DateCreated { get => _dateCreated; set { _dateCreated = value; OnPropertyChanged(nameof(DateCreated)); } }

    [DataMember]
    public string? CreatedBy { get => _createdBy; set { _createdBy = value; OnPropertyChanged(nameof(CreatedBy)); } }

    [DataMember]
    public DateTime DateModified { get => _dateModified; set { _dateModified = value; OnPropertyChanged(nameof(DateModified)); } }

    [DataMember]
    public string? ModifiedBy { get => _modifiedBy; set { _modifiedBy = value; OnPropertyChanged(nameof(ModifiedBy)); } }

    /// <summary>
    /// A data member, so an exported file carries its folder (and that folder its own parents) and is imported into it.
    /// </summary>
    [DataMember]
    public FolderStorageItem? ParentFolder { get => _parentFolder; set { _parentFolder = value; OnPropertyChanged(nameof(ParentFolder)); } }

    [DataMember]
    public string FullPath { get => _fullPath; set { _fullPath = value; OnPropertyChanged(nameof(FullPath)); } }

    [DataMember]
    public bool IsDeleted { get => _isDeleted; set { _isDeleted = value; OnPropertyChanged(nameof(IsDeleted)); } }

    public virtual bool IsOrphaned { get => _isOrphaned; set { _isOrphaned = value; OnPropertyChanged(nameof(IsOrphaned)); } }

    [DataMember]
    public bool IsWriteAllowed { get => _isWriteAllowed; set { _isWriteAllowed = value; OnPropertyChanged(nameof(IsWriteAllowed)); } }

    [DataMember]
    public bool IsReadAllowed { get => _isReadAllowed; set { _isReadAllowed = value; OnPropertyChanged(nameof(IsReadAllowed)); } }

    /// <summary>
    /// Items of the local store are not external; items of outside content stores override this.
    /// </summary>
    public virtual bool IsExternal => false;

    /// <summary>
    /// Copies the common members from another item.
    /// </summary>
    public virtual void UpdateItem(IStorageItem updateItem)
    {
        Name = updateItem.Name;
        Description = updateItem.Description;
        DateCreated = updateItem.DateCreated;
        CreatedBy = updateItem.CreatedBy;
        DateModified = updateItem.DateModified;
        ModifiedBy = updateItem.ModifiedBy;
        FullPath = updateItem.FullPath;
    }

    /// <summary>
    /// Copies the members held here (identity, names, dates, parent, path and access flags) onto
    /// another item; the Copy methods of the derived items add their own members.
    /// </summary>
    protected void CopyBase(StorageItemBase item)
    {
        item.ID = ID;
        item.Name = Name;
        item.Description = Description;
        item.TypeName = TypeName;
        item.DateCreated = DateCreated;
        item.CreatedBy = CreatedBy;
        item.DateModified = DateModified;
        item.ModifiedBy = ModifiedBy;
        item.ParentFolder = ParentFolder;
        item.FullPath = FullPath;
        item.IsDeleted = IsDeleted;
        item.IsOrphaned = IsOrphaned;
        item.IsWriteAllowed = IsWriteAllowed;
        item.IsReadAllowed = IsReadAllowed;
    }

    /// <summary>
    /// Raises PropertyChanged without changing the persistence state (also for a view that shows
    /// the item, e.g. after its wiki page was set elsewhere).
    /// </summary>
    public void OnPropertyChanged(string propertyName)
    {
        RaisePropertyChanged(this, propertyName, false);
    }
}
