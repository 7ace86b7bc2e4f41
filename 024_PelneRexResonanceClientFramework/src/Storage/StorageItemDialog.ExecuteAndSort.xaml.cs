/*
 * Turns the storage dialog's routed commands and UI events into calls on its Control_ methods, and
 * sorts the files list and the folder tree. CommandBinding_Executed compares e.Command against
 * each known command in turn and returns after the first match. Every handler sends exceptions to
 * AppMessageExceptionHandler.HandleUIException, and the command handler clears
 * _suppressFolderSearchHistory once the command finishes. A column header click flips or resets
 * the sort direction and stores it in _lastHeaderNameClicked and _lastDirection, which
 * SortFileList also resets. Changing the tree selection saves the last folder ID, fills the
 * details pane, reloads the files list and, unless suppressed, adds an entry to the session's
 * folder history.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Microsoft.Extensions.Options;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    /// <summary>
    /// Interaction logic for StorageItemDialog.xaml
    /// </summary>
    public partial class StorageItemDialog : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Dispatches every command bound to the dialog; async void so the import branch can await
        /// Control_ImportFiles while the catch and finally still cover it.
        /// </summary>
        private async void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // History entries are taken one at a time; any entry that NavigateToFolder returns
                // false for is skipped and the next older one is tried, and the loop ends on the
                // first entry it accepts.
                if (e.Command == NavigationCommands.BrowseBack)
                {
                    while (!NavigateToFolder(ClientSession.BrowseFolderSearchHistoryBack())) ;
                    return;
                }
                // Same as going back, but it walks forward through the session's folder history.
                if (e.Command == NavigationCommands.BrowseForward)
                {
                    while (!NavigateToFolder(ClientSession.BrowseFolderSearchHistoryForward())) ;
                    return;
                }
                if (e.Command == ResonanceCommands.NavigateToFind)
                {
                    // Focus search box.
                    searchCombo.Focus();
                    return;
                }
                if (e.Command == ResonanceCommands.NavigateToFolder)
                {
                    // The parameter "opendialog" only opens the navigate-to-folder popup; any
                    // other parameter navigates to the path currently typed in the popup's combo
                    // box.
                    if ((string)e.Parameter == "opendialog")
                    {
                        // Show the popup.
                        IsFolderNavigationWarningVisible = false;
                        // The warning is cleared before the popup opens, so a warning left from an
                        // earlier failed attempt is not shown again.
                        navigateToFolderPopup.IsOpen = true;
                        return;
                    }
                    else
                    {
                        Control_NavigateToFolderPath(this.folderToNavigateToComboBox.Text);
                        return;
                    }
                }
                if (e.Command == ResonanceCommands.CreateNewItemFromTemplate)
                {
                    // This event came from a dialog.
                    // Re-raise this on the NewItemDialog so it can handle it.
                    Owner.RaiseEvent(e);
                    // The dialog closes right after passing the event on, so the owner handles the
                    // template creation by itself.
                    Close();
                    return;
                }
                if (e.Command == RenameItem)
                {
                    Control_RenameSelectedItem();
                    return;
                }
                if (e.Command == ApplicationCommands.Delete)
                {
                    // In the recycle bin, Delete purges the selected items; anywhere else it calls
                    // the same method with purgingItem false.
                    if (treeFolders.ChosenViewModel is RecycleBinViewModel)
                    {
                        Control_DeleteSeletedItems(purgingItem: true);
                        return;
                    }
                    else
                    {
                        Control_DeleteSeletedItems(purgingItem: false);
                        return;
                    }
                }
                if (e.Command == ApplicationCommands.Copy)
                {
                    Control_CopySelectedItems();
                    return;
                }
                if (e.Command == ResonanceCommands.MoveFiles)
                {
                    Control_MoveSelectedItems();
                    return;
                }
                if (e.Command == ApplicationCommands.Paste)
                {
                    // The paste target comes from the list first, then from the tree: one selected
                    // folder row wins; with no rows selected, the folder chosen in the tree is
                    // used.
                    FolderStorageItem destinationFolder = null;
                    // Example: two rows selected, or one file row selected, leaves
                    // destinationFolder null, so the user exception below is thrown and shown by
                    // the catch block.
                    if (filesListView.SelectedItems.Count == 1 &&
                        filesListView.SelectedItem is StorageItemViewModel &&
                        (filesListView.SelectedItem as StorageItemViewModel).StorageItem is FolderStorageItem)
                    {
                        destinationFolder = (filesListView.SelectedItem as StorageItemViewModel).StorageItem as FolderStorageItem;
                    }
                    else if (filesListView.SelectedItems.Count == 0 && treeFolders.ChosenViewModel is FolderViewModel)
                    {
                        destinationFolder = (treeFolders.ChosenViewModel as FolderViewModel).StorageItem as FolderStorageItem;
                    }
                    if (destinationFolder != null)
                    {
                        Control_PasteCopiedItems(destinationFolder, operateUsingShortcutKeys: false);
                        return;
                    }
                    else
                    {
                        throw StorageUserException.DestinationFolderForCopypasteOperationCouldBeDetermined();
                    }
                }
                if (e.Command == ViewStorageItemHistory)
                {
                    Control_ViewSelectedItemHistory();
                    return;
                }
                if (e.Command == RestoreItem)
                {
                    Control_RestoreSelectedItems();
                    return;
                }
                // Folder security is only handled here when the command has no parameter; with a
                // parameter, none of the later branches match and the command does nothing.
                if (e.Command == ResonanceCommands.ViewFolderSecurity &&
                    e.Parameter == null)
                {
                    Control_ViewSelectedFolderSecurity();
                    return;
                }
                else if (e.Command == ResonanceCommands.ViewFileInfoWindow)
                {
                    Control_ViewFileInfoWindow();
                    return;
                }
                else if (e.Command == ResonanceCommands.EmptyRecycleBin)
                {
                    Control_EmptyRecyleBin();
                    return;
                }
                else if (e.Command == ResonanceCommands.PreviousPage)
                {
                    Control_PreviousSearchPage();
                    return;
                }
                else if (e.Command == ResonanceCommands.NextPage)
                {
                    Control_NextSearchPage();
                    return;
                }
                else if (e.Command == ResonanceCommands.DownloadContentManagementFile)
                {
                    Control_DownloadFile();
                    return;
                }
                else if (e.Command == ResonanceCommands.UploadToContentManagementFolder)
                {
                    Control_UploadFile();
                    return;
                }
                else if (e.Command == ResonanceCommands.ConvertDigitalAssetToContentManagementFile)
                {
                    Control_ConvertDigitalAssetToContentManagementFile();
                    return;
                }
                else if (e.Command == ResonanceCommands.ConvertContentManagementFileToDigitalAsset)
                {
                    Control_ConvertContentManagementFileToDigitalAsset();
                    return;
                }
                else if (e.Command == ResonanceCommands.ExportFiles)
                {
                    // Exporting from a folder's context passes that folder's ID as a one-item
                    // list; otherwise null is passed and Control_ExportFiles decides what to
                    // export.
                    if (e.Parameter is FolderViewModel)
                    {
                        List<Guid> storageItemsToExport = new List<Guid>();
                        storageItemsToExport.Add((e.Parameter as FolderViewModel).ID);
                        Control_ExportFiles(storageItemsToExport);
                    }
                    else
                    {
                        Control_ExportFiles(storageItemList: null);
                    }
                    return;
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // The selection is copied into a list first, because removing items from
                    // ImportFiles changes importFilesListBox.SelectedItems while it would still be
                    // enumerated.
                    List<ExtendedListItemViewModel> viewModelToRemove = importFilesListBox.SelectedItems.Cast<ExtendedListItemViewModel>().Select(viewModel => viewModel).ToList();
                    foreach(ExtendedListItemViewModel evm in viewModelToRemove)
                    {
                        // Selected items that are not in ImportFiles are skipped.
                        if(ImportFiles.Contains(evm))
                        {
                            ImportFiles.Remove(evm);
                        }
                    }
                    return;
                }
                else if (e.Command == ResonanceCommands.ImportFiles)
                {
                    // "menuitem" only opens the import dialog; any other parameter runs the import
                    // itself, which is awaited so its errors reach the catch below.
                    if (e.Parameter is string && (string)e.Parameter == "menuitem")
                    {
                        Control_ShowImportFilesDialog();
                        return;
                    }
                    else
                    {
                        await Control_ImportFiles();
                        return;
                    }
                }
                else if (e.Command == ResonanceCommands.CopyFilesToAnotherClient)
                {
                    // A folder parameter or "menuitem" opens the client-picker popup and first
                    // stores what to copy: the folder's ID, or null when it came from the menu.
                    if (e.Parameter is FolderViewModel ||
                        (e.Parameter as string) == "menuitem")
                    {
                        _storageItemsToCopy = (e.Parameter as FolderViewModel) == null ? null : new List<Guid>() { (e.Parameter as FolderViewModel).ID };
                        Control_ShowCopyFilesToAnotherClientPopup();
                    }
                    else
                    {
                        // A list of items comes from the popup. Only checked items whose Tag is a
                        // ClientSummary are collected as target clients, and any other parameter
                        // type does nothing.
                        if (e.Parameter is List<ExtendedListItemViewModel> itemVMs)
                        {
                            List<ClientSummary> clients = itemVMs.Where(viewModel => viewModel.Tag is ClientSummary && viewModel.IsChecked).Select(viewModel => (ClientSummary)viewModel.Tag).ToList();
                            Control_CopyFilesToAnotherClient(clients);
                        }
                    }
                    return;
                }
                else if (e.Command == ResonanceCommands.RemoveFavouriteFolder)
                {
                    Control_RemoveFavouriteFolder();
                    return;
                }
                else if (e.Command == ResonanceCommands.FavouriteFolder)
                {
                    Control_FavouriteFolder();
                    return;
                }
                else if (e.Command == PreviousRecycleBinPage)
                {
                    Control_PreviousDeletedItemsPage();
                    return;
                }
                else if (e.Command == NextRecycleBinPage)
                {
                    Control_NextDeletedItemsPage();
                    return;
                }
                else if (e.Command == RevertColumnWidths)
                {
                    Control_RevertColumnWidths();
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure in a command, including the paste-target exception above, is shown
                // through the shared UI handler, so it does not end the app.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Runs after every command, including the awaited import, so a suppression of
                // folder history lasts only for the command that set it.
                _suppressFolderSearchHistory = false;
            }
        }

        /// <summary>
        /// Passes CanExecute queries on to the owner window, so the owner's command bindings decide
        /// whether the command is enabled; with no owner nothing answers.
        /// </summary>
        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (Owner != null)
            {
                Owner.RaiseEvent(e);
            }
        }

        /// <summary>
        /// Passes executed commands on to the owner window so its bindings carry them out; with no
        /// owner the event is dropped.
        /// </summary>
        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (Owner != null)
            {
                Owner.RaiseEvent(e);
            }
        }

        /// <summary>
        /// Handles when user clicks on a header to sort the files list.
        /// </summary>
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicks on a padding header, the filler past the last column, and events not
                // raised by a column header are ignored.
                GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;
                if (headerClicked != null &&
                    headerClicked.Role != GridViewColumnHeaderRole.Padding)
                {
                    // The header's text is used as the sort key, so it is compared against the
                    // localized caption strings.
                    string headerName = headerClicked.Column.Header as string;
                    ListSortDirection direction;
                    // Example: a first click on Name sorts Ascending, a second click on Name sorts
                    // Descending and a third sorts Ascending again; clicking Type after that
                    // starts at Ascending.
                    if (headerName != _lastHeaderNameClicked)
                    {
                        direction = ListSortDirection.Ascending;
                    }
                    else
                    {
                        if (_lastDirection == ListSortDirection.Ascending)
                        {
                            direction = ListSortDirection.Descending;
                        }
                        else
                        {
                            direction = ListSortDirection.Ascending;
                        }
                    }

                    // State is saved before sorting, so the next click on the same header flips
                    // the direction even if sorting throws.
                    _lastHeaderNameClicked = headerName;
                    _lastHeaderClicked = headerClicked;
                    _lastDirection = direction;

                    // If this is the recycle bin, we want sorting to be handled differently.
                    if (treeFolders.ChosenViewModel is RecycleBinViewModel && headerName == PelneRex.Client.Globalization.Shared.DateDeleted)
                    {
                        _deletedItemsSortOrder = direction == ListSortDirection.Ascending ? DeletedFilesSortOrder.DateDeletedAscending : DeletedFilesSortOrder.DateDeletedDescending;
                        _deletedItemsCurrentPage = 1;
                        RefreshFileList(treeFolders.ChosenViewModel);
                    }
                    else
                    {
                        Sort(headerName, direction);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Sorts the list of files.
        /// </summary>
        private void Sort(string sortBy, ListSortDirection direction)
        {
            // Sorts the shared default view of the list's ItemsSource, so the order lasts until
            // its sort descriptions are cleared again.
            ICollectionView dataView =
                CollectionViewSource.GetDefaultView(filesListView.ItemsSource);

            if (dataView != null)
            {
                // Old descriptions are removed so that each sort starts fresh instead of adding
                // its keys to an earlier sort.
                dataView.SortDescriptions.Clear();

                // First always sort folders above files.
                dataView.SortDescriptions.Add(new SortDescription("IsFile", direction));

                // Each known header gets a primary key in the chosen direction, then fixed
                // tie-breakers; parent folder name ascending and newest modification first do not
                // follow the direction.
                if (sortBy == PelneRex.Client.Globalization.Shared.Name)
                {
                    dataView.SortDescriptions.Add(new SortDescription("DisplayName", direction));
                    // Type and subtype are sort keys unless the tree's chosen node is the
                    // administration folder; any node that is not a FolderViewModel also gets
                    // them.
                    if (!(treeFolders.ChosenViewModel is FolderViewModel) ||
                        (treeFolders.ChosenViewModel as FolderViewModel).ID != CollectionPersistence.AdministrationFolderID)
                    {
                        dataView.SortDescriptions.Add(new SortDescription("TypeName", direction));
                        dataView.SortDescriptions.Add(new SortDescription("SubTypeName", direction));
                    }
                    dataView.SortDescriptions.Add(new SortDescription("StorageItem.ParentFolder.Name", ListSortDirection.Ascending));
                    dataView.SortDescriptions.Add(new SortDescription("DateModified", ListSortDirection.Descending));
                }
                else if (sortBy == PelneRex.Client.Globalization.Shared.Type)
                {
                    // The same administration-folder rule as the Name branch, but here type and
                    // subtype come before the display name.
                    if (!(treeFolders.ChosenViewModel is FolderViewModel) ||
                        (treeFolders.ChosenViewModel as FolderViewModel).ID != CollectionPersistence.AdministrationFolderID)
                    {
                        dataView.SortDescriptions.Add(new SortDescription("TypeName", direction));
                        dataView.SortDescriptions.Add(new SortDescription("SubTypeName", direction));
                    }
                    dataView.SortDescriptions.Add(new SortDescription("DisplayName", direction));
                    dataView.SortDescriptions.Add(new SortDescription("StorageItem.ParentFolder.Name", ListSortDirection.Ascending));
                    dataView.SortDescriptions.Add(new SortDescription("DateModified", ListSortDirection.Descending));
                }
                else if (sortBy == PelneRex.Client.Globalization.Shared.DateModified)
                {
                    dataView.SortDescriptions.Add(new SortDescription("DateModified", direction));
                }
                else if (sortBy == PelneRex.Client.Globalization.Shared.ModifiedBy)
                {
                    dataView.SortDescriptions.Add(new SortDescription("ModifiedBy", direction));
                    dataView.SortDescriptions.Add(new SortDescription("DateModified", ListSortDirection.Descending));
                }
                else if (sortBy == PelneRex.Client.Globalization.Shared.DateCreated)
                {
                    dataView.SortDescriptions.Add(new SortDescription("DateCreated", direction));
                }
                else if (sortBy == PelneRex.Client.Globalization.Shared.DateDeleted)
                {
                    dataView.SortDescriptions.Add(new SortDescription("DateModified", direction));
                }
                else if (sortBy == PelneRex.Client.Globalization.Shared.DeletedBy)
                {
                    dataView.SortDescriptions.Add(new SortDescription("ModifiedBy", direction));
                    dataView.SortDescriptions.Add(new SortDescription("DateModified", ListSortDirection.Descending));
                }
                else if (sortBy == PelneRex.Client.Globalization.Shared.CreatedBy)
                {
                    dataView.SortDescriptions.Add(new SortDescription("CreatedBy", direction));
                    dataView.SortDescriptions.Add(new SortDescription("DateCreated", ListSortDirection.Descending));
                }
                else if (sortBy == PelneRex.Client.Globalization.Shared.Folder)
                {
                    dataView.SortDescriptions.Add(new SortDescription("StorageItem.ParentFolder.Name", direction));
                    dataView.SortDescriptions.Add(new SortDescription("DateModified", ListSortDirection.Descending));
                }
                else if (sortBy == PelneRex.Client.Globalization.Shared.Version)
                {
                    // Major version first and then minor version, both in the clicked direction;
                    // for example 2.1 sorts after 1.9 when ascending.
                    dataView.SortDescriptions.Add(new SortDescription("StorageItem.VersionMajor", direction));
                    dataView.SortDescriptions.Add(new SortDescription("StorageItem.VersionMinor", direction));
                    dataView.SortDescriptions.Add(new SortDescription("DateModified", ListSortDirection.Descending));
                }
                else
                {
                    // A header that matches no known caption is used as the property path itself.
                    dataView.SortDescriptions.Add(new SortDescription(sortBy, direction));
                }

                // Refresh sort description to trigger a sort.
                dataView.Refresh();
            }
        }

        /// <summary>
        /// Resets the sort order of the files list.
        /// </summary>
        private void SortFileList()
        {
            try
            {
                // Does nothing while the list has no items source yet.
                if (filesListView.ItemsSource != null)
                {
                    ICollectionView dataView =
                        CollectionViewSource.GetDefaultView(filesListView.ItemsSource);

                    dataView.SortDescriptions.Clear();

                    // First always sort folders above files.
                    dataView.SortDescriptions.Add(new SortDescription("IsFile", ListSortDirection.Ascending));
                    if (!(treeFolders.ChosenViewModel is FolderViewModel) ||
                        (treeFolders.ChosenViewModel as FolderViewModel).ID != CollectionPersistence.AdministrationFolderID)
                    {
                        dataView.SortDescriptions.Add(new SortDescription("TypeName", ListSortDirection.Ascending));
                        dataView.SortDescriptions.Add(new SortDescription("SubTypeName", ListSortDirection.Ascending));
                    }
                    dataView.SortDescriptions.Add(new SortDescription("DisplayName", ListSortDirection.Ascending));
                    dataView.SortDescriptions.Add(new SortDescription("StorageItem.ParentFolder.Name", ListSortDirection.Ascending));
                    dataView.SortDescriptions.Add(new SortDescription("DateModified", ListSortDirection.Descending));
                    // Sets the click state so that a next click on a header whose text equals
                    // "Type" sorts Descending, and any other header starts at Ascending.
                    _lastDirection = ListSortDirection.Ascending;
                    _lastHeaderNameClicked = "Type";
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Control_Finish is also used when a file is double-clicked, so OK and
                // double-click follow the same path.
                Control_Finish();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The current folder is saved before cancelling, so the dialog also remembers it
                // when the user cancels; setting DialogResult then closes the dialog.
                SaveLastFolderID();
                DialogResult = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void treeFolders_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                // Saves the folder ID before the new selection takes effect.
                SaveLastFolderID();
                // The branches are checked in order. User folders and special tree nodes show the
                // view model in the details pane, and plain folders show their StorageItem.
                if (e.NewValue != null && e.NewValue is UserFolderViewModel)
                {
                    storageItemDetailsPane.DisplayedObject = e.NewValue;
                    RefreshFileList(e.NewValue as UserFolderViewModel);

                    if (!_suppressFolderSearchHistory)
                    {
                        ClientSession.AddFolderHistory((e.NewValue as UserFolderViewModel).StorageItem as FolderStorageItem);
                    }
                }
                else if (e.NewValue != null && e.NewValue is FolderViewModel)
                {
                    FolderViewModel folder = e.NewValue as FolderViewModel;

                    if (folder.StorageItem != null &&
                        !string.IsNullOrEmpty(folder.StorageItem.FullPath))
                    {
                        // The path is updated only when the folder has a non-empty FullPath;
                        // otherwise the previous path is kept.
                        CurrentFolderPath = folder.StorageItem.FullPath;
                    }
                    storageItemDetailsPane.DisplayedObject = folder.StorageItem;
                    RefreshFileList(folder);

                    if (!_suppressFolderSearchHistory)
                    {
                        ClientSession.AddFolderHistory(folder.StorageItem as FolderStorageItem);
                    }
                }
                else if (e.NewValue != null && e.NewValue is SearchResultsTreeViewModel)
                {
                    storageItemDetailsPane.DisplayedObject = e.NewValue;
                    RefreshFileList(e.NewValue as TreeViewItemViewModel);

                    if (!_suppressFolderSearchHistory)
                    {
                        // Search results are saved in history as a marker entry with no folder.
                        ClientSession.AddFolderHistory(new FolderSearchHistoryItem() { IsSearchResults = true });
                    }
                }
                else if (e.NewValue != null && e.NewValue is TreeViewItemViewModel)
                {
                    storageItemDetailsPane.DisplayedObject = e.NewValue;
                    RefreshFileList(e.NewValue as TreeViewItemViewModel);

                    if (!_suppressFolderSearchHistory)
                    {
                        // Recycle bin, recent items and favourites are saved as flags, so going
                        // back can reopen the same kind of node.
                        var historyItem = new FolderSearchHistoryItem();
                        historyItem.IsRecycleBin = e.NewValue is RecycleBinViewModel;
                        historyItem.IsRecentItems = e.NewValue is RecentItemsViewModel;
                        historyItem.IsFavouriteItems = e.NewValue is FavouriteItemsViewModel;
                        ClientSession.AddFolderHistory(historyItem);
                    }
                }
                else
                {
                    // With no selection or an unknown node type, the wait overlay, the list and
                    // the details pane are cleared.
                    filesWaitOverlay.IsWaiting = false;
                    CurrentItemList = null;
                    storageItemDetailsPane.DisplayedObject = null;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Clears any cursor override whether the refresh succeeded or failed, so the
                // pointer does not stay busy.
                Mouse.OverrideCursor = null;
            }
        }

        private void filesListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement)
                {
                    FrameworkElement element = e.OriginalSource as FrameworkElement;
                    if (element != null)
                    {
                        // The clicked element's DataContext gives the row's view model; clicks
                        // outside a row have none and are ignored.
                        StorageItemViewModel model = element.DataContext as StorageItemViewModel;
                        if (model != null)
                        {
                            // In Open or ManageFileSystem mode, double-clicking a file finishes
                            // the dialog just as OK does.
                            if ((Mode == StorageItemDialogMode.Open ||
                                Mode == StorageItemDialogMode.ManageFileSystem) &&
                                model.StorageItem is FileStorageItem)
                            {
                                Control_Finish();
                            }
                            else if (model.StorageItem is IFolderStorageItem)
                            {
                                if (treeFolders.ChosenViewModel != null)
                                {
                                    // Inside a folder, the child is selected by its ID under the
                                    // current folder's ID; in favourites the folder is opened by
                                    // its storage item instead.
                                    if (treeFolders.ChosenViewModel is FolderViewModel folderVM)
                                    {
                                        var folderID = model.StorageItem.ID;
                                        treeFolders.SelectFolderByID(folderVM.ID, folderID);
                                    }
                                    if (treeFolders.ChosenViewModel is FavouriteItemsViewModel _)
                                    {
                                        treeFolders.NavigateToFolder(model.StorageItem as FolderStorageItem);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void treeFolders_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sort sub-folders by name when expanded.
                if (e.OriginalSource is TreeViewItem)
                {
                    TreeViewItem treeViewItem = e.OriginalSource as TreeViewItem;
                    ICollectionView dataView =
                        CollectionViewSource.GetDefaultView(treeViewItem.ItemsSource);

                    // A sort is added only if the view can sort and has none yet, so expanding a
                    // node again does not add duplicate name keys.
                    if (dataView != null &&
                        dataView.CanSort &&
                        dataView.SortDescriptions.Count == 0)
                    {
                        dataView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
