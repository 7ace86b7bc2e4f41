/*
 * Decides, for each routed command raised in the storage item dialog, whether it may run now. It
 * matches e.Command against a chain of known commands, and only the first match is checked. That
 * branch then tests the selection in filesListView, the node chosen in treeFolders, the current
 * user's permissions, the import list or the paging state. Most branches only ever set CanExecute
 * to true and otherwise leave it disabled. Any exception raised while checking goes to the UI
 * exception handler instead of escaping the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Shared;
using PelneRex.Shared.Security;
using System.Windows.Controls;
using PelneRex.Shared.Storage;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.ClientAccess;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    public partial class StorageItemDialog : Window
    {
        /// <summary>
        /// WPF calls this often, such as on focus and selection changes, so each branch only reads
        /// state and changes nothing. Commands that match no branch keep CanExecute at its false
        /// default.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Casts and property reads below can throw, for example Cast on a selection that holds
            // other item types; the catch reports these so a failed check leaves the command
            // disabled.
            try
            {
                if (e.Command == NavigationCommands.BrowseBack)
                {
                    // Back and forward are enabled only from the session's folder and search
                    // history, whatever is selected in the dialog.
                    if (ClientSession.CanBrowseFolderSearchHistoryBack() == true)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == NavigationCommands.BrowseForward)
                {
                    if (ClientSession.CanBrowseFolderSearchHistoryForward() == true)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.NavigateToFind)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.NavigateToFolder)
                {
                    // The "opendialog" parameter is always allowed so the navigate popup can be
                    // opened. Any other call needs the popup to be open and the combo box to hold
                    // text, and the null checks keep this from failing when either control is
                    // absent.
                    if (e.Parameter is string && ((string)e.Parameter) == "opendialog")
                    {
                        e.CanExecute = true;
                    }
                    else if (navigateToFolderPopup != null &&
                        navigateToFolderPopup.IsOpen == true &&
                        folderToNavigateToComboBox != null &&
                        !string.IsNullOrEmpty(folderToNavigateToComboBox.Text))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.CreateNewItemFromTemplate)
                {
                    // Only a file item flagged as a template can seed a new item; any other
                    // parameter, including null, leaves this disabled.
                    if (e.Parameter is FileStorageItem && (e.Parameter as FileStorageItem).IsFileTemplate)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == RenameItem)
                {
                    // Rename needs exactly one selected item under a folder or search results
                    // node. The item must be local, must carry a StorageItem and must not be
                    // deleted.
                    if (filesListView.SelectedItems.Count == 1 &&
                        (treeFolders.ChosenViewModel is FolderViewModel || treeFolders.ChosenViewModel is SearchResultsTreeViewModel) &&
                        (filesListView.SelectedItem is StorageItemViewModel && !(filesListView.SelectedItem as StorageItemViewModel).IsFromExternalContent && (filesListView.SelectedItem as StorageItemViewModel).StorageItem != null && !(filesListView.SelectedItem as StorageItemViewModel).IsDeleted))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ApplicationCommands.Delete)
                {
                    // Delete accepts any number of selected items under a local folder, the
                    // recycle bin, recent items or search results. An external-content folder node
                    // excludes it.
                    if (filesListView.SelectedItems.Count > 0 &&
                       ((treeFolders.ChosenViewModel is FolderViewModel && !(treeFolders.ChosenViewModel as FolderViewModel).IsFromExternalContent) ||
                        treeFolders.ChosenViewModel is RecycleBinViewModel ||
                        treeFolders.ChosenViewModel is RecentItemsViewModel ||
                        treeFolders.ChosenViewModel is SearchResultsTreeViewModel))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ApplicationCommands.Copy ||
                    e.Command == ResonanceCommands.MoveFiles)
                {
                    // Same node rules as Delete except that the recycle bin is left out, so
                    // deleted items can't be copied or moved from there.
                    if (filesListView.SelectedItems.Count > 0 &&
                       ((treeFolders.ChosenViewModel is FolderViewModel && !(treeFolders.ChosenViewModel as FolderViewModel).IsFromExternalContent) ||
                        treeFolders.ChosenViewModel is RecentItemsViewModel ||
                        treeFolders.ChosenViewModel is SearchResultsTreeViewModel))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ApplicationCommands.Paste)
                {
                    // Paste needs the clipboard to hold the custom "ResonanceFileIDs" format
                    // first. The target is then either one selected folder item or, with nothing
                    // selected, the current local folder itself.
                    if (Clipboard.ContainsData("ResonanceFileIDs"))
                    {
                        if (filesListView.SelectedItems.Count == 1 && filesListView.SelectedItem is StorageItemViewModel && (filesListView.SelectedItem as StorageItemViewModel).StorageItem is FolderStorageItem && treeFolders.ChosenViewModel is FolderViewModel && !(treeFolders.ChosenViewModel as FolderViewModel).IsFromExternalContent)
                        {
                            e.CanExecute = true;
                        }
                        else if (filesListView.SelectedItems.Count == 0 && treeFolders.ChosenViewModel is FolderViewModel && !(treeFolders.ChosenViewModel as FolderViewModel).IsFromExternalContent)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == StorageItemDialog.ViewStorageItemHistory)
                {
                    // The history shows in the file info window's history tab (as on the
                    // administration page), so one local item selected is enough.
                    if (filesListView.SelectedItems.Count == 1 &&
                        (filesListView.SelectedItem is StorageItemViewModel && !(filesListView.SelectedItem as StorageItemViewModel).IsFromExternalContent))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == StorageItemDialog.RestoreItem)
                {
                    if (filesListView.SelectedItems.Count > 0)
                    {
                        // Cast throws if any selected entry is not a StorageItemViewModel, and the
                        // catch below handles that. All is true only when every item is local and
                        // deleted: with three items selected and one not deleted, restore stays
                        // disabled.
                        var allAreDeleted = filesListView.SelectedItems.Cast<StorageItemViewModel>().Select(item => item).All(item => !item.IsFromExternalContent && item.IsDeleted);

                        if (allAreDeleted)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.ViewFolderSecurity)
                {
                    // Security is shown only when no parameter is passed and exactly one local
                    // folder item is selected.
                    if (e.Parameter == null &&
                        filesListView.SelectedItems.Count == 1 &&
                        (filesListView.SelectedItem is StorageItemViewModel && !(filesListView.SelectedItem as StorageItemViewModel).IsFromExternalContent && (filesListView.SelectedItem as StorageItemViewModel).StorageItem is FolderStorageItem))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ViewFileInfoWindow)
                {
                    // Unlike the other single-item checks, this one does not test
                    // IsFromExternalContent, so any one selected file item qualifies.
                    if (filesListView.SelectedItems.Count == 1 &&
                        (filesListView.SelectedItem is StorageItemViewModel && (filesListView.SelectedItem as StorageItemViewModel).StorageItem is FileStorageItem))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.EmptyRecycleBin)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.PreviousPage)
                {
                    // In the recycle bin, only CurrentPage is checked, since TotalPages is not
                    // used there. Elsewhere both counts matter: page 2 of 5 enables this, while
                    // page 2 with TotalPages at 0 only does so while the recycle bin is visible.
                    if (IsSearching == false && CurrentPage > 1 && IsRecycleBinVisible == true)
                    {
                        e.CanExecute = true;
                    }
                    else if (IsSearching == false && TotalPages > 1 && CurrentPage > 1)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.NextPage)
                {
                    // The recycle bin has no page total, so a list holding exactly
                    // MaxFileSearchPageSize items is taken as a sign that more may follow, while a
                    // shorter page ends paging. Elsewhere page 3 of 3 disables this and page 2 of
                    // 3 enables it.
                    if (IsSearching == false && IsRecycleBinVisible == true && filesListView.Items.Count == MaxFileSearchPageSize)
                    {
                        e.CanExecute = true;
                    }
                    else if (IsSearching == false && TotalPages > 1 && CurrentPage < TotalPages)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.DownloadContentManagementFile)
                {
                    if (filesListView.SelectedItems.Count == 1 &&
                        (filesListView.SelectedItem is StorageItemViewModel && (filesListView.SelectedItem as StorageItemViewModel).StorageItem is ContentManagementFileItem))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.UploadToContentManagementFolder)
                {
                    // The session null check comes first, so CurrentUser is never read without a
                    // session. The selected content-management folder must also not belong to a
                    // read-only provider.
                    if (_currentSession != null &&
                        _currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemUploadFileToExternalContentProvider) &&
                        filesListView.SelectedItems.Count == 1 &&
                        (filesListView.SelectedItem is StorageItemViewModel && (filesListView.SelectedItem as StorageItemViewModel).StorageItem is ContentManagementFolderItem) &&
                        !((filesListView.SelectedItem as StorageItemViewModel).StorageItem as ContentManagementFolderItem).IsReadOnlyContentProvider)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ConvertDigitalAssetToContentManagementFile)
                {
                    // Only a local file whose TypeName is exactly "Asset" can be converted; the
                    // match is case-sensitive.
                    if (filesListView.SelectedItems.Count == 1 &&
                        filesListView.SelectedItem is StorageItemViewModel && !(filesListView.SelectedItem as StorageItemViewModel).IsFromExternalContent &&
                        (filesListView.SelectedItem as StorageItemViewModel).StorageItem is FileStorageItem &&
                        (filesListView.SelectedItem as StorageItemViewModel).TypeName == "Asset")
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ConvertContentManagementFileToDigitalAsset)
                {
                    // The reverse conversion needs one external content-management file item.
                    if (filesListView.SelectedItems.Count == 1 &&
                        filesListView.SelectedItem is StorageItemViewModel && (filesListView.SelectedItem as StorageItemViewModel).IsFromExternalContent &&
                        (filesListView.SelectedItem as StorageItemViewModel).StorageItem is ContentManagementFileItem)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ExportFiles)
                {
                    // Without the import/export permission nothing here runs, so the query is not
                    // marked handled and keeps routing to other bindings.
                    if (this._currentSession != null && this._currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport))
                    {
                        // A folder parameter enables export whatever is selected. Otherwise
                        // CanExecute is set to whether every selected item is local, so it can
                        // become false here.
                        if (e.Parameter is FolderViewModel)
                        {
                            e.CanExecute = true;
                        }
                        else if (filesListView.SelectedItems.Count > 0)
                        {
                            var allAreLocal = filesListView.SelectedItems.Cast<StorageItemViewModel>().Select(item => item).All(item => !item.IsFromExternalContent);

                            e.CanExecute = allAreLocal;
                        }
                        // Marking the query handled stops WPF from routing it further once this
                        // binding has decided.
                        e.Handled = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // Removing entries applies to the import list box, not the file list, and
                    // needs at least one selected entry there.
                    if (importFilesListBox != null && importFilesListBox.SelectedItems != null && importFilesListBox.SelectedItems.Count > 0)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ImportFiles)
                {
                    if (_currentSession != null && _currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport))
                    {
                        // The "menuitem" parameter lets the import UI open even with an empty
                        // list. Other callers need queued files and no import already in progress.
                        if (e.Parameter is string str && str == "menuitem")
                        {
                            e.CanExecute = true;
                        }
                        else if (ImportFiles != null && ImportFiles.Any() && !IsImportingFiles)
                        {
                            e.CanExecute = true;
                        }
                    }
                    // Unlike export, the query is marked handled even when the user lacks
                    // permission, so no other binding can enable import.
                    e.Handled = true;
                }
                else if (e.Command == ResonanceCommands.CopyFilesToAnotherClient)
                {
                    if (this._currentSession != null && this._currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemCopyToAnotherClient))
                    {
                        // Three parameter forms are accepted: a folder view model copies that
                        // folder, and "menuitem" copies the selection only if all of it is local.
                        // A list of view models is the client picker.
                        if (e.Parameter is FolderViewModel)
                        {
                            e.CanExecute = true;
                        }
                        else if (e.Parameter is string str && str == "menuitem")
                        {
                            if (filesListView.SelectedItems.Count > 0)
                            {
                                var allAreLocal = filesListView.SelectedItems.Cast<StorageItemViewModel>().Select(item => item).All(item => !item.IsFromExternalContent);

                                e.CanExecute = allAreLocal;
                            }
                        }
                        else
                        {
                            if (e.Parameter is List<ExtendedListItemViewModel> upviewModel)
                            {
                                // At least one checked entry tagged with a ClientSummary must
                                // exist; unchecked entries and entries with other tags are
                                // ignored.
                                bool found = upviewModel.Where(viewModel => viewModel.Tag is ClientSummary && viewModel.IsChecked).Any();

                                if (found)
                                {
                                    e.CanExecute = true;
                                }
                            }
                        }
                    }
                    e.Handled = true;
                }
                else if (e.Command == ResonanceCommands.RemoveFavouriteFolder || e.Command == ResonanceCommands.FavouriteFolder)
                {
                    // A local item passed as the parameter enables both favourite commands.
                    // Without one, the source must be a ListView with more than one selected item,
                    // so a single selection with no parameter stays disabled.
                    StorageItemViewModel itemVM = e.Parameter as StorageItemViewModel;
                    if (itemVM != null && !itemVM.IsFromExternalContent)
                    {
                        e.CanExecute = true;
                    }
                    else
                    {
                        var listView = e.Source as ListView;
                        if (listView != null && listView.SelectedItems.Count > 1)
                        {
                            e.CanExecute = true;
                        }
                    }
                    e.Handled = true;
                }
                else if (e.Command == StorageItemDialog.PreviousRecycleBinPage)
                {
                    // Recycle bin paging keeps its own counter, _deletedItemsCurrentPage, separate
                    // from CurrentPage.
                    if (IsRecycleBinVisible && _deletedItemsCurrentPage > 1)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == StorageItemDialog.NextRecycleBinPage)
                {
                    // As in NextPage, a full page of MaxFileSearchPageSize items is what allows
                    // moving forward; a page of any other size stops it.
                    if (IsRecycleBinVisible && _deletedItemsCurrentPage >= 1 && filesListView.Items.Count == MaxFileSearchPageSize)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == StorageItemDialog.RevertColumnWidths)
                {
                    // Reverting needs saved default widths; when the list is null or empty there
                    // is nothing to restore.
                    if (_defaultColumnWidths != null && _defaultColumnWidths.Count > 0)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception e1)
            {
                // The "UI Policy" label tags the report, and CanExecute stays at whatever was set
                // before the failure.
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }
    }
}
