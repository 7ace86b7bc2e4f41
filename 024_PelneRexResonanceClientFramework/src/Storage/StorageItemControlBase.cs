/*
 * Shows details tooltips for storage items and routes item commands (configure, remove, copy,
 * delete) from a WPF user control. When an item's tooltip opens and the item is not loaded yet, a
 * loading template is shown and a 500 ms timer starts. When the timer fires, a background worker
 * fetches the object, and the completion handler swaps in the details template. Only one load runs
 * at a time: a tooltip that opens during a load waits in a single pending slot and is started when
 * the current load finishes. Command handlers pass the target view model and this control's
 * virtual callbacks to shared commands, and UI errors go to the shared exception handler.
 */
namespace PelneRex.Resonance.ClientFramework.Storage
{
    using Shared = global::PelneRex.Client.Globalization.Shared;
    using PelneRex.Client.Exceptions;
    using PelneRex.Client.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Globalization;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Services;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Shared.ContentManagement;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;

    public class StorageItemControlBase : UserControl
    {
        /// <summary>
        /// Element whose tooltip opened most recently. The timer tick reads its view model, so the
        /// load targets whatever was hovered last when the 500 ms elapse.
        /// </summary>
        private FrameworkElement _itemTextBlock;
        /// <summary>
        /// Element whose item the worker is loading now; the completion handler writes the result
        /// into its view model and tooltip.
        /// </summary>
        private FrameworkElement _currentItemTextBlock;
        /// <summary>
        /// Holds at most one element waiting for the worker. A later tick during a load overwrites
        /// it, so only the newest wait survives.
        /// </summary>
        private FrameworkElement _nextItemTextBlock;
        private readonly DispatcherTimer _popupWaitTimer;
        /// <summary>
        /// Loads one item at a time. DoWork runs off the UI thread, while the completion handler
        /// updates view models and tooltip templates.
        /// </summary>
        private readonly BackgroundWorker _serializorObjectLoaderWorker;
        private ClientSession _currentSession;

        public StorageItemControlBase()
        {
            // The 500 ms delay means a pointer that only brushes over items starts no load,
            // because each new tooltip stops the timer before it can fire.
            _popupWaitTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
            _popupWaitTimer.Tick += new EventHandler(popupWaitTimer_Tick);
            _serializorObjectLoaderWorker = new BackgroundWorker();
            _serializorObjectLoaderWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(serializorObjectLoaderWorker_RunWorkerCompleted);
            _serializorObjectLoaderWorker.DoWork += new DoWorkEventHandler(serializorObjectLoaderWorker_DoWork);
        }

        public ClientSession CurrentSession
        {
            get
            {
                return _currentSession;
            }
            set
            {
                // Null assignments are ignored, so the session cannot be cleared.
                // OnCurrentSessionSet fires only for a non-null session, after the field holds it.
                if (value != null)
                {
                    _currentSession = value;
                    OnCurrentSessionSet();
                }
            }
        }

        protected virtual void OnCurrentSessionSet()
        {
        }

        /// <summary>
        /// These hooks do nothing here. The command handlers pass them as callbacks, so derived
        /// controls can refresh after an object is added, changed or removed.
        /// </summary>
        public virtual void OnSerializorObjectAdded(ISerializor serializorObject, bool isUserFolder)
        {
        }

        public virtual void OnSerializorObjectChanged(ISerializor serializorObject, bool isUserFolder)
        {
        }

        public virtual void OnItemRemoved(object searchResult)
        {
        }

        public virtual void OnItemAdded(object addedItem)
        {
        }

        protected void popupWaitTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first so each wait produces one tick; the tooltip handler starts the
                // timer again when needed.
                _popupWaitTimer.Stop();
                var viewModel = _itemTextBlock.DataContext as IStorageItemViewModel;
                if (viewModel != null)
                {
                    // A busy worker cannot be started again, so the element is parked and picked
                    // up by the completion handler.
                    if (!_serializorObjectLoaderWorker.IsBusy)
                    {
                        _currentItemTextBlock = _itemTextBlock;
                        _serializorObjectLoaderWorker.RunWorkerAsync(viewModel.StorageItem);
                    }
                    else
                    {
                        _nextItemTextBlock = _itemTextBlock;
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }
        
        protected void detailsElement_ToolTipOpening(object sender, System.Windows.Controls.ToolTipEventArgs e)
        {
            try
            {
                var tooltip = (FrameworkElement)sender;
                // Recorded before any check so that a later tick acts on this latest element.
                _itemTextBlock = tooltip;
                _popupWaitTimer.Stop();
                var viewModel = _itemTextBlock.DataContext as IStorageItemViewModel;

                if (viewModel != null)
                {
                    // A file counts as ready if it is flagged as loaded or its view model already
                    // holds an object. In that case the details template is shown at once and no
                    // timer starts.
                    if (viewModel.StorageItem is FileStorageItem
                        && ((viewModel.StorageItem as FileStorageItem).HasLoaded || viewModel.LoadedObject != null))
                    {
                        // Already got this file downloaded!
                        if (viewModel.LoadedObject == null)
                        {
                            // Fetched from the session on the UI thread, since the file is already
                            // loaded.
                            ISerializor serializor = CurrentSession.GetObject((FileStorageItem)viewModel.StorageItem);
                            viewModel.LoadedObject = serializor;
                        }

                        (tooltip.ToolTip as ToolTip).Content = viewModel;
                        (tooltip.ToolTip as ToolTip).ContentTemplate = (DataTemplate)FindResource("FileStorageItemDetailsToolTipTemplate");
                    }
                    else
                    {
                        (tooltip.ToolTip as ToolTip).Content = viewModel;
                        (tooltip.ToolTip as ToolTip).ContentTemplate = (DataTemplate)FindResource("FileStorageItemLoadingToolTipTemplate");
                        // Anything not ready, including items that are not files, shows the
                        // loading template and waits for the tick.
                        _popupWaitTimer.Start();
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Tests the argument type in the order below and puts the loaded object in e.Result; an
        /// argument of none of these types leaves e.Result null.
        /// </summary>
        protected void serializorObjectLoaderWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument is ContentManagementFileItem unloadedCMObject)
                {
                    // A part-loaded content item is refreshed in place from the server before
                    // being returned; a fully loaded one is returned as it is.
                    if (unloadedCMObject.IsPartLoaded)
                    {
                        // This is only part loaded. Reload it from the server
                        unloadedCMObject.UpdateItem(StorageItemService.GetExternalContentFileDetails(unloadedCMObject));
                    }

                    e.Result = unloadedCMObject;
                }
                else if (e.Argument is SerializationCollectionFileItem serializationCollectionFileItem)
                {
                    // Collection items come from the session's own objects by ID rather than from
                    // storage.
                    e.Result = CurrentSession.SessionObjects.GetSpecificObject(serializationCollectionFileItem.ID);
                }
                else if (e.Argument is FileStorageItem fileStorageItem)
                {
                    FileStorageItem loadedFile = StorageItemHelper.LoadFileStorageItem(CurrentSession, fileStorageItem.ID);
                    // A null from the session gives a null result, which the completion handler
                    // ignores, so the loading template stays.
                    ISerializor serializor = CurrentSession.GetObject(fileStorageItem);
                    if (serializor != null)
                    {
                        var loadedSerializor = serializor;
                        e.Result = loadedSerializor;
                    }
                    else
                    {
                        e.Result = null;
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions thrown here reach the completion handler as e.Error, where they are
                // wrapped again and reported.
                throw ClientPelneRexException.FailedToLoadSerializorObjectInBackgroundThread(exception);
            }
        }
        
        protected void serializorObjectLoaderWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A waiting element takes priority. The result just loaded, and any error with it,
                // is dropped, and the worker restarts for the waiting element, which works here
                // because the worker no longer reports busy.
                if (_nextItemTextBlock != null)
                {
                    _currentItemTextBlock = _nextItemTextBlock;
                    _nextItemTextBlock = null;
                    // If that element's context is not a storage item view model, the argument is
                    // null and DoWork sets no result.
                    _serializorObjectLoaderWorker.RunWorkerAsync((_currentItemTextBlock.DataContext as IStorageItemViewModel)?.StorageItem);
                    return;
                }
                else
                {
                    if (e.Error != null)
                    {
                        // Thrown into the catch below so the failure is reported through the UI
                        // handler.
                        throw ClientUserException.FailedToBackgroundLoadFile(e.Error);
                    }
                    else if (!e.Cancelled)
                    {
                        // Content items are converted to an external file object and also get
                        // asset details. The return keeps the generic branch below from running
                        // for them.
                        if (e.Result is ContentManagementFileItem digitalAsset)
                        {
                            ExternalFileObject externalFileObject = DigitalAssetHelper.ClientConvertToExternalFileObject(digitalAsset, _currentSession);

                            // Uses the element that started this load rather than the latest
                            // hovered one, so the result lands on the right item.
                            var viewModel = _currentItemTextBlock?.DataContext as IStorageItemViewModel;
                            if (viewModel != null)
                            {                                
                                viewModel.LoadedObject = externalFileObject;
                                viewModel.Details = StorageItemDetailsHelper.GetStorageItemAssetDetails(digitalAsset, false);
                                (_currentItemTextBlock.ToolTip as ToolTip).ContentTemplate = (DataTemplate)FindResource("FileStorageItemDetailsToolTipTemplate");
                            }
                            return;
                        }
                    }
                    // Any other result that implements ISerializor is assigned as it is; a null or
                    // unrecognised result changes nothing.
                    if (!e.Cancelled)
                    {
                         if (e.Result is ISerializor loadedSerializor)
                        {
                            var viewModel = _currentItemTextBlock?.DataContext as IStorageItemViewModel;
                            if (viewModel != null)
                            {
                                viewModel.LoadedObject = loadedSerializor;
                                (_currentItemTextBlock.ToolTip as ToolTip).ContentTemplate = (DataTemplate)FindResource("FileStorageItemDetailsToolTipTemplate");
                            }

                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }
        
        protected void configureAttribute_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sources without a storage item view model are ignored. Only an item that allows
                // writing opens the configure command; otherwise a user exception is raised and
                // reported below.
                if ((e.OriginalSource as FrameworkElement)?.DataContext is IStorageItemViewModel)
                {
                    var viewModel = (e.OriginalSource as FrameworkElement).DataContext as IStorageItemViewModel;
                    if (viewModel?.StorageItem != null && viewModel.StorageItem.IsWriteAllowed)
                    {
                        // The options carry this control's virtual hooks so the command can report
                        // its changes back to the control.
                        var options = new SearchToolboxParam()
                        {
                            ViewModel = viewModel,
                            SerializorObjectChanged = OnSerializorObjectChanged,
                            ItemRemoved = OnItemRemoved,
                            SerializorObjectAdded = OnSerializorObjectAdded,
                        };
                        ResonanceCommands.ConfigureAttribute.Execute(options, this);
                    }
                    else
                    {
                        throw StorageUserException.YouDoNotHavePermissionToConfigureThisAttribute();
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        protected void removeItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var originalSource = e.OriginalSource as FrameworkElement;
                var viewModel = originalSource?.DataContext as IStorageItemViewModel;
                if (viewModel != null)
                {
                    // External content is checked before write permission, so such files are
                    // refused even when they are writable.
                    if (viewModel.IsFromExternalContent)
                    {
                        RPDialog.Show(Shared.PermissionDenied, Shared.FilesCannotBeDeletedFromExternalContentProviders, MessageBoxButton.OK, false, null, MessageBoxImage.Information, null);
                    }
                    else if (viewModel?.StorageItem != null && viewModel.StorageItem.IsWriteAllowed)
                    {
                        var options = new SearchToolboxParam()
                        {
                            ViewModel = viewModel,
                            SerializorObjectChanged = OnSerializorObjectChanged,
                            ItemRemoved = OnItemRemoved,
                            SerializorObjectAdded = OnSerializorObjectAdded,
                        };
                        ResonanceCommands.RemoveToolboxItem.Execute(options, this);
                    }
                    else
                    {
                        RPDialog.Show(Shared.PermissionDenied, Shared.YouDoNotHavePermissionToDeleteThisFile, MessageBoxButton.OK, false, null, MessageBoxImage.Information, null);
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// With copyToClipboard set, the single item goes to the clipboard; otherwise the copy
        /// command runs on it. Without read access, a user exception is raised and the catch
        /// reports it.
        /// </summary>
        protected void CopyItem(object viewModelObject, bool copyToClipboard = false)
        {
            try
            {
                
                if (viewModelObject is IStorageItemViewModel viewModel)
                {
                    if (viewModel.StorageItem != null && viewModel.StorageItem.IsReadAllowed)
                    {
                        if (copyToClipboard)
                        {
                            CopyItemsToClipboard(new List<IStorageItem> { viewModel.StorageItem });
                        }
                        else
                        {
                            ResonanceCommands.CopyStorageItem.Execute(viewModel.StorageItem, this);
                        }
                    }
                    else
                    {
                        throw StorageUserException.YouNoLongerHaveReadAccessToThisFileToMakeCopy();
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Exceptions here are wrapped and rethrown rather than shown, so callers such as CopyItem
        /// report them through their own handler.
        /// </summary>
        protected void CopyItemsToClipboard(List<IStorageItem> storageItems)
        {
            try
            {
	            // A null list does nothing; an empty list only sets a status message.
	            if (storageItems != null)
	            {
		            var guidList = new List<Guid>();
		            var displayString = new StringBuilder(128);

		            foreach (var item in storageItems)
		            {
			            guidList.Add(item.ID);
			            displayString.AppendLine(item.Name);
		            }

		            if (guidList.Count > 0)
		            {
			            // The IDs go under a custom format for pasting inside the application. The
			            // names are set as plain text, one per line, for other targets.
			            var dataObject = new DataObject("ResonanceFileIDs", guidList);
			            // AppendLine leaves a trailing line break. Trimming it means items "a" and
			            // "b" give the text "a", a line break, then "b", with nothing after.
			            var displayText = displayString.ToString().TrimEnd('\r', '\n');
			            dataObject.SetText(displayText);

			            Clipboard.SetDataObject(dataObject);

			            // One item shows its name in the status bar; three items show the count 3
			            // instead.
			            if (guidList.Count == 1)
			            {
				            UIHelper.SetStatusBarText(string.Format(Shared.HasBeenCopiedToClipboardWithFormat, displayText));
			            }
			            else
			            {
				            UIHelper.SetStatusBarText(string.Format(Shared.FilesfoldersHaveBeenCopiedToClipboardWithWithFormat, guidList.Count));
			            }
					}
                    else
                    {
                        UIHelper.SetStatusBarText(Shared.NoFilesOrFoldersAreSelectedSoNothingWasCopiedToClipboard);
                    }
                }
            }
            catch (Exception exception)
            {
                throw StorageUserException.ErrorOccurredWhileCopyingSelectedFilesfoldersToClipboard(exception);
            }
        }
        
        /// <summary>
        /// Folders and files each ask their own delete command. Any other view model type gives
        /// false, and so does an exception, after it is reported.
        /// </summary>
        protected bool CanDeleteItem(TreeViewItemViewModel viewModel)
        {
            try
            {
                if (viewModel is FolderViewModel)
                {
                    return ResonanceCommands.DeleteFolder.CanExecute(viewModel, this);
                }
                else if (viewModel is FileViewModel)
                {
                    return ResonanceCommands.DeleteFile.CanExecute(viewModel, this);
                }
                return false;
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
                return false;
            }
        }

        /// <summary>
        /// Uses the same dispatch as CanDeleteItem; other view model types are ignored.
        /// </summary>
        protected void DeleteItem(TreeViewItemViewModel viewModel)
        {
            try
            {
                if (viewModel is FolderViewModel)
                {
                    ResonanceCommands.DeleteFolder.Execute(viewModel, this);
                }
                else if (viewModel is FileViewModel)
                {
                    ResonanceCommands.DeleteFile.Execute(viewModel, this);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

    }
}
