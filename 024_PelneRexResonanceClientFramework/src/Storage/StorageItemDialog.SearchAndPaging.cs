/*
 * Handles the storage dialog's user actions: renaming, restoring deleted files, going to a typed
 * folder path, paging through search and deleted-item results, resetting column widths, and
 * running searches. A search starts with StartDelayedSearch, which restarts _waitTimer. On the
 * tick, StartSearch builds a SearchAttributesParam from the chosen folder and the filter combo
 * boxes, keeps it in LastSearchParams, and raises RequestSearchEvent. Results return through
 * OnSearchCompleted or OnSearchFailed, both of which clear IsSearching. IsSearching and
 * NextSearchText act as a one-slot queue for text typed while a search runs. The paging methods
 * re-raise the event using the stored LastSearchParams with a new CurrentPage.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Services;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework.Storage;
using Telerik.Windows.Controls;
using PelneRex.Shared.Storage;
using System.ComponentModel;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Windows.Shapes;
using System.Windows.Shell;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.ClientFramework.Controls;
using System.Windows.Controls.Primitives;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Shared.Exceptions;
using System.Windows.Documents;

namespace PelneRex.Resonance.ClientFramework.Storage;
using Shared = global::PelneRex.Client.Globalization.Shared;

public partial class StorageItemDialog : Window, INotifyPropertyChanged
{
    /// <summary>
    /// Sends a file or folder rename through StorageItemHelper, then tells the item and the details
    /// pane that the name changed. Edit mode is left first, so the editor closes even when the name
    /// is unchanged or the rename fails. Nothing is sent when StorageItem is null or the name is
    /// the same; renaming "a.txt" to "a.txt" only closes editing.
    /// </summary>
    private void Control_ApplyRename(StorageItemViewModel item, string? newName)
    {
        try
        {
            item.IsNameInEditMode = false;
            Mouse.OverrideCursor = Cursors.Wait;
            if (item.StorageItem != null && item.Name != newName)
            {
                if (item.StorageItem is FileStorageItem)
                {
                    StorageItemHelper.RenameFile(_currentSession, item.ID, newName);
                }
                else
                {
                    // An item that is neither a file nor a folder cannot be renamed; the
                    // UserException thrown here passes through the catch below unchanged.
                    if (!(item.StorageItem is FolderStorageItem folderItem))
                    {
                        throw StorageUserException.ThisItemDoesNotSupportRenaming();
                    }
                    StorageItemHelper.RenameFolder(_currentSession, folderItem, newName);
                }
                // Name is assigned here only in the search results view; other views get only the
                // NameChanged notifications below.
                if (treeFolders.ChosenViewModel is SearchResultsTreeViewModel)
                    item.Name = newName;
                item.NameChanged();
                storageItemDetailsPane.NameChanged();
            }
        }
        catch (UserException)
        {
            // UserExceptions are rethrown as they are, so their user-facing message is kept; any
            // other exception is wrapped in a storage exception below.
            throw;
        }
        catch (Exception error)
        {
            throw StoragePelneRexException.FailedToApplyTheNewNameToTheStorageItem(error);
        }
        finally
        {
            // Clears the wait cursor on success and on every thrown exception.
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// Restores the selected deleted items one at a time and reports the outcome in the status bar.
    /// Each selected item lands in exactly one group: restored, failed, or no longer deleted. The
    /// reported message is chosen from those three counts.
    /// </summary>
    private void Control_RestoreSelectedItems()
    {
        try
        {
            if (filesListView.SelectedItems.Count > 0)
            {
                // Copies the selection into a list so the loop works on a fixed snapshot of
                // SelectedItems.
                List<StorageItemViewModel> viewModels = filesListView.SelectedItems.Cast<StorageItemViewModel>().Select(item => item).ToList();
                Mouse.OverrideCursor = Cursors.Wait;

                List<string> restoreFailed = new List<string>();
                List<string> fileNoLongerDeleted = new List<string>();
                int numFilesRestored = 0;
                foreach (StorageItemViewModel viewModel in viewModels)
                {
                    // Items whose IsDeleted is false are not sent for restore; they are only named
                    // in the report.
                    if (viewModel.IsDeleted)
                    {
                        ObservableCollection<FileStorageItem> restoreList = StorageItemHelper.RestoreFile(_currentSession, viewModel.ID);
                        // A restore counts as successful only when RestoreFile returns at least
                        // one FileStorageItem; a null or empty result counts as a failure.
                        if (restoreList != null && restoreList.Count > 0)
                        {
                            numFilesRestored++;
                        }
                        else
                        {
                            restoreFailed.Add(viewModel.Name);
                        }
                    }
                    else
                    {
                        fileNoLongerDeleted.Add(viewModel.Name);
                    }
                }

                // The list is reloaded only when something was restored. Selection and the details
                // pane are cleared first, so neither keeps pointing at an item from the old list.
                if (numFilesRestored > 0)
                {
                    filesListView.SelectedItem = null;
                    storageItemDetailsPane.DisplayedObject = null;
                    RefreshFileList(treeFolders.ChosenViewModel);
                }

                // Chooses the message from the counts. Example: 3 restored, 1 failed, 0 no longer
                // deleted skips this branch and the next. It reaches the third branch, which
                // reports 1 through FileSRestoredWithErrorSWithWithFormat.
                if (!restoreFailed.Any() && !fileNoLongerDeleted.Any())
                {
                    if (numFilesRestored == 1)
                    {
                        UIHelper.SetStatusBarText(Shared.FileHasBeenRestored);
                    }
                    else if (numFilesRestored > 1)
                    {
                        UIHelper.SetStatusBarText(string.Format(Shared.FilesHaveBeenRestoredWithWithFormat, numFilesRestored));
                    }
                    else
                    {
                        UIHelper.SetWarningStatusBarText(Shared.NoFilesWereRestored);
                    }
                }
                else if (!restoreFailed.Any())
                {
                    // Here the only problems are items that were no longer deleted, and only their
                    // count goes into the message.
                    if (numFilesRestored > 0)
                        UIHelper.SetWarningStatusBarText(string.Format(Shared.FileSRestoredWithFileSNoLongerDeletedWithWithFormat, fileNoLongerDeleted.Count));
                    else
                        UIHelper.SetWarningStatusBarText(Shared.NoFilesRestoredAsTheyAreAllNoLongerDeleted);
                }
                else if (!fileNoLongerDeleted.Any())
                {
                    if (numFilesRestored > 0)
                        UIHelper.SetWarningStatusBarText(string.Format(Shared.FileSRestoredWithErrorSWithWithFormat, restoreFailed.Count));
                    else
                        UIHelper.SetWarningStatusBarText(Shared.AllFilesFailedToRestored);
                }
                else
                {
                    // Both kinds of problem occurred, so the failed count and the
                    // no-longer-deleted count both go into the format.
                    if (numFilesRestored > 0)
                        UIHelper.SetWarningStatusBarText(string.Format(Shared.FilesRestoredWithErrorAndFilesNoLongerDeletedWithWithFormat, restoreFailed.Count, fileNoLongerDeleted.Count));
                    else
                        UIHelper.SetWarningStatusBarText(string.Format(Shared.NoFilesWereRestoredThereWere0ErrorSAnd1FileSAreNoLongerDeletedWithFormat, restoreFailed.Count, fileNoLongerDeleted.Count));
                }

            }
        }
        catch (UserException)
        {
            throw;
        }
        catch (Exception error)
        {
            throw StoragePelneRexException.FailedToRestoreTheChosenItem(error);
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }


    /// <summary>
    /// Goes to a folder typed as a path. Surrounding whitespace is trimmed first, then every
    /// trailing directory separator. On Windows, "  Projects\Reports\\ " becomes "Projects\Reports"
    /// before the lookup.
    /// </summary>
    private void Control_NavigateToFolderPath(string folderPath)
    {
        try
        {
            // Hides the warning first, so a warning left from an earlier failed attempt does not
            // stay up after a successful retry.
            this.IsFolderNavigationWarningVisible = false;
            var trimmedPath = folderPath.Trim().TrimEnd(System.IO.Path.DirectorySeparatorChar);
            Mouse.OverrideCursor = Cursors.Wait;
            var folder = StorageItemService.GetFolderOnPath(trimmedPath);
            if (folder != null)
            {
                // The path is added to the recent list and the popup closes only when the folder
                // exists and NavigateToFolder returns true. In every other case the popup stays
                // open and shows the warning.
                if (NavigateToFolder(folder.ID, true) == true)
                {
                    AddRecentFolderPath(trimmedPath);
                    this.navigateToFolderPopup.IsOpen = false;
                }
                else
                {
                    this.IsFolderNavigationWarningVisible = true;
                }
            }
            else
            {
                this.IsFolderNavigationWarningVisible = true;
            }
        }
        catch (Exception ex)
        {
            // On an exception the inline warning is hidden, and the error is reported by the
            // thrown exception instead.
            this.IsFolderNavigationWarningVisible = false;
            throw StorageUserException.ErrorOccurredWhileFailedToNavigateToFolderPathProvided(ex);
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }


    /// <summary>
    /// Does nothing when no search is stored or the first page is already shown. Otherwise it
    /// lowers the page on both the dialog and LastSearchParams and re-raises the request with the
    /// same parameters, so the stored callbacks receive the results.
    /// </summary>
    private void Control_PreviousSearchPage()
    {
        try
        {
            if (LastSearchParams != null && CurrentPage > 1)
            {
                CurrentPage--;
                LastSearchParams.CurrentPage = CurrentPage;
                IsSearching = true;
                RaiseEvent(new ResonanceEvents.SearchRoutedEventArgs(ResonanceEvents.RequestSearchEvent, LastSearchParams));
            }
        }
        catch (Exception ex)
        {
            throw StorageUserException.FailedToMoveToPreviousSearchResultsPage(ex);
        }
    }

    /// <summary>
    /// The upper bound is TotalPages, which the last OnSearchCompleted set. With TotalPages 3 and
    /// CurrentPage 3, nothing happens.
    /// </summary>
    private void Control_NextSearchPage()
    {
        try
        {
            if (LastSearchParams != null && CurrentPage < TotalPages)
            {
                CurrentPage++;
                LastSearchParams.CurrentPage = CurrentPage;
                IsSearching = true;
                RaiseEvent(new ResonanceEvents.SearchRoutedEventArgs(ResonanceEvents.RequestSearchEvent, LastSearchParams));
            }
        }
        catch (Exception ex)
        {
            throw StorageUserException.FailedToMoveToNextSearchResultsPage(ex);
        }
    }

    /// <summary>
    /// Deleted-item paging keeps its own counter, separate from search paging. It reloads the list
    /// for the chosen tree node after changing the page.
    /// </summary>
    private void Control_PreviousDeletedItemsPage()
    {
        try
        {
            _deletedItemsCurrentPage--;
            RefreshFileList(treeFolders.ChosenViewModel);
        }
        catch (Exception ex)
        {
            throw StorageUserException.FailedToMoveToPreviousSearchResultsPage(ex);
        }
    }

    private void Control_NextDeletedItemsPage()
    {
        try
        {
            // Moves the deleted-item page forward and reloads the chosen node's list.
            _deletedItemsCurrentPage++;
            RefreshFileList(treeFolders.ChosenViewModel);
        }
        catch (Exception ex)
        {
            throw StorageUserException.FailedToMoveToNextSearchResultsPage(ex);
        }
    }

    /// <summary>
    /// Resets each column whose header is a string key in _defaultColumnWidths. Columns with other
    /// headers or no stored width keep their current width. Nothing changes when the dictionary is
    /// null or empty or the list view is not a GridView.
    /// </summary>
    private void Control_RevertColumnWidths()
    {
        try
        {
            if (_defaultColumnWidths != null && _defaultColumnWidths.Count > 0 && filesListView?.View is GridView gridView)
            {
                foreach (var column in gridView.Columns)
                {
                    if (column.Header is string headerName && _defaultColumnWidths.TryGetValue(headerName, out double defaultWidth))
                    {
                        column.Width = defaultWidth;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw new StorageUserException("Failed to revert column widths", ex);
        }
    }
    /// <summary>
    /// Stops a pending delayed search so the tick never calls StartSearch for it.
    /// </summary>
    private void CancelDelayedSearch()
    {
        try
        {
            this._waitTimer.Stop();
        }
        catch (Exception ex)
        {
            throw StoragePelneRexException.FailedToCancelTheDelayedSearch(ex);
        }
    }

    /// <summary>
    /// The timer is stopped before searching, so each restart leads to one search. Errors go to the
    /// UI exception handler instead of escaping the Tick event.
    /// </summary>
    private void waitTimer_Tick(object sender, EventArgs e)
    {
        try
        {
            // Stop the timer
            _waitTimer!.Stop();
            StartSearch();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Each call stops and restarts the timer, so a search starts only after the interval passes
    /// with no further call. SearchingText takes the current SearchText at once. Nothing happens
    /// when _waitTimer is null.
    /// </summary>
    private void StartDelayedSearch()
    {
        try
        {
            if (this._waitTimer is not null)
            {
                this._waitTimer.Stop();
                this.SearchingText = this.SearchText;
                this._waitTimer.Start();
            }
        }
        catch (Exception ex)
        {
            // Clears IsSearching on failure so later searches are not stuck behind a search that
            // never ran.
            IsSearching = false;
            throw StoragePelneRexException.FailedToStartTheDelayedSearchUsingTheWaitTimer(ex);
        }
    }

    /// <summary>
    ///  Control Search Method
    ///  Builds the search parameters from the chosen folder and filters, shows the search results node
    ///  and raises the request search event. If a search is already running, the text is queued.
    /// </summary>
    private void StartSearch()
    {
        try
        {
            // While a search is running, the text is saved in NextSearchText. OnSearchCompleted
            // then starts it, so only the latest text saved during a running search is searched.
            if (this.IsSearching == false)
            {
                Guid? folderID = null;
                bool folderIsExternal = false;
                // A global search leaves folderID null. Otherwise the scope comes from the chosen
                // folder item or the user folder. When the results node is chosen, the previous
                // search's folder is reused, so a refined search keeps the same scope.
                if (!IsSearchGlobal)
                {
                    if (treeFolders.ChosenStorageItem is FolderStorageItem folder)
                    {
                        folderID = folder.ID;
                        folderIsExternal = folder.IsExternal;
                    }
                    else if (treeFolders.ChosenViewModel is UserFolderViewModel userFolder && userFolder.StorageItem != null)
                    {
                        folderID = userFolder.StorageItem.ID;
                        folderIsExternal = userFolder.StorageItem.IsExternal;
                    }
                    else if (treeFolders.ChosenViewModel is SearchResultsTreeViewModel)
                    {
                        folderID = SearchFolderID;
                        folderIsExternal = SearchFolderIsExternal;
                    }
                    else
                    {
                        // Any other tree selection stops a scoped search with a message asking the
                        // user to pick a folder.
                        throw StorageUserException.PleaseSelectYourUserFolderOrStandardFolderInTreeBeforeStartingNewSearch();
                    }
                }

                // IsSearching is set only for non-empty text; empty text instead clears the search
                // state in the last branch below.
                if (!string.IsNullOrEmpty(SearchText))
                    IsSearching = true;

                // Scope and paging are reset before any result arrives: page 1, the old results
                // cleared, and the total unknown.
                SearchFolderID = folderID;
                SearchFolderIsExternal = folderIsExternal;
                CurrentPage = 1;
                LastSearchResults.Clear();
                LastSearchResultsTotalFiles = null;

                // The results node is shown and the tree root rebuilt even for empty text, so the
                // cleared results list stays reachable.
                treeFolders.ShowSearchResults = true;
                treeFolders.UpdateRootViewModel();

                TreeViewItemViewModel? searchResultsNode = treeFolders.RootViewModel.Children.Where(viewModel => viewModel is SearchResultsTreeViewModel).FirstOrDefault();
                if (searchResultsNode != null)
                {
                    // Selecting a node that is already selected would not reload it, so
                    // RefreshFileList is called directly. With empty text this shows the now-empty
                    // list. An unselected node is selected only when there is text to search.
                    if (searchResultsNode.IsSelected)
                    {
                        RefreshFileList(searchResultsNode);
                        if (!string.IsNullOrEmpty(SearchText))
                            treeFolders.BringItemIntoView(searchResultsNode);
                    }
                    else if (!string.IsNullOrEmpty(SearchText))
                    {
                        treeFolders.SelectItem(searchResultsNode);
                    }
                }

                if (!string.IsNullOrEmpty(SearchText))
                {
                    // Every search includes subfolders, is not ordered by folder name, and uses no
                    // template filter. The two callbacks stored here are how results return to
                    // this dialog.
                    LastSearchParams = new SearchAttributesParam(_hostID, SearchText)
                    {
                        FolderID = folderID,
                        IncludeSubFolders = true,
                        SearchCompleted = OnSearchCompleted,
                        SearchFailed = OnSearchFailed,
                        CurrentPage = CurrentPage,
                        OrderByFolderName = false,
                        TemplateFilter = TemplateFilterEnum.NoFilter
                    };

                    // Index 0 of the type combo counts as no choice. A specific type adds one
                    // filter; otherwise a non-empty FileTypeFilters replaces the whole TypeFilters
                    // list.
                    if (fileTypeComboBox.SelectedIndex > 0 && fileTypeComboBox.SelectedItem is FileTypeUIInfo fileType)
                    {
                        LastSearchParams.TypeFilters.Add(fileType.FileTypeName);
                    }
                    else if (FileTypeFilters.Any())
                    {
                        LastSearchParams.TypeFilters = new ObservableCollection<string>(FileTypeFilters);
                    }

                    // Index 0 of the subtype combo also counts as no choice; any other string item
                    // becomes the single SubTypeFilter.
                    if (subFileTypeComboBox.SelectedIndex > 0 && subFileTypeComboBox.SelectedItem is string subType)
                    {
                        LastSearchParams.SubTypeFilter = subType;
                    }

                    // A chosen database adds an equality criterion on the "dbID" field, using the
                    // Guid held in the item's Tag.
                    if (databaseSearchComboBox.SelectedItem is ExtendedListItemViewModel database && database.Tag is Guid databaseID)
                    {
                        LastSearchParams.FileMetaSearchCriteria.Add(new SearchCriteria
                        {
                            Field = new SearchField { FieldName = "dbID", FieldDataType = FieldDataType.String },
                            Operator = ExpressionOperator.EqualTo,
                            Value = databaseID
                        });
                    }

                    if (imageSizeComboBox.SelectedItem is ImageSizeSearchOption imageSize)
                    {
                        // A prebuilt range copies its own criteria list. A custom exact size adds
                        // width-equals and height-equals criteria from the two editors. Any other
                        // option type adds nothing.
                        switch (imageSize.OptionType)
                        {
                            case ImageSizeOptionType.PrebuiltRange:
                                foreach (SearchCriteria criteria in imageSize.SearchCriteriaList)
                                {
                                    LastSearchParams.FileMetaSearchCriteria.Add(criteria);
                                }
                                break;
                            case ImageSizeOptionType.CustomExact:
                                LastSearchParams.FileMetaSearchCriteria.Add(new SearchCriteria
                                {
                                    Field = new SearchField { FieldName = "width", FieldDataType = FieldDataType.Integer },
                                    Operator = ExpressionOperator.EqualTo,
                                    Value = exactImageWidthEditor.Value
                                });
                                LastSearchParams.FileMetaSearchCriteria.Add(new SearchCriteria
                                {
                                    Field = new SearchField { FieldName = "height", FieldDataType = FieldDataType.Integer },
                                    Operator = ExpressionOperator.EqualTo,
                                    Value = exactImageHeightEditor.Value
                                });
                                break;
                        }
                    }

                    // Only here is the search actually requested; the matching callback stored in
                    // LastSearchParams reports the outcome.
                    RaiseEvent(new ResonanceEvents.SearchRoutedEventArgs(ResonanceEvents.RequestSearchEvent, LastSearchParams));
                }
                else
                {
                    // Empty text ends searching. With LastSearchParams null and both page values
                    // at 0, the next and previous page methods do nothing.
                    LastSearchParams = null;
                    CurrentPage = 0;
                    TotalPages = 0;
                    LastSearchResultsTotalFiles = null;
                    IsSearching = false;
                }
            }
            else
            {
                // Only the latest text is kept; an earlier queued text is overwritten.
                NextSearchText = SearchText;
            }
        }
        catch (UserException)
        {
            throw;
        }
        catch (Exception error)
        {
            throw StorageUserException.FailedToStartSearching(error);
        }
    }

    /// <summary>
    /// Completion callback. It first clears IsSearching. If text was queued during the search,
    /// these results are dropped and StartSearch runs with the queued text. Otherwise it stores the
    /// paging totals, fills LastSearchResults in sorted order, and shows the results node.
    /// </summary>
    public void OnSearchCompleted(ObservableCollection<SearchResultItemViewModel>? searchResults, int totalPages, int totalFiles)
    {
        try
        {
            this.IsSearching = false;

            if (this.NextSearchText is not null)
            {
                this.SearchingText = this.NextSearchText;
                this.TotalPages = 0;
                this.LastSearchResultsTotalFiles = null;
                this.NextSearchText = null;
                this.StartSearch();
            }
            else if (searchResults is not null)
            {
                TotalPages = totalPages;
                LastSearchResultsTotalFiles = totalFiles;

                // Sorts by parent folder name, then item name. Items b in X, a in Y and c in X
                // come out as X/b, X/c, Y/a.
                var listToShow = from view in searchResults orderby view.StorageItem.ParentFolder.Name, view.Name select view;
                LastSearchResults.Clear();
                foreach (var item in listToShow)
                {
                    LastSearchResults.Add(item.StorageItem);
                }

                treeFolders.ShowSearchResults = true;
                treeFolders.UpdateRootViewModel();

                // Select the "Search Results" Node - this will cause the filesListControl to show search results
                TreeViewItemViewModel? searchResultsNode = treeFolders.RootViewModel.Children.Where(viewModel => viewModel is SearchResultsTreeViewModel).FirstOrDefault();
                if (searchResultsNode != null)
                {
                    if (searchResultsNode.IsSelected)
                    {
                        // When you select a folder node, you show a list of contents for that folder.
                        // In this case, search results are stored in a folder and since we are already selecting that
                        // folder (just that results weren't there yet), we need to call RefreshFileList to manually
                        // fetch the data again.
                        RefreshFileList(searchResultsNode);
                        treeFolders.BringItemIntoView(searchResultsNode);
                    }
                    else
                    {
                        treeFolders.SelectItem(searchResultsNode);
                    }
                }
            }
            else // No search results and no need for re-search
            {
                // A null result with nothing queued resets the totals, so paging has no pages to
                // move through.
                TotalPages = 0;
                LastSearchResultsTotalFiles = null;
            }
        }
        catch (Exception ex)
        {
            // Clears the search state on error so the next search is not queued behind a search
            // that never completes.
            IsSearching = false;
            this.LastSearchResultsTotalFiles = null;
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // hotfix for close button not being enabled when modal prompt is disabled during search.
            CommandManager.InvalidateRequerySuggested();
        }
    }

    /// <summary>
    /// Failure callback. It resets the search state and then throws inside its own try: a
    /// UserException as it is, anything else wrapped. This routes the error through the same UI
    /// handler used by the completion callback.
    /// </summary>
    private void OnSearchFailed(Exception ex)
    {
        try
        {
            this.IsSearching = false;
            this.TotalPages = 0;
            this.LastSearchResultsTotalFiles = null;
            if (ex is UserException)
                throw ex;
            else
                throw StorageUserException.ErrorOccurredWhileSearchingForItems(ex);
        }
        catch (Exception ex2)
        {
            AppMessageExceptionHandler.HandleUIException(ex2, "UI Policy");
        }
        finally
        {
            // hotfix for close button not being enabled when modal prompt is disabled during search.
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
