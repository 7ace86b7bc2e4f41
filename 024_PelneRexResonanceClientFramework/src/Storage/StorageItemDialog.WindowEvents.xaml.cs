/*
 * Runs the setup and event handling for a dialog that browses, opens and saves storage items. On
 * the first Loaded it sets up the controls for the current Mode, sets the tree's visibility
 * options and starts background workers for the root folders and, if needed, the common tables. On
 * every Loaded it restores the list's column widths from a user setting and re-registers item
 * events. Unloaded writes the widths back to that setting and unregisters the events. The tree,
 * filename box and file list handlers keep the file list, the filename text and the details pane
 * in step with what the user picks.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    /// <summary>
    /// Interaction logic for StorageItemDialog.xaml
    /// </summary>
    public partial class StorageItemDialog : Window, INotifyPropertyChanged
    {
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can be raised again for the same instance, so the guard makes mode setup
                // and worker starts happen once. Starting a BackgroundWorker that is still busy
                // would throw an InvalidOperationException.
                if (!_hasLoaded)
                {
                    _hasLoaded = true;

                    switch (Mode)
                    {
                        case StorageItemDialogMode.Open:
                            {
                                gridSaveInfo.Visibility = Visibility.Collapsed;
                                // In admin or hidden mode the OK button's visibility and text are
                                // left as they already are.
                                if (!IsInAdminOrHiddenMode)
                                {
                                    okButton.Visibility = Visibility.Visible;
                                    okButton.Content = PelneRex.Client.Globalization.Shared.Ok;
                                    okButton.ToolTip = PelneRex.Client.Globalization.Shared.Ok;
                                }
                                // Open mode lists read-only external folders; SaveAs turns them
                                // off in the tree.
                                treeFolders.ShowReadOnlyExternalFolders = true;
                                break;
                            }
                        case StorageItemDialogMode.SaveAs:
                            {
                                gridSaveInfo.Visibility = Visibility.Visible;
                                // The initial name is preselected so typing replaces it at once.
                                txtFilename.Text = InitialFileName;
                                txtFilename.SelectAll();
                                if (!IsInAdminOrHiddenMode)
                                {
                                    okButton.Visibility = Visibility.Visible;
                                    okButton.Content = PelneRex.Client.Globalization.Shared.Save;
                                    okButton.ToolTip = PelneRex.Client.Globalization.Shared.SaveFile;
                                }
                                treeFolders.ShowReadOnlyExternalFolders = false;
                                break;
                            }
                        case StorageItemDialogMode.ManageFileSystem:
                            {
                                gridSaveInfo.Visibility = Visibility.Collapsed;
                                if (!IsInAdminOrHiddenMode)
                                {
                                    okButton.Visibility = Visibility.Visible;
                                    okButton.ToolTip = PelneRex.Client.Globalization.Shared.Open;
                                    okButton.Content = PelneRex.Client.Globalization.Shared.OpenSelectedFile;
                                }
                                treeFolders.ShowReadOnlyExternalFolders = true;
                                break;
                            }
                        default:
                            // Any other mode throws here; the catch below clears the wait overlay
                            // and reports the error.
                            throw StoragePelneRexException.ModeIsNotSupported();
                    }

                    // The folder pane shows a busy state before the root folder load is queued;
                    // the catch below clears it if setup fails.
                    foldersWaitOverlay.IsWaiting = true;
                    this.treeFolders.ShowRecentItems = this.AreRecentItemsVisible;
                    this.treeFolders.ShowFavouriteItems = this.AreFavouriteItemsVisible;
                    this.treeFolders.ShowRecycleBin = this.IsRecycleBinVisible;
                    this.treeFolders.ShowUserFolder = this.IsUserFolderVisible;
                    this.MaxFileSearchPageSize = this._currentSession.GetConfigValueOrDefault<int>("MaxFileSearchPageSize");

                    // Explicitly set the Hidden Folder parent ID, if
                    // the user requested to be taken straight to the Hidden Folder.
                    if (this.IsInHiddenFolder)
                    {
                        // This overrides any InitialFolderID the caller set, so the dialog opens
                        // in the hidden folder.
                        this.InitialFolderID = CollectionPersistence.HiddenFolderID;
                    }

                    // Request root folders to be loaded.
                    _loadRootFoldersWorker.RunWorkerAsync(new HiddenFolderArgs()
                    {
                        IsHiddenFolder = this.IsInHiddenFolder,
                        HiddenFolderName = this.HiddenFolderName,
                    });

                    // Request global settings to be loaded if they haven't been loaded
                    // already. We need to check this, because you can't load these twice
                    // to the same session.
                    if (!this._currentSession.SessionObjects.ContainsSerializationCollection(typeof(DatabaseTableCollection)))
                    {
                        this._loadCommonTablesWorker.RunWorkerAsync();
                    }
                }

                // Get the current column widths from the previous instance of this dialog.
                if (this.filesListView is ListView lv)
                {
                    if (lv.View is GridView gv)
                    {
                        // The setting is written by Window_Unloaded as header=width pairs joined
                        // by '|'. For example, "Name=200|Size=80" restores Name to 200 and Size to
                        // 80.
                        var columnWidths = this._currentSession.GetUserSettingValue<string>("StorageItemDialogColumnWidths");
                        if (!string.IsNullOrEmpty(columnWidths))
                        {
                            Dictionary<string, double> targetColumnWidths = new Dictionary<string, double>();
                            Dictionary<string, double> sourceColumnWidths = new Dictionary<string, double>();
                            foreach (var c in columnWidths.Split('|', StringSplitOptions.RemoveEmptyEntries))
                            {
                                var split = c.Split('=');
                                // Entries without exactly one '=' or with a width that does not
                                // parse are skipped. TryParse uses the current culture, as does
                                // the ToString that wrote the value.
                                if (split.Length == 2 && double.TryParse(split[1], out var width))
                                {
                                    // The indexer lets a later duplicate header overwrite an
                                    // earlier one instead of throwing.
                                    targetColumnWidths[split[0]] = width;
                                }
                            }
                            foreach (var column in gv.Columns)
                            {
                                // Only columns whose header is a string with a saved entry change;
                                // all others keep their current width.
                                if (column.Header is string str && targetColumnWidths.TryGetValue(str, out var width))
                                {
                                    // The width a column had before the restore is recorded, so
                                    // _defaultColumnWidths holds the pre-restore widths of the
                                    // overridden columns only.
                                    sourceColumnWidths.Add(str, column.Width);
                                    column.Width = width;
                                }
                            }
                            // This is replaced only when a non-empty setting exists; otherwise the
                            // previous value stays.
                            this._defaultColumnWidths = sourceColumnWidths;
                        }
                    }
                }

                // Re-establish the events for items that are still loaded.
                this.ReRegisterItemEvents();
            }
            catch (Exception ex)
            {
                // Without this, a failure during setup would leave the folder pane stuck showing
                // the busy state.
                this.foldersWaitOverlay.IsWaiting = false;
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Unloaded(object? sender, RoutedEventArgs e)
        {
            try
            {
                // Store the widths of the columns.
                if (this.filesListView is ListView lv)
                {
                    if (lv.View is GridView gv)
                    {
                        List<string> widths = new List<string>();
                        foreach (var column in gv.Columns)
                        {
                            // Each column is written as its header text and width, for example
                            // "Name=200". A null header gives "=200", which restore matches only
                            // against a column whose header is the empty string.
                            widths.Add(column.Header?.ToString() + "=" + column.Width.ToString());
                        }
                        // This overwrites the same key Window_Loaded reads, so the next dialog
                        // instance picks up these widths.
                        this._currentSession.SetUserSetting("StorageItemDialogColumnWidths", String.Join("|", widths));
                    }
                }

                // Remove the events for items that are still loaded.
                this.UnregisterItemEvents();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void treeFolders_AfterViewModelChanged(object sender, ResonanceEvents.TreeViewModelRoutedEventArgs e)
        {
            try
            {
                // The file list is only refreshed when the chosen tree node is a folder backed by
                // a storage item.
                if (this.treeFolders.ChosenViewModel is FolderViewModel vm1 && vm1.StorageItem != null)
                {
                    // If the item that was created is the currently displayed folder,
                    // just refresh files instead so that the folder remains selected.
                    var id = vm1.ID;
                    // The folders are compared by ID, not by reference. A change counts only when
                    // the source folder is the one on display and a new view model was created in
                    // it.
                    if (e.SourceViewModel != null &&
                        e.SourceViewModel is FolderViewModel vm2 &&
                        vm2.StorageItem != null &&
                        vm2.ID == id &&
                        e.CreatedViewModel != null)
                    {
                        RefreshFileList(e.SourceViewModel);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void treeFolders_AfterFolderRefresh(object sender, ResonanceEvents.TreeViewModelRoutedEventArgs e)
        {
            try
            {
                // A folder ID set after a move takes precedence; navigation replaces the plain
                // refresh.
                if (e.FolderIDToSelectPostMove != null)
                {
                    // User requested we select a folder.
                    this.NavigateToFolder(e.FolderIDToSelectPostMove.Value, true);
                }
                else
                {
                    // Fire folder refresh event.
                    if (e.SourceViewModel == this.treeFolders.ChosenViewModel)
                    {
                        // Refreshes the file list when you refresh the currently selected folder.
                        RefreshFileList(this.treeFolders.ChosenViewModel);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void txtFilename_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter acts like the OK button only when the filename box has text; with an empty
                // box the key press does nothing.
                if (e.Key == Key.Enter)
                {
                    // Do OK button.
                    if (!String.IsNullOrEmpty(this.txtFilename.Text))
                    {
                        Control_Finish();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void filesListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // In SaveAs mode, clicking a single existing file copies its name into the
                // filename box so saving overwrites it. Selecting a folder leaves the box
                // unchanged.
                if (this.Mode == StorageItemDialogMode.SaveAs &&
                    this.filesListView.SelectedItems.Count == 1 &&
                    this.filesListView.SelectedItem is StorageItemViewModel svm)
                {
                    if (svm.StorageItem is FileStorageItem)
                    {
                        // When the user is saving, copy the filename
                        // to the save box when they click on an existing file.
                        this.txtFilename.Text = svm.Name;
                        this.txtFilename.SelectAll();
                    }
                }

                // The branches are checked in order. More than one selection shows the items'
                // runtime types; for example, three selected files give a list of three Type
                // values. One StorageItemViewModel shows its storage item, and this branch wins
                // over ISerializor if an item is both. One ISerializor sets the serializor object.
                // Otherwise the pane is cleared, except when nothing is selected and the pane is
                // showing a folder, so the folder's details stay visible.
                if (this.filesListView.SelectedItems.Count > 1)
                {
                    // If there are multiple storage items selected,
                    // we can't show their details.
                    var items = new List<object>();
                    foreach (var item in this.filesListView.SelectedItems)
                    {
                        items.Add(item.GetType());
                    }
                    // The serializor object is cleared so the multi-selection list isn't shown
                    // alongside a stale serializor.
                    this.storageItemDetailsPane.CurrentSerializorObject = null;
                    this.storageItemDetailsPane.DisplayedObject = items;
                }
                else if (this.filesListView.SelectedItems.Count == 1 && 
                    this.filesListView.SelectedItem is StorageItemViewModel vm)
                {
                    // If this storage item is selected, update the properties window.
                    this.storageItemDetailsPane.DisplayedObject = (this.filesListView.SelectedItem as StorageItemViewModel)!.StorageItem;
                }
                else if (this.filesListView.SelectedItems.Count == 1 &&
                    this.filesListView.SelectedItem is ISerializor serializor)
                {
                    // If a serializor is selected, update the properties window.
                    this.storageItemDetailsPane.CurrentSerializorObject = serializor;
                }
                else if (this.filesListView.SelectedItems.Count > 0 || !(this.storageItemDetailsPane.DisplayedObject is FolderStorageItem))
                {
                    // Only clear if not a folder.
                    this.storageItemDetailsPane.DisplayedObject = null;
                }
            }
            catch (Exception ex)
            {
                // Errors from the selection handling are passed to the shared UI handler instead
                // of propagating out of the event.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
