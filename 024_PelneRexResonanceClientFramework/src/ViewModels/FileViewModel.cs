/*
 * Presents a stored file as a tree or list node and passes most of its properties straight through
 * from the underlying IStorageItem. Setting StorageItem moves the PropertyChanged subscription
 * from the old item to the new one. Each change the item reports is then raised again under the
 * same name, and HasWikiPage is raised too when WikiPageID or ExternalURL change. File-only values
 * such as WikiPageID, ExternalURL, Version and SubTypeName return null for items that are not a
 * FileStorageItem. UnregisterEvents and ReregisterEvents detach and reattach that forwarding
 * without changing the item, and LoadedObject rebuilds Details every time it changes.
 */
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using PelneRex.Resonance.ClientFramework.Helpers;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// This class contains methods and properties related to file view models
    /// </summary>
    public class FileViewModel : TreeViewItemViewModel, IStorageItemViewModel
    {
        #region Fields
        /// <summary>
        /// Must be non-null before any pass-through property such as Name, ID or DateCreated is
        /// read, since they use it without a check.
        /// </summary>
        private IStorageItem _storageItem;
        private ISerializor _loadedObject;
        private ObservableCollection<AssetSpecificDetails> _details;
        private object _toolTip;
        private string _toolTipHeader;
        private string _parentFolderFullPath;
        /// <summary>
        /// True only while the item is a ContentManagementFileItem; set again by the StorageItem
        /// setter.
        /// </summary>
        private bool _isFromExternalContent;
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes an instance of the FileViewModel
        /// </summary>
        /// <param name="file">The file to display the model for</param>
        /// <param name="parentFolder">The parent folder of the file</param>
        public FileViewModel(FileStorageItem file, FolderViewModel parentFolder)
            : base(parentFolder, true)
        {
            StorageItem = file;
            // The parent path is computed once from the constructor's file and is not refreshed if
            // StorageItem is replaced later.
            ParentFolderFullPath = UIHelper.GetParentFolderFullPath(file);
        }

        /// <summary>
        /// Initializes an instance of the FileViewModel
        /// </summary>
        /// <param name="file">The file to display the model for</param>
        public FileViewModel(FileStorageItem file)
            : base(null)
        {
            // Same setup as the other constructor, but with no parent folder view model.
            StorageItem = file;
            ParentFolderFullPath = UIHelper.GetParentFolderFullPath(file);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the instance of the source storage item
        /// </summary>
        public FileStorageItem FileStorageItem
        {
            get
            {
                // Returns null when the current item is some other IStorageItem type.
                return _storageItem as FileStorageItem;
            }
            set
            {
                StorageItem = value;
            }
        }

        public IStorageItem StorageItem
        {
            get { return _storageItem; }
            set
            {
                if (_storageItem != value)
                {
                    // The handler comes off the old item first; otherwise the old item would keep
                    // raising notifications on this view model and keep a reference to it.
                    if (_storageItem != null)
                    {
                        _storageItem.PropertyChanged -= file_PropertyChanged;
                    }

                    _storageItem = value;

                    if (_storageItem != null)
                    {
                        _storageItem.PropertyChanged += file_PropertyChanged;
                    }

                    if (_storageItem is ContentManagementFileItem)
                    {
                        IsFromExternalContent = true;
                    }
                    else
                    {
                        IsFromExternalContent = false;
                    }

                    // WikiPageID and ExternalURL are read from the item, so they are announced
                    // whenever the item is replaced.
                    RaisePropertyChanged("StorageItem");
                    RaisePropertyChanged("WikiPageID");
                    RaisePropertyChanged("ExternalURL");
                }
            }
        }

        public Nullable<Guid> WikiPageID
        {
            get
            {
                if (_storageItem is FileStorageItem)
                {
                    return (_storageItem as FileStorageItem).WikiPageID;
                }

                return null;
            }
        }

        public string ExternalURL
        {
            get
            {
                if (_storageItem is FileStorageItem)
                {
                    return (_storageItem as FileStorageItem).ExternalURL;
                }

                return null;
            }
        }

        public ISerializor LoadedObject
        {
            get
            {
                return _loadedObject;
            }
            set
            {
                if (_loadedObject != value)
                {
                    _loadedObject = value;
                    RaisePropertyChanged("LoadedObject");
                    // Details is rebuilt from the new object on every change, including a change
                    // to null; the helper decides what that gives.
                    Details = StorageItemDetailsHelper.GetDetails(LoadedObject);
                }
            }
        }

        public ObservableCollection<AssetSpecificDetails> Details
        {
            get { return _details; }
            set
            {
                if (_details != value)
                {
                    _details = value;
                    RaisePropertyChanged("Details");
                }
            }
        }

        public object ToolTip
        {
            get
            {
                return _toolTip;
            }
            set
            {
                if (_toolTip != value)
                {
                    _toolTip = value;
                    RaisePropertyChanged("ToolTip");
                }
            }
        }

        public string ToolTipHeader
        {
            get
            {
                return _toolTipHeader;
            }
            set
            {
                if (_toolTipHeader != value)
                {
                    _toolTipHeader = value;
                    RaisePropertyChanged("ToolTipHeader");
                }
            }
        }
        #endregion
        #region Event Handlers
        private void file_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // The item's change is raised again under the same name, which reaches bindings
                // because the pass-through properties here use the item's property names, such as
                // Name or DateModified.
                RaisePropertyChanged(e.PropertyName);
                // HasWikiPage depends on both values, so it needs its own notification.
                if (e.PropertyName == "WikiPageID" || e.PropertyName == "ExternalURL")
                {
                    RaisePropertyChanged("HasWikiPage");
                }

            }
            catch (Exception ex)
            {
                // Errors from listeners are reported here rather than passed back into the storage
                // item that raised the event.
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
        #endregion
        #region StorageItem Pass Through Properties

        public Guid ID
        {
            // ID and FileID both return the storage item's ID.
            get { return _storageItem.ID; }
        }

        public Guid FileID
        {
            get { return _storageItem.ID; }
        }

        public override string Name
        {
            get
            {
                return _storageItem.Name;
            }
            set
            {
                // The new name is written to the storage item rather than kept in this view model.
                if (_storageItem.Name != value)
                {
                    _storageItem.Name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        public override string Description
        {
            get
            {
                return _storageItem.Description;
            }
        }

        public override string TypeName
        {
            get
            {
                return _storageItem.TypeName;
            }
        }

        public bool IsWriteAllowed
        {
            get
            {
                return _storageItem.IsWriteAllowed;
            }
        }

        public string CreatedBy
        {
            get
            {
                return _storageItem.CreatedBy;
            }
        }

        public string ModifiedBy
        {
            get
            {
                return _storageItem.ModifiedBy;
            }
        }

        /// <summary>
        /// Gets the date the item was created
        /// </summary>
        public DateTime DateCreated
        {
            get { return _storageItem.DateCreated; }
        }

        /// <summary>
        /// Gets the date the item was modified
        /// </summary>
        public DateTime DateModified
        {
            get
            {
                return _storageItem.DateModified;
            }
        }

        public string SubTypeName
        {
            get
            {
                if (_storageItem is FileStorageItem)
                {
                    return (_storageItem as FileStorageItem).SubTypeName;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the version of the file
        /// </summary>
        public string Version
        {
            get
            {
                if (_storageItem is FileStorageItem)
                {
                    return (_storageItem as FileStorageItem).Version;
                }

                return null;
            }
        }

        public bool HasWikiPage
        {
            get
            {
                if (_storageItem is FileStorageItem)
                {
                    // && binds before ||, so this is true when ExternalURL is non-empty, or when
                    // WikiPageID has a value other than Guid.Empty; for example, a null URL with
                    // WikiPageID equal to Guid.Empty gives false.
                    return !String.IsNullOrEmpty((_storageItem as FileStorageItem).ExternalURL) || (_storageItem as FileStorageItem).WikiPageID != null && (_storageItem as FileStorageItem).WikiPageID.Value != Guid.Empty;
                }

                return false;
            }
        }

        public override string InnerTypeName
        {
            get
            {
                return "File";
            }
        }

        public string ParentFolderFullPath
        {
            get
            {
                return _parentFolderFullPath;
            }

            // Only the constructors assign the path.
            private set
            {
                if (_parentFolderFullPath != value)
                {
                    _parentFolderFullPath = value;
                    RaisePropertyChanged("ParentFolderFullPath");
                }
            }
        }

        /// <summary>
        /// Indicates whether or not the file is from external content
        /// </summary>
        public bool IsFromExternalContent
        {
            get { return _isFromExternalContent; }
            private set
            {
                if (_isFromExternalContent != value)
                {
                    _isFromExternalContent = value;
                    RaisePropertyChanged("IsFromExternalContent");
                }
            }
        }

        protected override string GetDisplayText()
        {
            return Name;
        }

        public void UnregisterEvents()
        {
            // Stops forwarding without clearing StorageItem; ReregisterEvents reverses it.
            if (StorageItem != null)
            {
                StorageItem.PropertyChanged -= file_PropertyChanged;
            }
        }

        public void ReregisterEvents()
        {
            if (StorageItem != null)
            {
                // Each call adds another subscription, so calls must alternate with
                // UnregisterEvents or every change is forwarded more than once.
                StorageItem.PropertyChanged += file_PropertyChanged;
                // HasWikiPage is raised because the wiki values may have changed while the handler
                // was detached.
                RaisePropertyChanged("HasWikiPage");
            }
        }
        #endregion
    }
}
