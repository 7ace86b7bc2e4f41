/*
 * Wraps one storage item for a list row, keeping the selection, checked and rename-edit flags here
 * while every descriptive property reads through to the item. Setting StorageItem detaches the
 * change handler from the old item, attaches it to the new one and then raises StorageItem, so the
 * item's own property changes reach the row's bindings as this view model's. With no item, text
 * properties give an empty string, dates give DateTime.MinValue and the flags derived from the
 * item give false.
 */
using System;
using System.ComponentModel;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// One row of the storage dialog's file list: a folder or file with the selection, checked and
    /// rename states that the list binds to. Name, type and dates read through to the storage item.
    /// </summary>
    public class StorageItemViewModel : INotifyPropertyChanged
    {
        private bool _isSelected;
        private bool _isChecked;
        private bool _isNameInEditMode;
        private IStorageItem _storageItem;
        /// <summary>
        /// True only while StorageItem_PropertyChanged is attached to _storageItem, so the handler
        /// is never attached twice or detached from an item that was never subscribed.
        /// </summary>
        private bool _eventsRegistered;

        public StorageItemViewModel(IStorageItem storageItem)
        {
            // Goes through the setter, so a non-null item is subscribed from the start; a null
            // item leaves nothing registered.
            StorageItem = storageItem;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The item shown; its property changes are raised as this view model's own.
        /// </summary>
        public IStorageItem StorageItem
        {
            get => _storageItem;
            set
            {
                if (_storageItem != value)
                {
                    // Detach before the field changes; otherwise the handler stays on the old
                    // item, and its later changes would still be raised by this row.
                    UnregisterEvents();
                    _storageItem = value;
                    // Attach only once the field holds the new item; for a null value this does
                    // nothing and the flag stays false.
                    ReregisterEvents();
                    RaisePropertyChanged(nameof(StorageItem));
                }
            }
        }

        public string SubTypeName => (StorageItem as FileStorageItem)?.SubTypeName ?? string.Empty;

        /// <summary>
        /// Stops passing on the item's changes (for a row that is taken out of a list).
        /// </summary>
        public void UnregisterEvents()
        {
            if (_eventsRegistered && _storageItem != null)
            {
                _storageItem.PropertyChanged -= StorageItem_PropertyChanged;
            }
            // Cleared even when there is no item, so a later ReregisterEvents attaches to whatever
            // item is current.
            _eventsRegistered = false;
        }

        public void ReregisterEvents()
        {
            if (!_eventsRegistered && _storageItem != null)
            {
                _storageItem.PropertyChanged += StorageItem_PropertyChanged;
                _eventsRegistered = true;
            }
        }

        private void StorageItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The item's property name is passed on unchanged, so bindings on the same-named
            // property of this row refresh.
            RaisePropertyChanged(e.PropertyName);
        }

        public Guid ID => StorageItem?.ID ?? Guid.Empty;

        public string Name
        {
            get => StorageItem?.Name ?? string.Empty;
            set
            {
                // Without an item, or when the name is unchanged, nothing is written or raised.
                if (StorageItem != null && StorageItem.Name != value)
                {
                    StorageItem.Name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        public string Description => StorageItem?.Description ?? string.Empty;

        public string TypeName => StorageItem?.TypeName ?? string.Empty;

        public string CreatedBy => StorageItem?.CreatedBy ?? string.Empty;

        public string ModifiedBy => StorageItem?.ModifiedBy ?? string.Empty;

        /// <summary>
        /// DateTime.MinValue stands for no item, since DateTime cannot be null.
        /// </summary>
        public DateTime DateCreated => StorageItem?.DateCreated ?? DateTime.MinValue;

        public DateTime DateModified => StorageItem?.DateModified ?? DateTime.MinValue;

        public bool IsFile => StorageItem is FileStorageItem;

        public bool IsFolder => StorageItem is FolderStorageItem;

        public bool IsDeleted => StorageItem != null && StorageItem.IsDeleted;

        public bool IsWriteAllowed => StorageItem != null && StorageItem.IsWriteAllowed;

        /// <summary>
        /// Content-management items (from a content connector) are external; everything else is local.
        /// </summary>
        public bool IsFromExternalContent => StorageItem is ContentManagementFileItem
            || StorageItem is ContentManagementFolderItem
            || StorageItem is ContentManagementConnectorRoot;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RaisePropertyChanged(nameof(IsSelected));
                }
            }
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    RaisePropertyChanged(nameof(IsChecked));
                }
            }
        }

        public bool IsNameInEditMode
        {
            get => _isNameInEditMode;
            set
            {
                if (_isNameInEditMode != value)
                {
                    _isNameInEditMode = value;
                    RaisePropertyChanged(nameof(IsNameInEditMode));
                }
            }
        }

        /// <summary>
        /// Tells the list that the item was renamed.
        /// </summary>
        public void NameChanged()
        {
            // Lets the list refresh Name after the item was renamed while its changes were not
            // passed on, for example after UnregisterEvents.
            RaisePropertyChanged(nameof(Name));
        }

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            // Name never returns null, so a row without an item shows an empty string.
            return Name;
        }
    }
}
