/*
 * Provides a base WPF page that edits one ISerializor item of type T at a time and ties that item
 * into creating, opening, saving, closing and title display. CurrentItem is the shared state: its
 * setter moves the PropertyChanged subscription from the old item to the new one, refreshes the
 * title and calls OnCurrentItemChanged, while Loaded and Unloaded attach or detach that same
 * subscription, tracked by _areEventsRegistered. InitialiseAfterShow runs a BackgroundWorker that
 * loads root folders, resolution levels, document database definitions and common tables from
 * CurrentSession before the subclass hooks run. Commands route through CommandBinding_Executed
 * into Control_CreateNewItem, Control_OpenItem and Control_SaveItem; creating and opening first
 * run CheckForDirtyItem, so unsaved changes are saved, discarded or the action is cancelled.
 * Derived pages change behaviour through the empty virtual On... hooks.
 */
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Input;
using PelneRex.Client.Globalization;
using PelneRex.Client.Exceptions;
using PelneRex.Client;

namespace PelneRex.Resonance.ClientFramework
{
    using Globalization = global::PelneRex.Client.Globalization;
    /// <summary>
    /// Restricted to Windows because it relies on WPF types such as Dispatcher, Mouse and
    /// MessageBox; T must be a reference type implementing ISerializor so it can be null-checked
    /// and cast from session loads.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public abstract class SerializorClientPage<T> : ClientPage where T : class, ISerializor
    {
        /// <summary>
        /// Tracks whether CurrentItem_PropertyChanged is currently attached to _currentItem, so
        /// Loaded and Unloaded never attach it twice or detach a handler that is not attached.
        /// </summary>
        private bool _areEventsRegistered = false;
        private T _currentItem;
        private string _pageTitle;
        /// <summary>
        /// Filled during background initialisation with a leading not-set entry followed by the
        /// session's resolution levels.
        /// </summary>
        private ResolutionLevels _resolutionLevels;
        private DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinitions _documentDatabaseDefinitions;
        /// <summary>
        /// Holds only the common tables of the session's DatabaseTableCollection and stays null
        /// when the session returns no collection.
        /// </summary>
        private List<DatabaseTable> _databaseTables;
        private bool _isHelperPanelVisible;

        /// <summary>
        /// Sets defaults that subclasses can overwrite: ItemName feeds dialog captions and error
        /// messages, and ItemTypeName is the type passed to the open dialog. The Loaded and
        /// Unloaded handlers keep the item subscription in step with the page entering and leaving
        /// the visual tree.
        /// </summary>
        protected SerializorClientPage()
        {
            ItemName = Globalization.Shared.Item;
            ItemTypeName = "ItemType";
            IsHelperPanelVisible = true;

            Loaded += SerializorClientPage_Loaded;
            Unloaded += SerializorClientPage_Unloaded;
        }

        /// <summary>
        /// The setter has no equality check, so assigning the same instance again still runs the
        /// full sequence: unsubscribe from the old item, subscribe to the new one, refresh the
        /// title, raise PropertyChanged, then call OnCurrentItemChanged.
        /// </summary>
        public T CurrentItem
        {
            get => _currentItem;
            set
            {
                // Detaching before the reference is replaced stops the old item from keeping this
                // page alive and from changing its title.
                if (_currentItem != null)
                {
                    _currentItem.PropertyChanged -= CurrentItem_PropertyChanged;
                    _areEventsRegistered = false;
                }

                _currentItem = value;

                if (_currentItem != null)
                {
                    _currentItem.PropertyChanged += CurrentItem_PropertyChanged;
                    _areEventsRegistered = true;
                }

                // The title refresh is queued before subscribers and OnCurrentItemChanged run; the
                // title text itself is built later on the dispatcher.
                UpdatePageTitle();

                RaisePropertyChanged(nameof(CurrentItem));

                // Only a UserException from the subclass hook is reported here; any other
                // exception reaches whoever assigned the property.
                try
                {
                    OnCurrentItemChanged();
                }
                catch (UserException ex)
                {
                    AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                }
            }
        }

        /// <summary>
        /// Changes raised off the UI thread are dropped rather than marshalled, so neither the
        /// title nor OnCurrentItemPropertyChanged sees them. Only Name and PersistanceState feed
        /// the title, because those are the values UpdatePageTitle prints; every other change goes
        /// straight to the hook. Exceptions are reported and swallowed so a failing hook cannot
        /// break the item's notification.
        /// </summary>
        private void CurrentItem_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (!Dispatcher.CheckAccess())
                {
                    // It's not the right thread, skip it.
                    return;
                }

                // Handle to check whether certain properties changed.
                if (e.PropertyName == "Name" || e.PropertyName == "PersistanceState")
                {
                    UpdatePageTitle();
                }

                OnCurrentItemPropertyChanged(sender, e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Called on the UI thread for each property change of the current item, after any title
        /// refresh.
        /// </summary>
        protected virtual void OnCurrentItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Used in dialog captions, status bar text and error messages, for example the open dialog
        /// caption built from the open text plus ItemName.
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// Passed as the type argument to the open-item dialog.
        /// </summary>
        public string ItemTypeName { get; set; }

        /// <summary>
        /// Setting a different value re-runs UpdatePageTitle, which appends this text after the
        /// item name and dirty marker, or shows it alone when no item is loaded.
        /// </summary>
        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                if (_pageTitle != value)
                {
                    _pageTitle = value;
                    UpdatePageTitle();
                }
            }
        }

        /// <summary>
        /// Assigned once by the initialisation worker; unlike the properties below it raises no
        /// change notification.
        /// </summary>
        public ObservableCollection<FolderStorageItem> RootFolders { get; set; }

        /// <summary>
        /// This setter and the three that follow ignore assignment of the value already held and
        /// otherwise raise PropertyChanged.
        /// </summary>
        public ResolutionLevels ResolutionLevels
        {
            get { return _resolutionLevels; }
            set
            {
                if (_resolutionLevels == value)
                {
                    return;
                }

                _resolutionLevels = value;
                RaisePropertyChanged(nameof(ResolutionLevels));
            }
        }

        public DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinitions DocumentDatabaseDefinitions
        {
            get { return _documentDatabaseDefinitions; }
            set
            {
                if (_documentDatabaseDefinitions == value)
                {
                    return;
                }

                _documentDatabaseDefinitions = value;
                RaisePropertyChanged(nameof(DocumentDatabaseDefinitions));
            }
        }

        public List<DatabaseTable> DatabaseTables
        {
            get { return _databaseTables; }
            set
            {
                if (_databaseTables == value)
                {
                    return;
                }

                _databaseTables = value;
                RaisePropertyChanged(nameof(DatabaseTables));
            }
        }

        /// <summary>
        /// Set true by the constructor and by a CreateNewItem command whose parameter is
        /// "showHelper".
        /// </summary>
        public bool IsHelperPanelVisible
        {
            get { return _isHelperPanelVisible; }
            set
            {
                if (_isHelperPanelVisible == value)
                {
                    return;
                }

                _isHelperPanelVisible = value;
                RaisePropertyChanged(nameof(IsHelperPanelVisible));
            }
        }

        /// <summary>
        /// Decides whether the given object refers to the same stored file as CurrentItem. It
        /// accepts a FileStorageItem directly or an ISerializor that has a StorageItem; anything
        /// else, or having no current item, gives false. The field compared, ID or
        /// VersionControlID, depends on whether the plugin for CurrentItem.TypeName allows earlier
        /// versions to be opened. Failures are wrapped in a ClientPelneRexException rather than
        /// shown to the user.
        /// </summary>
        public override bool ContainsItem(object item)
        {
            try
            {
                if (CurrentItem != null)
                {
                    FileStorageItem serializorFileItem;

                    if (item is FileStorageItem)
                    {
                        serializorFileItem = (FileStorageItem)item;
                    }
                    else if ((item is ISerializor) && (((ISerializor)item).StorageItem != null))
                    {
                        serializorFileItem = ((ISerializor)item).StorageItem;
                    }
                    else
                    {
                        return false;
                    }

                    // If this file type supports multiple versions...
                    if (ClientPlugins.CanPreviousVersionBeOpened(CurrentItem.TypeName))
                    {
                        // ... then all versions of this file must use the same ID on disk.
                        if (CurrentItem.ID == serializorFileItem.ID)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // The file type only ever supports one version, so the version control ID and the
                        // file's actual ID need to matcch in order to report success.
                        if (CurrentItem.VersionControlID == serializorFileItem.VersionControlID)
                        {
                            return true;
                        }
                    }

                    return false;
                }

                return false;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToDetermineIfThisPageContainsStorageItemProvided(ex);
            }
        }

        /// <summary>
        /// Sealed so every page uses the same sequence: OnBeforeInitialisation runs synchronously
        /// on the calling thread, then the worker loads shared data in the background and
        /// RunWorkerCompleted dispatches to the completion or failure hook. Both handlers are
        /// attached before RunWorkerAsync, so the completion event cannot be missed.
        /// </summary>
        public sealed override void InitialiseAfterShow()
        {
            try
            {
                var worker = new BackgroundWorker();
                worker.DoWork += InitialisationWorker_DoWork;
                worker.RunWorkerCompleted += InitialisationWorker_RunWorkerCompleted;
                OnBeforeInitialisation();
                worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToInitializePageAfterItHasBeenShown(ex);
            }
        }

        /// <summary>
        /// Returns true when the page may close. Without a session, a user or access rights, no
        /// save check is made and closing is allowed. Otherwise CheckForDirtyItem must succeed
        /// (clean, saved, discarded or written to recovery storage) and OnBeforePageClosed must not
        /// set Cancel. For example, a dirty item whose save prompt is answered Cancel returns false
        /// and the page stays open.
        /// </summary>
        public sealed override bool BeforePageClosed(bool useRecoveryStorage)
        {
            try
            {
                if (CurrentSession != null && CurrentUser != null && CanUserAccess(CurrentUser))
                {
                    var status = CheckForDirtyItem(useRecoveryStorage);
                    if (status)
                    {
                        // Only items that expose ITextContent are touched; their
                        // RegionCodeOverride is set to "Default" before the close hook runs.
                        if (CurrentItem is Process.Interactions.Offers.ITextContent textContent)
                        {
                            textContent.RegionCodeOverride = "Default";
                        }

                        // A new CancelEventArgs starts with Cancel false, so the page closes
                        // unless an override sets it.
                        var e = new CancelEventArgs();
                        OnBeforePageClosed(e, useRecoveryStorage);
                        if (e.Cancel)
                        {
                            return false;
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToCheckForSavedItemsBeforeClosingPage(ex);
            }
        }

        /// <summary>
        /// A "viewStorageItem" argument holding a FileStorageItem replaces the page's item and ends
        /// handling here, so OnAfterNavigateTo is not called for it; if the dirty check is
        /// cancelled the current item is kept and the method still returns. Other arguments,
        /// including null, go to OnAfterNavigateTo. Exceptions are reported through the UI handler
        /// rather than thrown.
        /// </summary>
        public override void AfterNavigateTo(string sourcePageTitle, string fullPath, Dictionary<string, object> arguments)
        {
            try
            {
                if (arguments?.ContainsKey("viewStorageItem") == true)
                {
                    if (arguments["viewStorageItem"] is FileStorageItem viewStorageItem)
                    {
                        if (CheckForDirtyItem())
                        {
                            // The loaded object is cast to T, so an argument pointing at a file of
                            // another serializor type throws InvalidCastException, which the catch
                            // below reports.
                            var item = (T)CurrentSession.LoadObject(viewStorageItem.ID);
                            if (item != null)
                            {
                                SetCurrentItem(item);
                            }
                            else
                            {
                                throw ClientUserException.FileCouldNotBeLoadedIntoThisPage();
                            }
                        }

                        return;
                    }
                }

                OnAfterNavigateTo(sourcePageTitle, fullPath, arguments);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public override void AfterPageLostFocus()
        {
            OnAfterPageLostFocus();
        }

        /// <summary>
        /// Gives the storage item of the current item, or null when there is none, so the host can
        /// tell which file this page represents.
        /// </summary>
        public override FileStorageItem CurrentFileContext
        {
            get
            {
                try
                {
                    return CurrentItem?.StorageItem;
                }
                catch (Exception ex)
                {
                    throw ClientPelneRexException.FailedToFindCurrentFileContextWithinSerializorClientPage(ex);
                }
            }
        }

        #region Initialisation Code Infrastructure

        /// <summary>
        /// Runs on the UI thread after the worker finishes. On failure OnInitialisationFailed is
        /// called first, then the error is wrapped and thrown so the catch shows it to the user.
        /// The finally clears any override cursor whether initialisation succeeded or not.
        /// </summary>
        private void InitialisationWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    OnInitialisationCompleted();
                }
                else
                {
                    OnInitialisationFailed(e.Error);

                    throw PageUserException.FailedToInitializeThePage(e.Error);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Runs on a background thread, so each status message goes to the UI thread through the
        /// Dispatcher. The first is queued with BeginInvoke and does not wait; the later ones use
        /// Invoke and block until the status hook has run. Loading follows a fixed order: root
        /// folders, resolution levels, document database definitions, common database tables, then
        /// OnBackgroundInitialisation.
        /// </summary>
        private void InitialisationWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            Dispatcher.BeginInvoke((Action)(() => OnInitialisationStatusUpdated(Globalization.Shared.InitializingFolders)));
            RootFolders = StorageItemHelper.GetRootFolders(CurrentSession);

            Dispatcher.Invoke((Action)(() => OnInitialisationStatusUpdated(Globalization.Shared.InitializingResolutionLevels)));
            var res = (ResolutionLevels)CurrentSession.GetObjectCollection(typeof(ResolutionLevels), false);
            // The not-set level is inserted first so the list always offers an unset choice ahead
            // of the session's levels; when the session has none, the list holds only that entry.
            var levels = new OrderedCollection<ISerializationCollectionItem>
            {
                Resonance.Shared.ExportTemplate.NotSetResolutionLevel,
            };
            // The foreach casts every element to ResolutionLevel, so the session collection must
            // contain only that type.
            foreach (ResolutionLevel level in res)
            {
                levels.Add(level);
            }

            // Wraps the merged list in a new ResolutionLevels instead of changing the collection
            // returned by the session.
            ResolutionLevels = new ResolutionLevels
            {
                Objects = levels
            };

            Dispatcher.Invoke((Action)(() => OnInitialisationStatusUpdated(Globalization.Shared.InitializingDocumentDatabaseDefinitions)));
            DocumentDatabaseDefinitions = (DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinitions)CurrentSession.GetObjectCollection(typeof(DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinitions), false);

            Dispatcher.Invoke((Action)(() => OnInitialisationStatusUpdated(Globalization.Shared.InitializingDatabaseTablescolumns)));
            var databaseTables = (DatabaseTableCollection)CurrentSession.GetObjectCollection(typeof(DatabaseTableCollection), false);
            // A null collection leaves DatabaseTables unchanged, which on a first load means it
            // stays null.
            if (databaseTables != null)
            {
                DatabaseTables = databaseTables.GetCommonTables();
            }

            // A UserException passes through unchanged so its message reaches the user, while
            // other exceptions are wrapped; either way the worker records the error and
            // RunWorkerCompleted receives it in e.Error.
            try
            {
                OnBackgroundInitialisation();
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToPerformBackgroundInitializationForThisPage(ex);
            }
        }

        protected virtual void OnBeforeInitialisation()
        {
        }

        /// <summary>
        /// The base implementation never cancels closing; overrides set Cancel to keep the page
        /// open and receive the same recovery flag that was given to BeforePageClosed.
        /// </summary>
        protected virtual void OnBeforePageClosed(CancelEventArgs e, bool useRecoveryStorage)
        {
            if (e != null)
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// An override for telling the user about the loading step that's being
        /// performed before OnBackgroundInitialisation() is called.
        /// </summary>
        /// <param name="newStatus">A string representing the current step in the initialisation process.</param>
        protected virtual void OnInitialisationStatusUpdated(string newStatus)
        {
        }

        /// <summary>
        /// An override for implementing a background-thread initialisation operation
        /// after the basic tasks have been performed.
        /// </summary>
        protected virtual void OnBackgroundInitialisation()
        {
        }

        /// <summary>
        /// An override for updating the UI once the initialisation process is completed.
        /// </summary>
        protected virtual void OnInitialisationCompleted()
        {
        }

        /// <summary>
        /// An override for providing feedback to the UI if the initialisation process fails.
        /// </summary>
        /// <param name="ex">The error that caused the initialisation process to fail.</param>
        protected virtual void OnInitialisationFailed(Exception ex)
        {
        }

        #endregion

        #region Navigation-related Stuff

        protected virtual void OnAfterNavigateTo(string sourcePageTitle, string fullPath, Dictionary<string, object> arguments)
        {
        }

        protected virtual void OnAfterPageLostFocus()
        {
        }

        #endregion

        #region Current item changing / saving

        /// <summary>
        /// Called after each assignment of CurrentItem, including null; a UserException thrown here
        /// is reported by the setter.
        /// </summary>
        protected virtual void OnCurrentItemChanged()
        {
        }

        /// <summary>
        /// Runs after the dirty check and before OnCreateNewItem; setting cancel true stops
        /// creation and leaves the current item as it was.
        /// </summary>
        protected virtual void OnBeforeCreateNewItem(string parameter, ref bool cancel)
        {
            cancel = false;
        }

        /// <summary>
        /// Pages that support creation must override this, since the base throws. Returning null
        /// ends creation with nothing changed, and setting saveAfterCreate makes the new item be
        /// saved at once.
        /// </summary>
        protected virtual T OnCreateNewItem(string parameter, out bool saveAfterCreate)
        {
            throw PelneRexException.NotSupportedException(nameof(OnCreateNewItem));
        }

        protected virtual void OnAfterNewItemCreated()
        {
        }

        /// <summary>
        /// cancel starts false; setting it true skips the normal save and calls
        /// OnCurrentItemSaveCancelled, but a recovery save still runs.
        /// </summary>
        protected virtual void OnBeforeCurrentItemSaved(bool forceSaveAs, object commandParameter, ref bool cancel)
        {
        }

        protected virtual void OnBeforeOpenExistingItem(ref bool cancel)
        {
            cancel = false;
        }

        /// <summary>
        /// Receives the item chosen in the open dialog before any tab switch or replacement, and is
        /// called even when that item is already open in another page.
        /// </summary>
        protected virtual void OnBeforeCurrentItemChanged(T newItem)
        {
        }

        /// <summary>
        /// Runs after a successful save, after the title refresh and before the saved item is
        /// broadcast to other pages.
        /// </summary>
        protected virtual void OnCurrentItemSaved()
        {
        }

        /// <summary>
        /// Runs when either OnBeforeCurrentItemSaved or the storage helper cancels a save.
        /// </summary>
        protected virtual void OnCurrentItemSaveCancelled()
        {
        }

        #endregion

        #region Warning Area Handling

        protected virtual void OnClearWarningArea()
        {
        }

        protected virtual void OnShowWarningArea(List<string> issues)
        {
        }

        #endregion

        #region Useful Command Handling Code

        /// <summary>
        /// A null item is the only case the base treats as invalid; Control_SaveItem throws
        /// CurrentItemIsNotValid when this is false, so overrides can add stricter checks.
        /// </summary>
        protected virtual bool IsCurrentItemValid
        {
            get
            {
                if (CurrentItem == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// The overloads fill in a null parameter and a false bypass flag, so the dirty check runs
        /// by default.
        /// </summary>
        protected void Control_CreateNewItem()
        {
            Control_CreateNewItem(null);
        }

        protected void Control_CreateNewItem(string parameter)
        {
            Control_CreateNewItem(parameter, false);
        }

        /// <summary>
        /// Creation runs in this order: optional dirty check, OnBeforeCreateNewItem,
        /// OnCreateNewItem, SetCurrentItem, optional immediate save, then OnAfterNewItemCreated. A
        /// parameter of "ignoreCommandExecution" makes the call do nothing. A UserException passes
        /// through; other errors are wrapped with ItemName.
        /// </summary>
        protected void Control_CreateNewItem(string parameter, bool bypassDirtyItemCheck)
        {
            try
            {
                if (parameter == "ignoreCommandExecution")
                {
                    return;
                }

                if (bypassDirtyItemCheck == false &&
                    (CheckForDirtyItem() == false))
                {
                    // Either an error occurred or the user cancelled the operation.
                    return;
                }

                bool cancel = false;
                OnBeforeCreateNewItem(parameter, ref cancel);
                if (cancel)
                {
                    // User cancelled the create operation.
                    return;
                }

                var newitem = OnCreateNewItem(parameter, out var saveAfterCreate);
                if (newitem != null)
                {
                    // The new item becomes CurrentItem through the same edit-object lookup used
                    // for opened items, before any save is attempted.
                    SetCurrentItem(newitem);

                    if (saveAfterCreate)
                    {
                        try
                        {
                            // Save it to disk.
                            if (Control_SaveItem(false) == false)
                            {
                                // Do not treat this new item as an unsaved item,
                                // if it has not been saved yet.
                                SetCurrentItem(null);
                                return;
                            }
                        }
                        catch (Exception)
                        {
                            // Do not treat this new item as an unsaved item,
                            // if it has not been saved yet.
                            SetCurrentItem(null);
                            throw;
                        }
                    }

                    // Reached only when no save was requested or the save succeeded.
                    OnAfterNewItemCreated();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ClientUserException.FailedToCreateNew(ex, ItemName);
            }
        }

        /// <summary>
        /// Opening requires the dirty check to pass and OnBeforeOpenExistingItem not to cancel; a
        /// null result from the dialog ends the call with nothing changed. Every failure, including
        /// a UserException, is wrapped with ItemName.
        /// </summary>
        protected void Control_OpenItem()
        {
            try
            {
                if (CheckForDirtyItem() == false)
                {
                    // Either the current item is dirty and the user cancelled the
                    // operation, or an error occurred.
                    return;
                }

                bool cancel = false;
                OnBeforeOpenExistingItem(ref cancel);
                if (cancel)
                {
                    // User cancelled the open operation.
                    return;
                }

                // The dialog caption is the open text plus ItemName, ItemTypeName selects what can
                // be picked, and the result is cast to T.
                var item = (T)StorageItemHelper.LoadSerializorObjectUsingDialog(
                    CurrentSession,
                    Globalization.Shared.Open + " " + ItemName,
                    ItemTypeName);
                if (item != null)
                {
                    OnBeforeCurrentItemChanged(item);

                    // ContainsItem compares by ID or VersionControlID depending on the type's
                    // plugin, so another version of the same file can count as this page's item.
                    if (ContainsItem(item.StorageItem))
                    {
                        // The item is already the one that we are editing. Allow the save operation
                        // to proceed and fail if it hasn't changed.
                        SetCurrentItem(item);
                    }
                    else
                    {
                        // The user is trying to open a file that isn't the one we already have.
                        if (PageHost.IsFileAlreadyOpen(item.StorageItem, XamlFilename))
                        {
                            // File is already open, so switch to that tab instead of changing the content.
                            var editObject = CurrentSession.SessionObjects.UpdateEditObject(item);
                            PageHost.NavigateToFile(editObject.StorageItem, true);
                        }
                        else
                        {
                            // File is not open already, so substitute it for the content in this page.
                            SetCurrentItem(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ClientUserException.FailedToOpenSpecified(ex, ItemName);
            }
        }

        /// <summary>
        /// A non-null item is replaced by the object StorageItemHelper.GetObjectWithEdit returns
        /// for the session, so CurrentItem may be a different instance from the argument. Null
        /// clears the page. Errors are logged and thrown again unchanged.
        /// </summary>
        protected virtual void SetCurrentItem(T item)
        {
            try
            {
                if (item != null)
                {
                    var newItem = (T)StorageItemHelper.GetObjectWithEdit(CurrentSession, item);

                    CurrentItem = newItem;
                }
                else
                {
                    CurrentItem = null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns true when the item was saved or written to recovery storage, and false when a
        /// hook or the storage helper cancelled. With useRecoveryStorage set, the recovery file is
        /// written whatever the cancel flag says and the normal save path is not taken. The finally
        /// clears any override cursor on every exit.
        /// </summary>
        protected bool Control_SaveItem(bool forceSaveAs, object commandParameter = null, bool useRecoveryStorage = false)
        {
            try
            {
                // Checked before any hook runs, so an invalid item throws a UserException that
                // callers pass on unchanged.
                if (IsCurrentItemValid == false)
                {
                    throw ClientUserException.CurrentItemIsNotValid();
                }

                bool cancel = false;
                OnBeforeCurrentItemSaved(forceSaveAs, commandParameter, ref cancel);

                if (useRecoveryStorage)
                {
                    StorageItemHelper.SaveRecoveryFile(
                        CurrentSession,
                        CurrentItem);
                    return true;
                }
                else if (cancel)
                {
                    OnCurrentItemSaveCancelled();
                    return false;
                }
                else
                {
                    return SaveItem(CurrentItem, forceSaveAs);
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// SaveItemFromEditStore may change forceSaveAs through the ref argument, and the value it
        /// leaves decides whether the returned object replaces CurrentItem; for example, a Save As
        /// request that is still true after the call switches the page to saved. After success the
        /// status bar shows ItemName and the saved name, the title is refreshed, OnCurrentItemSaved
        /// runs, and other pages receive the saved object under the "itemSaved" key.
        /// </summary>
        private bool SaveItem(ISerializor item, bool forceSaveAs)
        {
            if (StorageItemHelper.SaveItemFromEditStore(
                CurrentSession,
                item,
                ref forceSaveAs,
                out var saved))
            {
                PageHost.SetStatusBarText(string.Format(Globalization.Shared.SavedWithTwoFormats, ItemName, saved.Name));

                if (forceSaveAs)
                {
                    // Goes through SetCurrentItem, so the subscription moves to the saved object
                    // and OnCurrentItemChanged runs again.
                    SetCurrentItem((T)(object)saved);
                }

                UpdatePageTitle();
                OnCurrentItemSaved();
                PageHost.BroadcastParameters(new Dictionary<string, object> { { "itemSaved", saved } });

                return true;
            }

            OnCurrentItemSaveCancelled();
            return false;
        }

        /// <summary>
        /// The title is built inside a dispatcher callback, so it reflects CurrentItem when the
        /// callback runs rather than when it was queued, which is why null is checked again inside.
        /// It is the name, or the no-name text, plus "*" when PersistanceState is not Unchanged,
        /// followed by " - " and PageTitle only when the page has no IconImage. For example, a
        /// modified item "Report" on a page titled "Templates" without an icon shows "Report* -
        /// Templates"; with an icon it shows "Report*".
        /// </summary>
        private void UpdatePageTitle()
        {
            try
            {
                if (CurrentItem != null)
                {
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        if (CurrentItem == null)
                        {
                            Title = PageTitle;
                            return;
                        }

                        if (IconImage != null)
                        {
                            Title = string.Format(
                                "{0}{1}",
                                string.IsNullOrEmpty(CurrentItem.Name) ? Globalization.Shared.NoNameWithBrackets : CurrentItem.Name,
                                CurrentItem.PersistanceState != ePersistanceState.Unchanged ? "*" : string.Empty);
                        }
                        else
                        {
                            Title = string.Format(
                                "{0}{1} - {2}",
                                string.IsNullOrEmpty(CurrentItem.Name) ? Globalization.Shared.NoNameWithBrackets : CurrentItem.Name,
                                CurrentItem.PersistanceState != ePersistanceState.Unchanged ? "*" : string.Empty,
                                PageTitle);
                        }
                    }));
                }
                else
                {
                    // With no item the title is just PageTitle.
                    Dispatcher.BeginInvoke((Action)(() => Title = PageTitle));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Dirty means any PersistanceState other than Unchanged; a null item is never dirty.
        /// </summary>
        protected bool IsCurrentItemDirty
        {
            get
            {
                if ((CurrentItem != null) &&
                    (CurrentItem.PersistanceState != ePersistanceState.Unchanged))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns true when the caller may go on (item clean, saved, discarded or written to
        /// recovery storage) and false when the user cancels or the save returns false. A
        /// UserException is shown to the user and counts as false; other errors are wrapped with
        /// ItemName.
        /// </summary>
        protected bool CheckForDirtyItem(bool useRecoveryStorage = false)
        {
            try
            {
                if (IsCurrentItemDirty)
                {
                    if (useRecoveryStorage)
                    {
                        // With recovery storage the item is written without prompting the user,
                        // and the method returns true.
                        Control_SaveItem(false, null, true);
                        return true;
                    }

                    // Clears any busy cursor so the user sees a normal pointer while the dialog is
                    // open.
                    Mouse.OverrideCursor = null;

                    var result = RPDialog.Show(
                        Globalization.Shared.SaveChanges,
                        string.Format(Globalization.Shared.DoYouWantToSaveChangesYouMadeToWithFormat, CurrentItem.Name),
                        MessageBoxButton.YesNoCancel,
                        false,
                        null,
                        MessageBoxImage.Question);

                    switch (result)
                    {
                        case MessageBoxResult.Yes:
                            // The user selected Yes; save as normal, allowing the user the
                            // opportunity to enter a new file name if this is a new file.
                            return Control_SaveItem(false);
                        case MessageBoxResult.No:
                            // The user doesn't want to save the changes, so get rid of them
                            // by restoring the previous state.
                            CurrentItem.RestoreSavePoint(CurrentSession.SessionObjects);
                            return true;
                        default:
                            // The user wants to cancel the operation.
                            return false;
                    }
                }

                return true;
            }
            catch (UserException ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return false;
            }
            catch (Exception ex)
            {
                throw ClientUserException.FailedToCheckIfCurrentIsDirty(ex, ItemName);
            }
        }

        /// <summary>
        /// Only ever sets CanExecute to true; a command that matches no branch keeps the value it
        /// arrived with. Save needs a dirty item while Save As needs only an item, so an unchanged
        /// item can still be saved under a new name.
        /// </summary>
        protected virtual void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (Equals(e.Command, ResonanceCommands.CreateNewItem) ||
                    Equals(e.Command, ResonanceCommands.OpenItem))
                {
                    // This command is always enabled.
                    e.CanExecute = true;
                }
                else if (Equals(e.Command, ResonanceCommands.SaveItem) &&
                    (IsCurrentItemDirty))
                {
                    e.CanExecute = true;
                }
                else if (Equals(e.Command, ResonanceCommands.SaveItemAs) &&
                    (CurrentItem != null))
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Dispatches the four Resonance commands. A CreateNewItem parameter of "showHelper" only
        /// shows the helper panel; any other string goes to Control_CreateNewItem, where
        /// "ignoreCommandExecution" does nothing. For the save commands the command parameter
        /// reaches OnBeforeCurrentItemSaved. Every error, including those thrown by the Control_
        /// methods, is reported here rather than propagated.
        /// </summary>
        protected virtual void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (Equals(e.Command, ResonanceCommands.CreateNewItem))
                {
                    if (e.Parameter is string s)
                    {
                        if (s == "showHelper")
                        {
                            IsHelperPanelVisible = true;
                        }
                        else
                        {
                            Control_CreateNewItem(s);
                        }
                    }
                    else
                    {
                        Control_CreateNewItem();
                    }
                }
                else if (Equals(e.Command, ResonanceCommands.OpenItem))
                {
                    Control_OpenItem();
                }
                else if (Equals(e.Command, ResonanceCommands.SaveItem))
                {
                    Control_SaveItem(false, e.Parameter);
                }
                else if (Equals(e.Command, ResonanceCommands.SaveItemAs))
                {
                    Control_SaveItem(true, e.Parameter);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Property Change Monitoring

        /// <summary>
        /// The flag prevents a second subscription when the page loads after the CurrentItem setter
        /// has already subscribed.
        /// </summary>
        private void SerializorClientPage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentItem != null &&
                    !_areEventsRegistered)
                {
                    CurrentItem.PropertyChanged += CurrentItem_PropertyChanged;
                    _areEventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Detaching while unloaded stops the item from updating a page that is off screen; the
        /// next Loaded attaches it again.
        /// </summary>
        private void SerializorClientPage_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentItem != null &&
                    _areEventsRegistered)
                {
                    CurrentItem.PropertyChanged -= CurrentItem_PropertyChanged;
                    _areEventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
    }
}
