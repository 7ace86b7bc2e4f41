/*
 * Shows a tooltip describing a file or folder: it resolves the item from an ID and loads file
 * details in the background. Setting StorageItemID raises RequestStorageItemEvent so that an
 * ancestor can supply the item, and storing that item in StorageItem builds a FileViewModel or
 * FolderViewModel into CurrentViewModel. When the tooltip opens, the view model is shown with a
 * details, loading or folder template. A file that hasn't loaded starts a 500 ms timer, whose tick
 * runs a BackgroundWorker that fetches the object, and the completion handler then swaps in the
 * details or failure template. The worker and the UI share data only through the view model and
 * the session captured at construction.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Services;
    using PelneRex.Resonance.ClientFramework.Storage;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    using PelneRex.Resonance.ClientFramework.ViewModels;

    /// <summary>
    /// Tooltip control for storage items.
    /// </summary>
    public class StorageItemToolTip : ToolTip
    {
        /// <summary>
        /// The title dependency property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty
            = DependencyProperty.Register(
                "Title",
                typeof(string),
                typeof(StorageItemToolTip),
                new PropertyMetadata((string)null));

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title
        {
            get
            {
                return (string)this.GetValue(TitleProperty);
            }
            set
            {
                this.SetValue(TitleProperty, value);
            }
        }

        /// <summary>
        /// The current view model dependency property.
        /// </summary>
        public static readonly DependencyProperty CurrentViewModelProperty
            = DependencyProperty.Register(
                "CurrentViewModel",
                typeof(IStorageItemViewModel),
                typeof(StorageItemToolTip),
                new PropertyMetadata((IStorageItemViewModel)null));

        /// <summary>
        /// Gets or sets the storage item view model.
        /// </summary>
        public IStorageItemViewModel CurrentViewModel
        {
            get
            {
                return (IStorageItemViewModel)this.GetValue(CurrentViewModelProperty);
            }
            set
            {
                this.SetValue(CurrentViewModelProperty, value);
            }
        }

        /// <summary>
        /// The storage item ID property.
        /// </summary>
        public static readonly DependencyProperty StorageItemIDProperty
            = DependencyProperty.Register(
                "StorageItemID",
                typeof(Guid?),
                typeof(StorageItemToolTip),
                new PropertyMetadata(null, OnStorageItemIDChanged));

        /// <summary>
        /// Gets or sets the storage item ID for this control.
        /// </summary>
        public Guid? StorageItemID
        {
            get
            {
                return (Guid?)this.GetValue(StorageItemIDProperty);
            }
            set
            {
                this.SetValue(StorageItemIDProperty, value);
            }
        }

        /// <summary>
        /// Called when storage item ID changed statically.
        /// </summary>
        private static void OnStorageItemIDChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Dependency property callbacks are static, so this one forwards to the instance
            // method and routes any exception to the UI handler instead of letting it escape the
            // property system.
            try
            {
                if (sender is StorageItemToolTip)
                {
                    (sender as StorageItemToolTip).OnStorageItemIDChanged((Guid?)e.OldValue, (Guid?)e.NewValue);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Called when storage item ID changed.
        /// </summary>
        private void OnStorageItemIDChanged(Guid? oldValue, Guid? newValue)
        {
            try
            {
                // A null ID does nothing, so clearing StorageItemID leaves the current item and
                // view model in place.
                if (newValue != null && newValue.HasValue)
                {
                    // Skips the request when the item already held has this ID, so setting the
                    // same ID again causes no repeated lookup.
                    if (this.StorageItem == null || (this.StorageItem != null && this.StorageItem.ID != newValue.Value))
                    {
                        // The wait cursor covers the synchronous lookup below; the finally block
                        // resets it on every path, including when nothing was requested.
                        Mouse.OverrideCursor = Cursors.Wait;
                        // The routed event carries the ID up the element tree; RaiseEvent runs
                        // handlers synchronously, so whatever a handler stored in e.StorageItem
                        // can be read on the next line.
                        var e = new ResonanceEvents.StorageItemRoutedEventArgs(ResonanceEvents.RequestStorageItemEvent) { StorageItemID = newValue.Value };
                        this.RaiseEvent(e);
                        // SetCurrentValue changes the effective value without replacing a binding
                        // or local value on StorageItem, and it triggers OnStorageItemChanged.
                        this.SetCurrentValue(StorageItemProperty, e.StorageItem);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// The storage item dependency property.
        /// </summary>
        public static readonly DependencyProperty StorageItemProperty
            = DependencyProperty.Register(
                "StorageItem",
                typeof(IStorageItem),
                typeof(StorageItemToolTip),
                new PropertyMetadata(null, OnStorageItemChanged));

        /// <summary>
        /// Gets or sets the storage item for this control.
        /// </summary>
        public IStorageItem StorageItem
        {
            get
            {
                return (IStorageItem)this.GetValue(StorageItemProperty);
            }
            set
            {
                this.SetValue(StorageItemProperty, value);
            }
        }

        /// <summary>
        /// Called when storage item changed statically.
        /// </summary>
        private static void OnStorageItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is StorageItemToolTip)
                {
                    (sender as StorageItemToolTip).OnStorageItemChanged((IStorageItem)e.OldValue, (IStorageItem)e.NewValue);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Called when storage item changed.
        /// </summary>
        private void OnStorageItemChanged(IStorageItem oldValue, IStorageItem newValue)
        {
            try
            {
                // A null item leaves CurrentViewModel unchanged; any other item replaces it, and
                // an item that is neither a file nor a folder sets it to null.
                if (newValue != null)
                {
                    IStorageItemViewModel newViewModel = null;

                    // Get Our ViewModel's ready
                    if (newValue is FileStorageItem)
                    { 
                        newViewModel = new ViewModels.FileViewModel((FileStorageItem)newValue);
                    }
                    else if (newValue is FolderStorageItem)
                    {
                        // Folder view models are built with null as their second argument.
                        newViewModel = new ViewModels.FolderViewModel((FolderStorageItem)newValue, null);
                    }

                    this.CurrentViewModel = newViewModel;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// The timer used for waiting to pop a tooltip up for file items.
        /// </summary>
        private readonly DispatcherTimer _popupWaitTimer;

        /// <summary>
        /// The worker used for loading in serializor objects
        /// </summary>
        private readonly BackgroundWorker _serializorObjectLoaderWorker;

        /// <summary>
        /// The current session
        /// </summary>
        private readonly ClientSession _currentSession;

        /// <summary>
        /// Initialises the instance of the <see cref="StorageItemToolTip"/> class.
        /// </summary> 
        static StorageItemToolTip()
        {
            // Makes WPF look up the theme style keyed by this type instead of the base ToolTip
            // style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(StorageItemToolTip), new FrameworkPropertyMetadata(typeof(StorageItemToolTip)));
        }

        /// <summary>
        /// Initialises the instance of the <see cref="StorageItemToolTip"/> class.
        /// </summary>
        public StorageItemToolTip()
            : base()
        {
            // Setup our ToolTip Timer 
            _popupWaitTimer = new DispatcherTimer();
            // Delay before a file that hasn't loaded starts loading; the tick handler stops the
            // timer, so each Start yields one tick.
            _popupWaitTimer.Interval = TimeSpan.FromMilliseconds(500);
            _popupWaitTimer.Tick += new EventHandler(popupWaitTimer_Tick);

            // Setup our background worker 
            _serializorObjectLoaderWorker = new BackgroundWorker();
            // BackgroundWorker raises completion on the thread that called RunWorkerAsync, here
            // the UI thread, so the completed handler can touch the view model and templates.
            _serializorObjectLoaderWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(serializorObjectLoaderWorker_RunWorkerCompleted);
            _serializorObjectLoaderWorker.DoWork += new DoWorkEventHandler(serializorObjectLoaderWorker_DoWork);

            // In the designer no session is fetched, and _currentSession stays null.
            if (DesignerProperties.GetIsInDesignMode(this) == false)
            {
                _currentSession = ClientSessionHelper.CurrentSession;
            }
        }

        /// <summary>
        /// Called when ToolTip is opened.
        /// </summary>
        protected override void OnOpened(RoutedEventArgs e)
        {
            try
            {
                // The base runs first so that standard opening behaviour happens before the
                // content is replaced.
                base.OnOpened(e);

                var fileViewModel = this.CurrentViewModel as FileViewModel;

                if (fileViewModel != null)
                { 
                    // Copies the Title property onto the view model as the header the templates
                    // display.
                    this.CurrentViewModel.ToolTipHeader = this.Title;

                    var fileStorageItem = fileViewModel.StorageItem as FileStorageItem;

                    // Details show at once when the item has loaded or an earlier load already set
                    // LoadedObject; otherwise the loading template shows and a background load is
                    // scheduled.
                    if (fileStorageItem != null && (fileStorageItem.HasLoaded || fileViewModel.LoadedObject != null))
                    {
                        // Swap out to external file object
                        if (fileViewModel.LoadedObject == null)
                        {
                            // Runs on the UI thread and fetches from the session only the first
                            // time; later opens reuse LoadedObject.
                            ISerializor serializorObject = _currentSession.GetObject(fileStorageItem);
                            fileViewModel.LoadedObject = serializorObject;
                        }

                        // FindResource throws if the key is missing, and the catch below passes
                        // that exception to the UI handler.
                        SetCurrentValue(StorageItemToolTip.ContentTemplateProperty, (DataTemplate)this.FindResource("FileStorageItemDetailsToolTipTemplate"));
                        SetCurrentValue(StorageItemToolTip.ContentProperty, this.CurrentViewModel);
                    }
                    else
                    {
                        SetCurrentValue(StorageItemToolTip.ContentTemplateProperty, (DataTemplate)this.FindResource("FileStorageItemLoadingToolTipTemplate"));
                        SetCurrentValue(StorageItemToolTip.ContentProperty, this.CurrentViewModel);
                        // The actual load starts only when the timer ticks 500 ms later.
                        _popupWaitTimer.Start();
                    }
                }
                else
                {
                    // Folders need no background load, so their view model is shown at once with
                    // the folder template.
                    var folderViewModel = this.CurrentViewModel as FolderViewModel;

                    if (folderViewModel != null)
                    {
                        this.CurrentViewModel.ToolTipHeader = this.Title;
                        SetCurrentValue(StorageItemToolTip.ContentTemplateProperty, (DataTemplate)this.FindResource("FolderViewModelToolTipTemplate"));
                        SetCurrentValue(StorageItemToolTip.ContentProperty, folderViewModel);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        protected void popupWaitTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first makes the timer fire once for each start.
                _popupWaitTimer.Stop();

                if (this.CurrentViewModel != null)
                {
                    // A load already in progress isn't restarted, since RunWorkerAsync throws when
                    // the worker is busy.
                    if (!_serializorObjectLoaderWorker.IsBusy)
                    {
                        // The storage item goes in as e.Argument, so DoWork never reads dependency
                        // properties off the UI thread.
                        _serializorObjectLoaderWorker.RunWorkerAsync(this.CurrentViewModel.StorageItem);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread with no try/catch, so any exception reaches the completed
        /// handler as e.Error. The type of the argument picks one of three loads, checked in the
        /// order shown.
        /// </summary>
        protected void serializorObjectLoaderWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var originalFileItem = e.Argument as ContentManagementFileItem;

            if (originalFileItem != null)
            {
                // A partly loaded content-management item is filled in from the storage item
                // service before it is returned; a fully loaded one is returned unchanged.
                if (originalFileItem.IsPartLoaded)
                {
                    originalFileItem.UpdateItem(StorageItemService.GetExternalContentFileDetails(originalFileItem));
                }

                e.Result = originalFileItem;
            }
            else
            {
                var serializationCollectionFileItem = e.Argument as SerializationCollectionFileItem;

                if (serializationCollectionFileItem != null)
                {
                    // Collection items are read from the session's object store by their ID.
                    e.Result = _currentSession.SessionObjects.GetSpecificObject(serializationCollectionFileItem.ID);
                }
                else
                {
                    var fileItem = e.Argument as FileStorageItem;

                    if (fileItem != null)
                    {
                        // A deleted file yields a null result, as does a file whose object the
                        // session returns as null.
                        if (!fileItem.IsDeleted)
                        {
                            // Load the actual File
                            FileStorageItem file = StorageItemHelper.LoadFileStorageItem(_currentSession, fileItem.ID);
                            ISerializor serializorObject = _currentSession.GetObject(fileItem);

                            if (serializorObject != null)
                            {
                                ISerializor externalFile = serializorObject;
                                e.Result = externalFile;
                            }
                            else
                            {
                                e.Result = null;
                            }
                        }
                        else
                        {
                            e.Result = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. On failure it clears the view model and shows the
        /// failed template. On success it either converts a content-management item to an
        /// ExternalFileObject with asset details, or stores a serializor object directly.
        /// </summary>
        protected void serializorObjectLoaderWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (this.CurrentViewModel != null)
                    {
                        this.CurrentViewModel.LoadedObject = null;
                        this.CurrentViewModel.Details = null;
                    }
                    // ContentProperty stays as the view model; only the template changes.
                    SetCurrentValue(StorageItemToolTip.ContentTemplateProperty, (DataTemplate)this.FindResource("FileStorageItemFailedToolTipTemplate"));
                }
                else if (!e.Cancelled)
                {
                    // A content-management result is checked before the general ISerializor case.
                    var contentManagementFile = e.Result as ContentManagementFileItem;

                    if (contentManagementFile != null)
                    {
                        ExternalFileObject externalObject = DigitalAssetHelper.ClientConvertToExternalFileObject(contentManagementFile, this._currentSession);

                        if (this.CurrentViewModel != null)
                        {
                            this.CurrentViewModel.LoadedObject = externalObject;
                            this.CurrentViewModel.Details = StorageItemDetailsHelper.GetStorageItemAssetDetails(contentManagementFile, false);

                            SetCurrentValue(StorageItemToolTip.ContentTemplateProperty, (DataTemplate)this.FindResource("FileStorageItemDetailsToolTipTemplate"));
                        }
                    }
                    else if (!e.Cancelled)
                    {
                        // A null result or a missing view model leaves the loading template in
                        // place.
                        ISerializor serializorObject = e.Result as ISerializor;

                        if (serializorObject != null && this.CurrentViewModel != null)
                        {
                            this.CurrentViewModel.LoadedObject = serializorObject;
                            SetCurrentValue(StorageItemToolTip.ContentTemplateProperty, (DataTemplate)this.FindResource("FileStorageItemDetailsToolTipTemplate"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
