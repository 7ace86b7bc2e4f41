/*
 * Runs the folder tree, file list and closing logic of the storage item dialog. NavigateToFolder
 * turns a folder ID into expanded and selected tree nodes, either one of the fixed virtual nodes
 * at the root or a real folder found by walking its parent chain. RefreshFileList and
 * UpdateDetailsPaneBasedOnTreeSelection take a tree node to the file grid and details pane, and
 * folder loading runs on _loadFolderContentsWorker. Control_Finish reads the tree and grid
 * selection into the Chosen* properties, records the folder through SaveLastFolderID, and
 * validates by Mode. It sets DialogResult only when every check passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Shared;
using PelneRex.Shared.Storage;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Controls;
using System.ComponentModel;
using PelneRex.Client.Exceptions;
using PelneRex.Client;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    using TextBlock = System.Windows.Controls.TextBlock;
    using Globalization = global::PelneRex.Client.Globalization;
    /// <summary>
    /// Interaction logic for StorageItemDialog.xaml
    /// </summary>
    public partial class StorageItemDialog : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns true when a tree node was selected and false when the target cannot be located.
        /// It returns true even if the walk stops partway down, in which case the deepest node
        /// reached is selected. Any exception is logged and rethrown with its original stack.
        /// </summary>
        private bool NavigateToFolder(Guid folderID, bool expandFolder = true)
        {
            try
            {
                // The four virtual nodes use fixed IDs and are looked for only among the root's
                // direct children, not in deeper levels. A missing node gives false.
                if (folderID == RecentItemsViewModel.ID)
                {
                    var item = treeFolders.RootViewModel.Children.Where(viewModel => viewModel is RecentItemsViewModel).Select(viewModel => viewModel as RecentItemsViewModel).FirstOrDefault();
                    if (item != null)
                    {
                        treeFolders.SelectItem(item);
                        return true;
                    }
                    return false;
                }

                if (folderID == FavouriteItemsViewModel.ID)
                {
                    var item = treeFolders.RootViewModel.Children.Where(viewModel => viewModel is FavouriteItemsViewModel).Select(viewModel => viewModel as FavouriteItemsViewModel).FirstOrDefault();
                    if (item != null)
                    {
                        treeFolders.SelectItem(item);
                        return true;
                    }
                    return false;
                }

                if (folderID == RecycleBinViewModel.ID)
                {
                    var item = treeFolders.RootViewModel.Children.Where(viewModel => viewModel is RecycleBinViewModel).Select(viewModel => viewModel as RecycleBinViewModel).FirstOrDefault();
                    if (item != null)
                    {
                        treeFolders.SelectItem(item);
                        return true;
                    }
                    return false;
                }

                if (folderID == SearchResultsTreeViewModel.ID)
                {
                    var item = treeFolders.RootViewModel.Children.Where(viewModel => viewModel is SearchResultsTreeViewModel).Select(viewModel => viewModel as SearchResultsTreeViewModel).FirstOrDefault();
                    if (item != null)
                    {
                        treeFolders.SelectItem(item);
                        return true;
                    }
                    return false;
                }

                // Real folders take this path. The result is the target folder itself, and its
                // ParentFolder chain is used below to go up the tree.
                var lowestLevelFolder = StorageItemHelper.AddParentFolders(_currentSession, folderID);
                if (lowestLevelFolder != null)
                {
                    var currentFolder = lowestLevelFolder;
                    var foundMyFiles = false;
                    // If the session has no user folder this stays Guid.Empty, so in practice the
                    // walk goes all the way to the top of the chain.
                    var myFilesGuid = Guid.Empty;
                    if (_currentSession.CurrentUserFolder != null)
                    {
                        myFilesGuid = _currentSession.CurrentUserFolder.ID;
                    }
                    var listOfParents = new List<FolderStorageItem>();
                    // Collects folders from the target upwards and stops at the top or at the
                    // user's own folder. That folder is shown by its own tree node, so there is no
                    // need to go above it. In a hidden folder only the target is collected.
                    do
                    {
                        if (currentFolder.ID == myFilesGuid)
                        {
                            foundMyFiles = true;
                        }
                        listOfParents.Add(currentFolder);
                        if (IsInHiddenFolder)
                        {
                            break;
                        }
                        else
                        {
                            currentFolder = currentFolder.ParentFolder;
                        }
                    }
                    while (currentFolder != null && foundMyFiles == false);

                    FolderViewModel lastFolder = treeFolders.RootViewModel as FolderViewModel;
                    // The list now runs top-down. Example: target C with parent B under user
                    // folder U gives C, B, U, which reverses to U, B, C.
                    listOfParents.Reverse();

                    foreach (var parent in listOfParents)
                    {
                        FolderViewModel nextFolder;
                        // At the root level, when the chain reached the user's folder, the
                        // dedicated UserFolderViewModel node is used in place of an ID lookup.
                        // Looking up by ID is the fallback when no such node exists.
                        if (foundMyFiles && lastFolder == treeFolders.RootViewModel)
                        {
                            var myFilesItem = lastFolder.Children.Where(viewModel => viewModel is UserFolderViewModel).Select(viewModel => viewModel as UserFolderViewModel).FirstOrDefault();
                            if (myFilesItem != null)
                            {
                                nextFolder = myFilesItem;
                            }
                            else
                            {
                                nextFolder = lastFolder.GetFolderViewModel(parent.ID);
                            }
                        }
                        else
                        {
                            nextFolder = lastFolder.GetFolderViewModel(parent.ID);
                        }
                        // The node for this level is not in the tree, so descending stops and the
                        // last node that was found is selected.
                        if (nextFolder == null)
                        {
                            break;
                        }
                        else
                        {
                            // The children are sorted before the node expands, so it opens already
                            // in order.
                            treeFolders.ApplySorting(nextFolder.Children, false);
                            // Every ancestor is expanded. The target itself is expanded only when
                            // expandFolder is true.
                            if (nextFolder.ID != folderID || (nextFolder.ID == folderID && expandFolder))
                            {
                                nextFolder.IsExpanded = true;
                            }
                            lastFolder = nextFolder;
                        }
                    }
                    if (lastFolder != null)
                    {
                        treeFolders.SelectItem(lastFolder);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
        
        /// <summary>
        /// Gets the tree view corresponding to the item.
        /// </summary>
        private TreeViewItem GetTreeViewItem(ItemsControl control, Object item)
        {
            try
            {
                TreeViewItem itemToLookFor = (TreeViewItem)control.ItemContainerGenerator.ContainerFromItem(item);
                if (itemToLookFor == null)
                {
                    foreach (object currentItem in control.Items)
                    {
                        ItemsControl itemToSearchWithin = (ItemsControl)control.ItemContainerGenerator.ContainerFromItem(currentItem);
                        if (itemToSearchWithin != null && itemToSearchWithin.HasItems)
                        {
                            itemToLookFor = GetTreeViewItem(itemToSearchWithin, item);
                            if (itemToLookFor != null)
                            {
                                return itemToLookFor;
                            }
                        }
                    }
                    return null;
                }
                else
                {
                    return itemToLookFor;
                }
            }
            catch (Exception exception)
            {
                throw ClientPelneRexException.FailedToFindTheTreeviewItemForTheSpecifiedItem(exception);
            }
        }

        /// <summary>
        /// Stores the selected tree location as the user's last folder. Errors are logged and
        /// swallowed, so this can never stop Control_Finish, which calls it before validating.
        /// </summary>
        private void SaveLastFolderID()
        {
            try
            {
                // Nothing is recorded when there is no selection or in admin or hidden mode.
                if (treeFolders.ChosenViewModel != null && IsInAdminOrHiddenMode == false)
                {
                    bool isExternal = false;
                    Guid chosenFolderID = Guid.Empty;
                    // Only real folders with a StorageItem and the Recent and Favourites nodes
                    // give an ID. Any other selection, such as the recycle bin or search results,
                    // leaves Guid.Empty, and nothing is saved.
                    if ((treeFolders.ChosenViewModel as FolderViewModel)?.StorageItem != null)
                    {
                        chosenFolderID = ((FolderViewModel)treeFolders.ChosenViewModel).ID;
                        isExternal = !((FolderViewModel)treeFolders.ChosenViewModel).IsFromExternalContent;
                    }
                    else if (treeFolders.ChosenViewModel is RecentItemsViewModel)
                    {
                        chosenFolderID = RecentItemsViewModel.ID;
                        isExternal = false;
                    }
                    else if (treeFolders.ChosenViewModel is FavouriteItemsViewModel)
                    {
                        chosenFolderID = FavouriteItemsViewModel.ID;
                        isExternal = false;
                    }
                    if (chosenFolderID != Guid.Empty)
                    {
                        _currentSession.UserSettings.SetLastFolderIDForSystem(chosenFolderID, isExternal);

                        // The per-type record is written only when file type filters are set and
                        // the user setting is on. It is kept next to the system-wide one, not in
                        // its place.
                        if (FileTypeFilters != null && FileTypeFilters.Any() && _currentSession.GetUserSettingValue<bool>("System_SetLastFolderIDByTypeName"))
                        {
                            _currentSession.UserSettings.SetLastFolderIDByTypeNames(FileTypeFilters, chosenFolderID, isExternal);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
            }
        }

        /// <summary>
        /// Adjusts the grid columns for the selected node and then starts loading that node's
        /// contents on the background worker. If it fails, the wait overlay is hidden again and the
        /// error is wrapped.
        /// </summary>
        private void RefreshFileList(TreeViewItemViewModel explorerViewModel)
        {
            try
            {
                //Clear the current list
                CurrentItemList = null;

                var view = filesListView.View as GridView;

                if (view != null)
                {
                    // Search results gain a Folder column at index 2, bound to the item's parent
                    // folder name. The column counts 7 and 8 mark whether it is present, so adding
                    // it again or removing it from a 7-column grid cannot happen.
                    if (explorerViewModel is SearchResultsTreeViewModel)
                    {
                        if (view.Columns.Count == 7)
                        {
                            var textBlockFactory = new FrameworkElementFactory(typeof(TextBlock));
                            var gridViewColumn = new GridViewColumn();
                            var dataTemplate = new DataTemplate();
                            gridViewColumn.Header = Globalization.Shared.Folder;
                            gridViewColumn.Width = 170;
                            var parentFolderBinding = new System.Windows.Data.Binding("StorageItem.ParentFolder.Name");
                            textBlockFactory.SetBinding(TextBlock.TextProperty, parentFolderBinding);
                            textBlockFactory.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                            dataTemplate.VisualTree = textBlockFactory;
                            gridViewColumn.CellTemplate = dataTemplate;
                            view.Columns.Insert(2, gridViewColumn);
                        }
                    }
                    else
                    {
                        // Leaving search results removes that extra column, so the grid goes back
                        // to 7 columns.
                        if (view.Columns.Count == 8)
                        {
                            view.Columns.RemoveAt(2);
                        }
                    }
                    GridViewColumn dateModifiedColumn, modifiedByColumn;
                    // The extra column moves the later columns one place right. With 8 columns the
                    // date and user columns are at indexes 4 and 5, and with 7 columns they are at
                    // 3 and 4.
                    if (view.Columns.Count == 8)
                    {
                        dateModifiedColumn = view.Columns[4];
                        modifiedByColumn = view.Columns[5];
                    }
                    else
                    {
                        dateModifiedColumn = view.Columns[3];
                        modifiedByColumn = view.Columns[4];
                    }
                    // In the recycle bin the same two columns are relabelled to show deletion date
                    // and deleting user.
                    if (explorerViewModel is RecycleBinViewModel)
                    {
                        dateModifiedColumn.Header = Globalization.Shared.DateDeleted;
                        modifiedByColumn.Header = Globalization.Shared.DeletedBy;
                    }
                    else
                    {
                        dateModifiedColumn.Header = Globalization.Shared.DateModified;
                        modifiedByColumn.Header = Globalization.Shared.ModifiedBy;
                    }
                }

                // A BackgroundWorker cannot start a new run while IsBusy, because RunWorkerAsync
                // would throw. So the running load is cancelled and the requested node is kept in
                // NextViewModelToLoad.
                if (_loadFolderContentsWorker.IsBusy)
                {
                    _loadFolderContentsWorker.CancelAsync();
                    filesWaitOverlay.IsWaiting = true;
                    NextViewModelToLoad = explorerViewModel;
                }
                else
                {
                    // clear "NextViewModelToLoad" so we don't accidentally reload it
                    NextViewModelToLoad = null;

                    // show wait control
                    filesWaitOverlay.IsWaiting = true;

                    // go access storage items
                    _loadFolderContentsWorker.RunWorkerAsync(explorerViewModel);
                }
            }
            catch (Exception exception)
            {
                filesWaitOverlay.IsWaiting = false;
                throw StoragePelneRexException.FailedToRefreshTheFileList(exception);
            }
        }

        /// <summary>
        /// Shows the selected tree node in the details pane and skips the assignment when that
        /// object is already displayed. UserFolderViewModel is tested before FolderViewModel,
        /// because NavigateToFolder assigns it where a FolderViewModel is expected. This way the
        /// user folder shows its view model rather than its StorageItem.
        /// </summary>
        private void UpdateDetailsPaneBasedOnTreeSelection()
        {
            try
            {
                if (treeFolders.ChosenViewModel != null)
                {
                    if (treeFolders.ChosenViewModel is UserFolderViewModel)
                    {
                        if (storageItemDetailsPane.DisplayedObject != treeFolders.ChosenViewModel)
                        {
                            storageItemDetailsPane.DisplayedObject = treeFolders.ChosenViewModel;
                        }
                    }
                    else if (treeFolders.ChosenViewModel is FolderViewModel folderVM)
                    {
                        if (storageItemDetailsPane.DisplayedObject != folderVM.StorageItem)
                        {
                            // Ordinary folders show their underlying storage item rather than the
                            // view model.
                            storageItemDetailsPane.DisplayedObject = folderVM.StorageItem;
                        }
                    }
                    else if (treeFolders.ChosenViewModel != null)
                    {
                        if (storageItemDetailsPane.DisplayedObject != treeFolders.ChosenViewModel)
                        {
                            storageItemDetailsPane.DisplayedObject = treeFolders.ChosenViewModel;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection(exception);
            }
        }

        /// <summary>
        /// Calls UnregisterEvents on each grid item view model. It does nothing when the grid's
        /// ItemsSource is null or is not an ObservableCollection of StorageItemViewModel.
        /// </summary>
        private void UnregisterItemEvents()
        {
            var grid = (filesListView as ItemsControl)?.ItemsSource as ObservableCollection<StorageItemViewModel>;
            if (grid != null)
            {
                foreach (var itemView in grid)
                {
                    itemView.UnregisterEvents();
                }
            }
        }

        /// <summary>
        /// The counterpart of UnregisterItemEvents. It calls ReregisterEvents on the same
        /// collection under the same conditions.
        /// </summary>
        private void ReRegisterItemEvents()
        {
            if ((filesListView as ItemsControl)?.ItemsSource is ObservableCollection<StorageItemViewModel> grid)
            {
                foreach (var itemView in grid)
                {
                    itemView.ReregisterEvents();
                }
            }
        }

        /// <summary>
        /// Fills the Chosen* results from the current selection and validates them for the dialog's
        /// Mode. Any failed check shows a message and returns with DialogResult unset, so the
        /// dialog stays open for a correction. Other exceptions are wrapped in a storage exception.
        /// </summary>
        private void Control_Finish()
        {
            try
            {
                // Only folder nodes give a folder. When internal folders are hidden, an internal
                // folder selection is cleared, so only external folders can be returned.
                ChosenFolder = (FolderStorageItem)(treeFolders.ChosenViewModel as FolderViewModel)?.StorageItem;
                if (AreInternalFoldersVisible == false && ChosenFolder != null && ChosenFolder.IsExternal == false)
                {
                    ChosenFolder = null;
                }
                ChosenFile = null;
                // ChosenFile comes from the single SelectedItem and is set only when that item is
                // a file. A selected folder leaves it null.
                if (filesListView.SelectedItem != null)
                {
                    if (filesListView.SelectedItem is StorageItemViewModel viewModel)
                    {
                        if (viewModel.StorageItem is FileStorageItem item)
                        {
                            ChosenFile = item;
                        }
                    }
                }

                // In Open and ManageFileSystem modes AllowMultipleFiles is set to true here,
                // whatever value the caller gave.
                if (Mode == StorageItemDialogMode.Open || Mode == StorageItemDialogMode.ManageFileSystem)
                {
                    // always allow multiple
                    AllowMultipleFiles = true;
                }
                
                if (AllowMultipleFiles)
                {
                    // Non-file items in a multi-selection are left out. Example: two files and one
                    // folder selected give a list of two.
                    ChosenFiles = filesListView.SelectedItems.Cast<StorageItemViewModel>().Where(item => item.StorageItem is FileStorageItem).Select(item => (FileStorageItem)item.StorageItem).ToList();
                }
                else
                {
                    if (Mode == StorageItemDialogMode.Open || Mode == StorageItemDialogMode.ManageFileSystem)
                    {
                        if (filesListView.SelectedItems.Count > 1)
                        {
                            RPDialog.Show(Title, Globalization.Shared.PleaseChooseOnlyOneFileToOpenAndTryAgain, icon: MessageBoxImage.Information);
                            return;
                        }
                    }

                    if (ChosenFile != null)
                    {
                        ChosenFiles = new List<FileStorageItem>() { ChosenFile };
                    }
                    else
                    {
                        ChosenFiles = new List<FileStorageItem>();
                    }
                }

                // Only SaveAs takes the typed filename. Every other mode gets an empty string.
                ChosenFilename = Mode == StorageItemDialogMode.SaveAs ? txtFilename.Text : String.Empty;

                // The file counts as dynamic only when load options are shown and the first combo
                // entry is selected.
                if (AreLoadOptionsShown && cboDynamic.SelectedIndex == 0)
                {
                    IsChosenFileDynamic = true;
                }
                else
                {
                    IsChosenFileDynamic = false;
                }

                // Runs before validation, so the folder is recorded even if the checks below
                // reject this attempt.
                SaveLastFolderID();

                //validation
                switch (Mode)
                {
                    case StorageItemDialogMode.Open:
                        // Open mode has AllowMultipleFiles forced on, so the first check is for an
                        // empty file list. The checks after it apply to ChosenFile, taken from
                        // SelectedItem.
                        if (AllowMultipleFiles == true && !ChosenFiles.Any())
                        {
                            RPDialog.Show(Title, Globalization.Shared.PleaseChooseoneOrMorefilesAndTryAgain, icon: MessageBoxImage.Information);
                            return;
                        }
                        else if (ChosenFile == null)
                        {
                            RPDialog.Show(Title, Globalization.Shared.PleaseChooseFileAndTryAgain, icon: MessageBoxImage.Information);
                            return;
                        }
                        else if (ChosenFile != null && ChosenFile.IsDeleted)
                        {
                            RPDialog.Show(Title, Globalization.Shared.ThisFileHasBeenDeletedPleaseRestoreItFirstAndTryAgain, icon: MessageBoxImage.Information);
                            return;
                        }
                        else if (ChosenFile is ContentManagementFileItem && !AllowExternalFiles)
                        {
                            RPDialog.Show(Title, Globalization.Shared.ThisFileIsHostedByExternalContentProviderAndCantBeOpenedDirectly, icon: MessageBoxImage.Information);
                            return;
                        }
                        break;

                    case StorageItemDialogMode.SaveAs:
                        {
                            var errors = string.Empty;

                            // The name must be 1 to 100 characters long, so 101 characters fails.
                            // Each problem is added on a new line, and all of them are shown
                            // together in one message.
                            if (String.IsNullOrEmpty(ChosenFilename) || ChosenFilename.Length > 100)
                            {
                                errors += Environment.NewLine + Globalization.Shared.FilenameMustBeBetween1And100CharactersLong;
                            }
                            if (ChosenFolder == null)
                            {
                                // ChosenFolder is null for virtual nodes as well, so Recent Items
                                // and the recycle bin get their own message instead of the general
                                // one.
                                if (treeFolders.ChosenViewModel is RecentItemsViewModel || treeFolders.ChosenViewModel is RecycleBinViewModel)
                                {
                                    errors += Environment.NewLine + Globalization.Shared.YouCannotSaveFileInRecentItemsOrRecycleBinFolders;
                                }
                                else
                                {
                                    errors += Environment.NewLine + Globalization.Shared.FolderMustBeChosen;
                                }
                            }
                            else if (ChosenFolder is ContentManagementConnectorRoot)
                            {
                                errors += Environment.NewLine + "You cannot save a file in the root folder of an external content provider.";
                            }

                            if (errors != string.Empty)
                            {
                                RPDialog.Show(Globalization.Shared.FileCouldNotBeSaved, Globalization.Shared.PleaseCorrectFollowingIssuesAndTryAgainWithColon + errors, icon: MessageBoxImage.Information);
                                return;
                            }
                            break;
                        }
                    case StorageItemDialogMode.ManageFileSystem:
                        {
                            // With more than one file, files of types that cannot be opened are
                            // removed from ChosenFiles and their names are shown. The method does
                            // not return here, so the dialog still closes with the remaining
                            // files.
                            if (ChosenFiles.Any() && ChosenFiles.Count > 1)
                            {
                                var invalidFiles = new List<FileStorageItem>();

                                foreach (var item in ChosenFiles)
                                {
                                    if (!ClientPlugins.CanBeOpenedFromFileSystemDialog(item.TypeName))
                                    {
                                        invalidFiles.Add(item);
                                    }
                                }

                                if (invalidFiles.Any())
                                {
                                    var allNames = string.Join(", ", invalidFiles.Select(invFil => invFil.Name));

                                    foreach (var item in invalidFiles)
                                    {
                                        ChosenFiles.Remove(item);
                                    }

                                    RPDialog.Show(Title, "The following files cannot be opened: " + allNames, icon: MessageBoxImage.Information);
                                }
                            }
                            else
                            {
                                if (ChosenFile == null)
                                {
                                    RPDialog.Show(Title, Globalization.Shared.PleaseChooseAnItemAndTryAgain, icon: MessageBoxImage.Information);
                                    return;
                                }
                                else if (ChosenFile != null && ChosenFile.IsDeleted)
                                {
                                    RPDialog.Show(Title, Globalization.Shared.ThisItemHasBeenDeletedPleaseRestoreItFirstAndTryAgain, icon: MessageBoxImage.Information);
                                    return;
                                }
                                else if (ChosenFile is ContentManagementFileItem)
                                {
                                    RPDialog.Show(Title, Globalization.Shared.ThisFileIsHostedByExternalContentProviderAndCantBeOpenedDirectly, icon: MessageBoxImage.Information);
                                    return;
                                }
                                else if (!ClientPlugins.CanBeOpenedFromFileSystemDialog(ChosenFile.TypeName))
                                {
                                    RPDialog.Show(Title, Globalization.Shared.ThisFileTypeCannotBeOpened, icon: MessageBoxImage.Information);
                                    return;
                                }
                            }
                            break;
                        }
                    default:
                        RPDialog.Show(Globalization.Shared.Error, Globalization.Shared.ThisDialogIsInvalidModeOfOperation, icon: MessageBoxImage.Information);
                        break;
                }

                // Setting DialogResult closes a modal window and returns true to the caller of
                // ShowDialog.
                this.DialogResult = true;
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToFinishTheStorageItemDialog(exception);
            }
        }
    }
}
