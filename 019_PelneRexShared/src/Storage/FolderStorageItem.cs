/*
 * Represents a folder in a storage tree: it holds child items in an observable collection and
 * records which content types have already been loaded for it. Lookups by ID, full path or
 * version-control ID search depth-first through nested folders. Removal deletes a match from
 * whichever folder directly holds it. UpdateItem copies folder flags from an incoming folder and
 * pushes read or write denial down to the children through SetContentsNoReadAccess and
 * SetContentsNoWriteAccess. The child collection instance itself is the lock object for these
 * operations.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Storage;

using System;
using System.Collections.Generic;
using System.Diagnostics;

[DataContract]
public class FolderStorageItem : StorageItemBase, IFolderStorageItem
{
    /// <summary>
    /// Child items, and also the object locked by AddItem, UpdateItem, the lookups and
    /// RemoveStorageItem; assigning a new collection through Contents or deserialization changes
    /// which object is locked.
    /// </summary>
    private ObservableCollection<IStorageItem> _contents;
    /// <summary>
    /// Keys are content type names already loaded; ContainsContent only checks whether a key is
    /// present, and the values are always written as true.
    /// </summary>
    [DataMember]
    private Dictionary<string, bool> _contentRegister;
    private bool _hasAllContent;
    private bool _hasFolderContent;
    public const string StaticTypeName = "Folder";
    internal readonly object refreshLock = new object();

    /// <summary>
    /// A new folder starts empty, allows file writes and is not hidden; both content flags start
    /// false, so ContainsContent reports every requested type as missing until it is registered.
    /// </summary>
    public FolderStorageItem()
    {
        _contents = new ObservableCollection<IStorageItem>();
        _contentRegister = new Dictionary<string, bool>();
        this.IsFileWriteAllowed = true;
        this.IsHidden = false;
    }

    /// <summary>
    /// Gets or sets the contents property.
    /// Contains the value of the collection of contents for the folder
    /// </summary>
    public ObservableCollection<IStorageItem> Contents
    {
        get
        {
            return this._contents;
        }
        set
        {
            this._contents = value;
            this.OnPropertyChanged("Contents");
        }
    }

    /// <summary>
    /// Serialized in place of Contents: writing always emits an empty collection, so child items
    /// are never sent with a folder, while reading assigns the received collection straight to
    /// _contents without a change notification.
    /// </summary>
    [DataMember]
    private ObservableCollection<IStorageItem> DummyContents
    {
        get
        {
            return new ObservableCollection<IStorageItem>();
        }
        set
        {
            this._contents = value;
        }
    }

    public bool HasAllContent
    {
        get
        {
            return this._hasAllContent;
        }
        set
        {
            // Returning early on an unchanged value means listeners are only notified of real
            // changes; HasFolderContent follows the same pattern.
            if (this._hasAllContent == value)
            {
                return;
            }

            this._hasAllContent = value;
            this.OnPropertyChanged("HasAllContent");
        }
    }

    public bool HasFolderContent
    {
        get
        {
            return this._hasFolderContent;
        }
        set
        {
            if (this._hasFolderContent == value)
            {
                return;
            }

            this._hasFolderContent = value;
            this.OnPropertyChanged("HasFolderContent");
        }
    }

    /// <summary>
    /// After this, ContainsContent reports every requested type as missing; HasAllContent is left
    /// untouched, so if it is true ContainsContent still answers true.
    /// </summary>
    public void MarkAsRefreshPending()
    {
        this.HasFolderContent = false;
        this._contentRegister.Clear();
    }

    /// <summary>
    /// Returns true at once, with an empty list, when HasAllContent is set; otherwise every
    /// requested name without a register key is collected, e.g. register {"A"} and request
    /// ["A","B"] give missing ["B"] and false, and an empty request gives true.
    /// </summary>
    public bool ContainsContent(List<string> typeNames, out List<string> missingContent)
    {
        missingContent = new List<string>();

        if (this._hasAllContent)
        {
            return true;
        }

        foreach (string requestType in typeNames)
        {
            if (this._contentRegister.ContainsKey(requestType) == false)
            {
                missingContent.Add(requestType);
            }
        }

        return missingContent.Count == 0;
    }

    /// <summary>
    /// The indexer assignment makes repeated or duplicate names harmless: each one just sets its
    /// key to true again.
    /// </summary>
    public void RegisterContentLoaded(List<string> typeNames)
    {
        foreach (string type in typeNames)
        {
            this._contentRegister[type] = true;
        }
    }

    public override bool IsOrphaned
    {
        get
        {
            return base.IsOrphaned;
        }
        // Each direct child gets the same value, and children that are folders repeat this step,
        // so the whole subtree below is marked.
        set
        {
            base.IsOrphaned = value;

            if (this._contents != null)
            {
                foreach (IStorageItem storageItem in this._contents)
                {
                    storageItem.IsOrphaned = value;
                }
            }
        }
    }

    [DataMember]
    public bool IsRootFolder { get; set; }

    [DataMember]
    public bool IsHidden { get; set; }

    /// <summary>
    /// Wenn man einen Ordner! anlegt muss dieser Ordner nicht! unbedingt
    /// beschreibbar sein (Shared OnDemand Desktop Teil).
    /// zB Im Root! Aber da man die Datein innerhalb des neu angleglten Ordners immer
    /// Download kann sind diese Daten immer beschreibbar....
    /// </summary>
    [DataMember]
    public bool IsFileWriteAllowed { get; set; }

    /// <summary>
    /// Adds a Storage item to the current folder
    /// </summary>
    public void AddItem(IStorageItem item)
    {
        // Exceptions are logged and then rethrown, so callers still see the failure.
        try
        {
            lock (this._contents)
            {
                this._contents.Add(item);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
    /// <summary>
    /// The base update always runs; the folder flags and the child sync below run only when the
    /// incoming item is itself a folder.
    /// </summary>
    public override void UpdateItem(IStorageItem updateItem)
    {
        base.UpdateItem(updateItem);

        var folder = updateItem as FolderStorageItem;

        if (folder != null)
        {
            // IsFileWriteAllowed is copied in both directions, but IsHidden can only be switched
            // on here and is never cleared.
            this.IsFileWriteAllowed = folder.IsFileWriteAllowed;

            if (folder.IsHidden == true)
            {
                this.IsHidden = true;
            }

            // an den Inhalten ggf sync
            lock (this._contents)
            {
                // Only direct children are compared with the incoming folder; deeper levels are
                // reached only through the SetContents recursion on a denial.
                for (int i = 0; i < this._contents.Count; i++)
                {
                    IStorageItem storageItem = this._contents[i];

                    if (storageItem.IsReadAllowed != updateItem.IsReadAllowed)
                    {
                        var contentFolder = storageItem as FolderStorageItem;

                        // A read denial is pushed into child folders recursively, while a change
                        // in either direction is copied to files; child folders are never switched
                        // back to readable here.
                        if ((updateItem.IsReadAllowed == false) &&
                            (contentFolder != null))
                        {
                            contentFolder.SetContentsNoReadAccess();
                            storageItem.IsReadAllowed = false;
                        }
                        else
                            if (storageItem is FileStorageItem)
                            {
                                storageItem.IsReadAllowed = updateItem.IsReadAllowed;
                            }
                    }

                    if (storageItem.IsWriteAllowed != updateItem.IsWriteAllowed)
                    {
                        var contentFolder = storageItem as FolderStorageItem;

                        // A write denial is pushed into child folders recursively; when write is
                        // granted, child folders keep their current value.
                        if ((updateItem.IsWriteAllowed == false) &&
                            (contentFolder != null))
                        {
                            contentFolder.SetContentsNoWriteAccess();

                            if (storageItem.IsWriteAllowed == true)
                            {
                                storageItem.IsWriteAllowed = false;
                            }
                        }
                        else
                            if (storageItem is FileStorageItem)
                            {
                                // Ordner kann auch Download Ico haben wenn das Bool nicht sitmmt

                                if ((folder.IsFileWriteAllowed == true) ||
                                    (updateItem.IsWriteAllowed == true))
                                {
                                    // A file stays or becomes writable when either flag allows it;
                                    // e.g. an update with IsWriteAllowed false and
                                    // IsFileWriteAllowed true leaves a writable file writable.
                                    if (storageItem.IsWriteAllowed == false)
                                    {
                                        Debug.WriteLine("Update file in folder with write allowed (3)!");

                                        storageItem.IsWriteAllowed = true;
                                    }
                                }
                                else
                                {
                                    if (storageItem.IsWriteAllowed == true)
                                    {
                                        Debug.WriteLine("Update file in folder no write allowed (4)!");

                                        storageItem.IsWriteAllowed = false;
                                    }
                                }
                            }
                    }
                }
            }
        }
    }


    /// <summary>
    /// The value is always "Folder", and the empty setter means deserialized data cannot change it.
    /// </summary>
    [DataMember]
    public override string TypeName
    {
        get
        {
            return StaticTypeName;
        }

        set
        {
            /* Readonly! */
        }
    }
    /// <summary>
    /// Recursive way of accessing the storage item
    /// Returns null if not contained...
    /// </summary>
    public IStorageItem GetStorageItem(Guid iD)
    {
        // Checks this folder, then each child, then descends into child folders in order,
        // returning the first match; the parent's lock is held while a child locks its own
        // collection.
        if (this.ID == iD)
        {
            return this;
        }

        lock (this._contents)
        {
            for (int i = 0; i < this._contents.Count; i++)
            {
                IStorageItem item = this._contents[i];

                if (item != null)
                {
                    if (item.ID == iD)
                    {
                        return item;
                    }

                    var folderItem = item as FolderStorageItem;
                    if (folderItem != null)
                    {
                        IStorageItem retval = folderItem.GetStorageItem(iD);

                        if (retval != null)
                        {
                            return retval;
                        }
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Works like GetStorageItem but compares FullPath with string equality, which is ordinal and
    /// case-sensitive.
    /// </summary>
    public IStorageItem GetItemOnFullPath(string fullPath)
    {
        if (this.FullPath == fullPath)
        {
            return this;
        }

        lock (this._contents)
        {
            foreach (IStorageItem item in this._contents)
            {
                if (item != null)
                {
                    if (item.FullPath == fullPath)
                    {
                        return item;
                    }

                    var folderItem = item as FolderStorageItem;
                    if (folderItem != null)
                    {
                        IStorageItem retval = folderItem.GetItemOnFullPath(fullPath);

                        if (retval != null)
                        {
                            return retval;
                        }
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// The folder itself is never compared; only files match, and folders are searched depth-first,
    /// returning the first file with that version-control ID.
    /// </summary>
    public FileStorageItem GetStorageItemByVersionControlID(Guid versionControlID)
    {
        // all subitems
        lock (this._contents)
        {
            foreach (IStorageItem item in this._contents)
            {
                if (item != null)
                {
                    FileStorageItem fileItem = item as FileStorageItem;
                    if (fileItem != null)
                    {
                        if (fileItem.VersionControlID != versionControlID)
                        {
                            continue;
                        }

                        return (FileStorageItem)item;
                    }
                }

                if (item != null)
                {
                    FolderStorageItem folderItem = item as FolderStorageItem;
                    if (folderItem != null)
                    {
                        FileStorageItem foundItem = folderItem.GetStorageItemByVersionControlID(versionControlID);

                        if (foundItem != null)
                        {
                            return foundItem;
                        }
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// A match among the direct children is removed here, after the scan; a deeper match is removed
    /// by the child folder's own call. The method returns true if an item was removed at any depth,
    /// and it stops after the first match.
    /// </summary>
    public bool RemoveStorageItem(Guid iD)
    {
        IStorageItem toRemove = null;
        bool gotIt = false;

        for (int i = 0; i < this._contents.Count; i++)
        {
            IStorageItem item = this._contents[i];

            if (item.ID == iD)
            {
                toRemove = item;
                gotIt = true;
                break;
            }
            else
            {
                var folderItem = item as FolderStorageItem;
                if (folderItem != null)
                {
                    bool retval = folderItem.RemoveStorageItem(iD);

                    if (retval == true)
                    {
                        gotIt = true;
                        break;
                    }
                }
            }
        }

        if (toRemove != null)
        {
            lock (this._contents)
            {
                this._contents.Remove(toRemove);
            }
        }

        return gotIt;
    }

    /// <summary>
    /// The method descends only into folders that were readable until now; a folder that was
    /// already unreadable is skipped together with its contents.
    /// </summary>
    internal void SetContentsNoReadAccess()
    {
        foreach (IStorageItem storageItem in this.Contents)
        {
            if (storageItem.IsReadAllowed == true)
            {
                storageItem.IsReadAllowed = false;

                var contentFolder = storageItem as FolderStorageItem;

                if (contentFolder != null)
                {
                    contentFolder.SetContentsNoReadAccess();
                }
            }
        }
    }

    /// <summary>
    /// A file loses write access only when this folder disallows file writes, while a writable
    /// child folder always loses it and is recursed into; e.g. with IsFileWriteAllowed true, files
    /// stay writable.
    /// </summary>
    internal void SetContentsNoWriteAccess()
    {
        foreach (IStorageItem storageItem in this.Contents)
        {
            if (storageItem.IsWriteAllowed == true)
            {
                if ((storageItem is FileStorageItem) &&
                    (this.IsFileWriteAllowed == false))
                {
                    storageItem.IsWriteAllowed = false;
                }
                else
                {
                    var contentFolder = storageItem as FolderStorageItem;

                    if (contentFolder != null)
                    {
                        storageItem.IsWriteAllowed = false;
                        contentFolder.SetContentsNoWriteAccess();
                    }
                }
            }
        }
    }
}
