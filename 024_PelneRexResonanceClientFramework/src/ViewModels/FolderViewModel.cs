/*
 * Presents a storage folder, or a set of root folders, as a node in a WPF tree and keeps its
 * Children in step with the underlying collections. Setting StorageItem builds a child view model
 * for each content item through AddChild, subscribes to the folder's PropertyChanged and to its
 * Contents' CollectionChanged, and computes Details. Later collection changes arrive in
 * OnContentsCollectionChanged, which moves them onto the dispatcher thread before
 * HandleCollectionChanged edits Children; ApplySorting then puts a sort on the default collection
 * view. UnregisterEvents and ReregisterEvents detach and reattach the whole subtree recursively.
 * Reattaching first calls ReSyncChildren, so changes missed while detached are reconciled before
 * listening resumes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Storage;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Serialization;
using mso = PelneRex.Client.Globalization.Shared;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Most read-only properties read from the wrapped item and fall back to an empty string,
    /// Guid.Empty or DateTime.MinValue when no item is set.
    /// </summary>
    public class FolderViewModel : TreeViewItemViewModel, IStorageItemViewModel
    {
        /// <summary>
        /// Only a FolderStorageItem gets children and event subscriptions; any other IStorageItem
        /// is held and only read through the delegating properties.
        /// </summary>
        private IStorageItem _folder;

        /// <summary>
        /// Set only by the root-collection constructor. When present, ReSyncChildren reconciles
        /// against it instead of the folder's Contents, and the register and unregister methods
        /// also attach to and detach from its CollectionChanged.
        /// </summary>
        private readonly ObservableCollection<FolderStorageItem> _rootFolders;

        /// <summary>
        /// Starts true because the constructors subscribe while they build. It guards
        /// UnregisterEvents and ReregisterEvents, so repeated calls neither detach twice nor add a
        /// second handler.
        /// </summary>
        private bool _eventsRegistered = true;
        
        private ObservableCollection<AssetSpecificDetails> _details;

        private object _toolTip;

        private bool _isFromExternalContent;
        private string _toolTipHeader;


        

        /// <summary>
        /// Builds a node with no wrapped item. The name argument is not stored, so Name reads as an
        /// empty string.
        /// </summary>
        public FolderViewModel(string name) : base(null, false)
        {
        }

        /// <summary>
        /// Builds a wrapper whose single child is an expanded root node named mso.RootFolder with
        /// Guid.Empty as its ID. That child holds the shared folder collection, so the top-level
        /// folders appear beneath it.
        /// </summary>
        public FolderViewModel(string name, ObservableCollection<FolderStorageItem> folders) : base(null, false)
        {
            var folderViewModel = new FolderViewModel(folders, this) { IsExpanded = true };
            folderViewModel.StorageItem = new FolderStorageItem()
            {
                Name = mso.RootFolder,
                ID = Guid.Empty
            };
            Children.Add(folderViewModel);
        }

        /// <summary>
        /// Adds a child for each folder and subscribes to the collection, so later additions or
        /// removals in folders flow through HandleCollectionChanged.
        /// </summary>
        public FolderViewModel(ObservableCollection<FolderStorageItem> folders, FolderViewModel parentFolder = null) : base(parentFolder, false)
        {
            _rootFolders = folders;
            // Holding the collection's lock while copying and subscribing serialises this work
            // with any other code that locks the same collection object.
            lock (_rootFolders)
            {
                foreach (var folder in _rootFolders)
                {
                    Children.Add(new FolderViewModel(folder, this));
                }

                _rootFolders.CollectionChanged += OnContentsCollectionChanged;
            }
        }

        /// <summary>
        /// The StorageItem setter does the work. Any failure there is rethrown as the view-model
        /// creation exception, with the original as its inner exception.
        /// </summary>
        public FolderViewModel(
            FolderStorageItem folder,
            FolderViewModel parentFolder)
            : base(parentFolder, true)
        {
            try
            {
                StorageItem = folder;
            }
            catch (Exception ex)
            {
                throw ViewModelPelneRexException.FailedToCreateTheFolderViewModel(ex);
            }
        }

        /// <summary>
        /// Returns null when the wrapped item is not a FolderStorageItem. Setting it goes through
        /// StorageItem, so the event subscriptions are handled in one place.
        /// </summary>
        public FolderStorageItem FolderStorageItem
        {
            get
            {
                if (_folder is FolderStorageItem fsi)
                {
                    return fsi;
                }
                return null;
            }
            set 
            {
                StorageItem = value;
            }
        }

        public IStorageItem StorageItem
        {
            get => _folder;
            set
            {
                // Assigning the same reference does nothing. Otherwise the handlers on the
                // previous folder are removed before the new one is wired, so a node never listens
                // to two folders through this setter.
                if (_folder != value)
                {
                    if (_folder != null && _folder is FolderStorageItem)
                    {
                        _folder.PropertyChanged -= OnFolderPropertyChanged;
                        (_folder as FolderStorageItem).Contents.CollectionChanged -= OnContentsCollectionChanged;
                    }

                    _folder = value;

                    if (_folder != null && _folder is FolderStorageItem)
                    {
                        // Contents is enumerated under its own lock, so a writer that locks the
                        // same collection cannot change it during the loop.
                        lock ((_folder as FolderStorageItem).Contents)
                        {
                            foreach (var child in (_folder as FolderStorageItem).Contents)
                            {
                                AddChild(child);
                            }
                        }
                        // Sorting works on the collection view; Children itself is not reordered.
                        ApplySorting();

                        _folder.PropertyChanged += OnFolderPropertyChanged;
                        (_folder as FolderStorageItem).Contents.CollectionChanged += OnContentsCollectionChanged;

                        // Details are computed from this view model after its children have been
                        // added.
                        Details = PelneRex.Resonance.ClientFramework.Helpers.StorageItemDetailsHelper.GetDetails(this);
                    }

                    // This check runs for any item type, so IsFromExternalContent also updates for
                    // items that are not a FolderStorageItem.
                    if (_folder is ContentManagementFolderItem || _folder is ContentManagementConnectorRoot)
                    {
                        IsFromExternalContent = true;
                    }
                    else
                    {
                        IsFromExternalContent = false;
                    }
                }
            }
        }

        /// <summary>
        /// Folders have no wiki page or external link, so both always return null.
        /// </summary>
        public Guid? WikiPageID => null;

        public string ExternalURL => null;

        public ObservableCollection<AssetSpecificDetails> Details
        {
            get => _details;
            set
            {
                if (_details != value)
                {
                    _details = value;

                    RaisePropertyChanged(nameof(Details));
                }
            }
        }

        public object ToolTip
        {
            get => _toolTip;
            set
            {
                if (_toolTip == value)
                {
                    return;
                }

                _toolTip = value;
                RaisePropertyChanged(nameof(ToolTip));
            }
        }

        /// <summary>
        /// Gives Guid.Empty when nothing is wrapped; the synthetic root node built in the
        /// name-and-folders constructor uses that same value as its ID.
        /// </summary>
        public Guid ID => _folder?.ID ?? Guid.Empty;

        public override string Name
        {
            get => _folder?.Name ?? string.Empty;
            set
            {
                // With no wrapped item the setter does nothing. Otherwise the new name is written
                // through to the storage item itself.
                if (_folder != null
                && _folder.Name != value)
                {
                    _folder.Name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        public override string Description => _folder?.Description ?? string.Empty;

        public override string TypeName => _folder?.TypeName ?? string.Empty;

        public virtual bool IsWriteAllowed => _folder != null && _folder.IsWriteAllowed;

        public string CreatedBy => _folder?.CreatedBy ?? string.Empty;

        public string ModifiedBy => _folder?.ModifiedBy ?? string.Empty;

        public DateTime DateCreated => _folder?.DateCreated ?? DateTime.MinValue;

        public DateTime DateModified => _folder?.DateModified ?? DateTime.MinValue;

        /// <summary>
        /// This constant is the first sort key used by ApplySorting.
        /// </summary>
        public override string InnerTypeName => "Folder";

        public bool IsFromExternalContent
        {
            get => _isFromExternalContent;
            private set
            {
                if (_isFromExternalContent == value)
                {
                    return;
                }

                _isFromExternalContent = value;
                RaisePropertyChanged(nameof(IsFromExternalContent));
            }
        }

        public string ToolTipHeader
        {
            get => _toolTipHeader;
            set
            {
                if (_toolTipHeader == value)
                {
                    return;
                }

                _toolTipHeader = value;
                RaisePropertyChanged(nameof(ToolTipHeader));
            }
        }



        /// <summary>
        /// Folders never expose a loaded object, and any assignment is discarded.
        /// </summary>
        public ISerializor LoadedObject { get => null; set { } }

        /// <summary>
        /// Re-raises each property change of the wrapped folder under the same name. Bindings to
        /// the delegating properties, such as Name or DateModified, then refresh.
        /// </summary>
        private void OnFolderPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                RaisePropertyChanged(e.PropertyName);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Collection changes can come from any thread. On the dispatcher thread they are applied
        /// at once; from any other thread they are queued with BeginInvoke, so the raising thread
        /// does not wait.
        /// </summary>
        private void OnContentsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (Application.Current.Dispatcher.Thread == System.Threading.Thread.CurrentThread)
                {
                    HandleCollectionChanged(e);
                }
                else
                {
                    // The event args are captured and processed later. An exception thrown inside
                    // the queued call is caught by HandleCollectionChanged's own handler, not by
                    // the catch here.
                    Application.Current.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new Action(() =>
                        {
                            HandleCollectionChanged(e);
                        }));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Mirrors one change of the source collection onto Children, then makes sure the view is
        /// sorted.
        /// </summary>
        private void HandleCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        // Items that are not IStorageItem are skipped. AddChild also ignores items
                        // that are neither folders nor files.
                        foreach (var addition in e.NewItems)
                        {
                            if (addition is IStorageItem storageItem)
                            {
                                AddChild(storageItem);
                            }
                        }
                        break;

                    case NotifyCollectionChangedAction.Move:
                        // Moves by the source collection's indexes, so it relies on Children being
                        // in the same order as that collection.
                        this.Children.Move(e.OldStartingIndex, e.NewStartingIndex);
                        break;

                    case NotifyCollectionChangedAction.Remove:
                        // Removal matches children by ID, unlike ReSyncChildren, which matches by
                        // reference. ToList takes a snapshot of the matches so Children is not
                        // changed while it is being enumerated. Children of other view-model types
                        // are never removed here.
                        var removalsA = this.Children.Where(child =>
                            ((child is FolderViewModel folderVM) && e.OldItems.Cast<IStorageItem>().Select(oldItem => oldItem.ID).Contains(folderVM.ID))
                            || ((child is FileViewModel fileVM) && e.OldItems.Cast<IStorageItem>().Select(oldItem => oldItem.ID).Contains(fileVM.ID))
                        ).ToList();

                        foreach (var child in removalsA)
                        {
                            Children.Remove(child);
                        }
                        break;

                    case NotifyCollectionChangedAction.Reset:
                        // A Reset raised by ObservableCollection carries neither OldItems nor
                        // NewItems, so it reaches the Clear below. When a source does supply these
                        // lists, they are applied the same way as Remove and Add.
                        if (e.OldItems != null)
                        {
                            var removalsB = this.Children.Where(child =>
                            ((child is FolderViewModel folderVM) && e.OldItems.Cast<IStorageItem>().Select(oldItem => oldItem.ID).Contains(folderVM.ID))
                            || ((child is FileViewModel fileVM) && e.OldItems.Cast<IStorageItem>().Select(oldItem => oldItem.ID).Contains(fileVM.ID))
                            ).ToList();

                            foreach (var child in removalsB)
                            {
                                Children.Remove(child);
                            }
                        }

                        if (e.NewItems != null)
                        {
                            foreach (var addition in e.NewItems)
                            {
                                if (addition is IStorageItem storageItem)
                                {
                                    AddChild(storageItem);
                                }
                            }
                        }


                        if (e.OldItems == null && e.NewItems == null)
                        {
                            Children.Clear();
                        }
                        break;
                }

                // Runs after every action, including Move and Reset. ApplySorting adds its sort
                // keys only the first time.
                ApplySorting();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Detaches this node's handlers from the root collection and from the folder, then
        /// recurses into folder and file children. The flag turns a second call into a no-op.
        /// </summary>
        public void UnregisterEvents()
        {
            if (_eventsRegistered)
            {
                if (_rootFolders != null)
                {
                    _rootFolders.CollectionChanged -= OnContentsCollectionChanged;
                }

                if (StorageItem != null && StorageItem is FolderStorageItem)
                {
                    StorageItem.PropertyChanged -= OnFolderPropertyChanged;

                    if ((StorageItem as FolderStorageItem).Contents != null)
                    {
                        (StorageItem as FolderStorageItem).Contents.CollectionChanged -= OnContentsCollectionChanged;
                    }
                }

                foreach (var child in Children)
                {
                    if (child is FolderViewModel)
                    {
                        (child as FolderViewModel).UnregisterEvents();
                    }
                    else if (child is FileViewModel fileViewModel)
                    {
                        fileViewModel.UnregisterEvents();
                    }
                }

                _eventsRegistered = false;
            }
        }

        public void ReregisterEvents()
        {
            if (!_eventsRegistered)
            {
                // Reconciling first makes items added or removed while the node was detached show
                // up before listening resumes. Only then does it resubscribe and recurse into the
                // resulting children.
                ReSyncChildren();

                if (_rootFolders != null)
                {
                    _rootFolders.CollectionChanged += OnContentsCollectionChanged;
                }

                if (StorageItem != null && StorageItem is FolderStorageItem)
                {
                    StorageItem.PropertyChanged += OnFolderPropertyChanged;

                    if ((StorageItem as FolderStorageItem).Contents != null)
                    {
                        (StorageItem as FolderStorageItem).Contents.CollectionChanged += OnContentsCollectionChanged;
                    }
                }

                foreach (var child in Children)
                {
                    if (child is FolderViewModel)
                    {
                        (child as FolderViewModel).ReregisterEvents();
                    }
                    else if (child is FileViewModel)
                    {
                        (child as FileViewModel).ReregisterEvents();
                    }
                }

                _eventsRegistered = true;
            }

        }

        private void ApplySorting()
        {
            // Sorts the default WPF view over Children by InnerTypeName descending, then by
            // TypeName and Name ascending. Keys are added only when the view has none, so repeated
            // calls do not stack duplicate descriptions; a view that cannot sort is left
            // unchanged.
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(this.Children);
            if ((collectionView != null)
                && collectionView.CanSort
                && collectionView.SortDescriptions.Count == 0)
            {
                collectionView.SortDescriptions.Add(new SortDescription("InnerTypeName", System.ComponentModel.ListSortDirection.Descending));
                collectionView.SortDescriptions.Add(new SortDescription("TypeName", System.ComponentModel.ListSortDirection.Ascending));
                collectionView.SortDescriptions.Add(new SortDescription("Name", System.ComponentModel.ListSortDirection.Ascending));
            }
        }

        protected override string GetDisplayText()
        {
            // The tree shows the folder name.
            return Name;
        }

        protected override void LoadChildren()
        {
            try
            {
                // Children are requested from outside through the request event. Any failure is
                // rethrown wrapped as the load-children exception.
                this.RaiseRequestViewModelChildren();
            }
            catch (Exception ex)
            {
                throw ViewModelPelneRexException.FailedToLoadChildrenFoldersAndFilesForCurrentFolder(ex);
            }
        }

        /// <summary>
        /// Creates a FolderViewModel or FileViewModel for the item, with this node as parent, and
        /// ignores other item types. Off the dispatcher thread the add is queued, so the child may
        /// not be in Children yet when this method returns.
        /// </summary>
        private void AddChild(
            IStorageItem newChild)
        {
            if (newChild is FolderStorageItem folder)
            {
                if (Application.Current.Dispatcher.Thread == System.Threading.Thread.CurrentThread)
                {
                    Children.Add(new FolderViewModel(folder, this));
                }
                else
                {
                    // An exception in the queued add cannot reach the caller, so it is handled
                    // inside the action.
                    Application.Current.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new Action(() =>
                        {
                            try
                            {
                                Children.Add(new FolderViewModel(folder, this));
                            }
                            catch (Exception ex)
                            {
                                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                            }
                        }));
                }
            }
            else if (newChild is FileStorageItem file)
            {
                if (Application.Current.Dispatcher.Thread == System.Threading.Thread.CurrentThread)
                {
                    Children.Add(new FileViewModel(file, this));
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new Action(() =>
                        {
                            try
                            {
                                Children.Add(new FileViewModel(newChild as FileStorageItem, this));
                            }
                            catch (Exception ex)
                            {
                                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                            }
                        }));
                }
            }
        }

        /// <summary>
        /// Searches only direct children. It returns the first folder whose ID matches, or null
        /// when none does.
        /// </summary>
        public FolderViewModel GetFolderViewModel(Guid folderID)
        {
            try
            {
                var childFolders =
                    from folderView in this.Children
                    where folderView is FolderViewModel && ((FolderViewModel)folderView).ID == folderID
                    select folderView as FolderViewModel;

                return childFolders.FirstOrDefault<FolderViewModel>();
            }
            catch (Exception ex)
            {
                throw ViewModelPelneRexException.FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel(ex);
            }
        }


        /// <summary>
        /// Reconciles the children with folder.Contents, or with the root folder collection when
        /// this node has one, by reference equality, not by ID. Stale
        /// children are detached and removed, then missing items are added.
        /// </summary>
        public void ReSyncChildren()
        {
            try
            {
                if (StorageItem != null && StorageItem is FolderStorageItem)
                {
                    var folder = (FolderStorageItem)StorageItem;
                    // The root collection takes precedence over the folder's Contents when both
                    // exist. The lock object is chosen the same way.
                    IEnumerable<IStorageItem> contents = _rootFolders != null ? _rootFolders : folder.Contents.Cast<IStorageItem>();
                    object contentsLock = _rootFolders != null ? _rootFolders : folder.Contents;
                    // ToList builds the full stale list before any removal, so Children is not
                    // changed while the query runs. Each removed child is unregistered first, so
                    // its handlers stop reacting to the old items.
                    var childrenToRemove = Children.Where(childViewModel =>
                        ((childViewModel is FolderViewModel) && !contents.Contains((childViewModel as FolderViewModel).StorageItem))
                        || ((childViewModel is FileViewModel) && !contents.Contains((childViewModel as FileViewModel).StorageItem))
                        ).ToList();

                    foreach (var childRemoved in childrenToRemove)
                    {
                        if (childRemoved is FolderViewModel)
                        {
                            (childRemoved as FolderViewModel).UnregisterEvents();
                        }

                        if (childRemoved is FileViewModel)
                        {
                            (childRemoved as FileViewModel).UnregisterEvents();
                        }

                        this.Children.Remove(childRemoved);
                    }

                    // The query is lazy. It runs inside the lock below, after the removals, and
                    // rereads Children for each item, so a child added synchronously by AddChild
                    // is seen by the later checks.
                    var childrenAdded = contents.Where(storageItem =>
                        (storageItem is FolderStorageItem && !Children.Where(childViewModel => childViewModel is FolderViewModel)
                            .Select(childViewModel => (childViewModel as FolderViewModel)?.StorageItem)
                            .Contains(storageItem))
                         || (storageItem is FileStorageItem && !Children.Where(childViewModel => childViewModel is FileViewModel)
                            .Select(childViewModel => (childViewModel as FileViewModel)?.StorageItem)
                            .Contains(storageItem)));

                    lock (contentsLock)
                    {
                        foreach (var child in childrenAdded)
                        {
                            AddChild(child);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures are reported rather than rethrown, so ReregisterEvents carries on after
                // a failed resync.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }

}
