/*
 * Holds the event handlers of a WPF window for browsing storage items. The window supports inline
 * renaming, filtered searching, tree-based folder navigation and a details pane that follows the
 * selection. It also handles drag-and-drop file import, copying import results to the clipboard,
 * bulk checking of clients and opening the attribute configuration command. Every handler wraps
 * its body in a try/catch that routes any exception to
 * AppMessageExceptionHandler.HandleUIException with the "UI Policy" tag, and several handlers
 * deliberately throw user exceptions so their message is reported through that same path. The
 * search handlers share state: IsSearching guards re-entry, SearchText is copied into
 * SearchingText before StartSearch runs, and _ignoreSelectedEvent lets filter combo boxes be
 * changed from code without starting a search. RaisePropertyChanged provides the
 * INotifyPropertyChanged notifications the window's bindings rely on.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using GS4 = PelneRex.Client.Globalization.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    /// <summary>
    /// Interaction logic for StorageItemDialog.xaml
    /// </summary>
    public partial class StorageItemDialog : Window, INotifyPropertyChanged
    {
        #region private methods

        /// <summary>
        /// Escape leaves edit mode without applying the typed text, while Enter passes the box's
        /// current text to Control_ApplyRename. Both keys are marked handled so that bubbling
        /// handlers on ancestor elements do not act on the same key press; any other key is left
        /// alone.
        /// </summary>
        private void itemNameEditBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var elem = sender as TextBox;
                // Keys are acted on only when the box is bound to a StorageItemViewModel; any
                // other data context makes the handler do nothing.
                if (elem!.DataContext is StorageItemViewModel model)
                {
                    if (e.Key == Key.Escape)
                    {
                        model.IsNameInEditMode = false;
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Enter)
                    {
                        Control_ApplyRename(model, elem.Text);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Losing focus while still in edit mode commits the rename, so clicking elsewhere behaves
        /// like pressing Enter. Because Escape clears IsNameInEditMode first, a focus loss that
        /// follows Escape applies nothing.
        /// </summary>
        private void itemNameEditBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                var elem = sender as TextBox;
                if (elem!.DataContext is StorageItemViewModel model)
                {
                    if (model.IsNameInEditMode)
                    {
                        Control_ApplyRename(model, elem.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// When the rename box becomes visible, it takes focus and selects all its text so that
        /// typing replaces the old name at once. Becoming hidden does nothing.
        /// </summary>
        private void itemNameEditBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue == true)
                {
                    var elem = (TextBox)sender;
                    elem.Focus();
                    elem.SelectAll();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Enter on a folder item opens that folder in the tree, passing SelectFolderByID the ID of
        /// the folder currently chosen in the tree and the ID of the child. F2 starts renaming the
        /// selected item unless it is already being edited. Nothing happens when no item is
        /// selected.
        /// </summary>
        private void filesListView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var item = filesListView.SelectedItem as StorageItemViewModel;
                if (item != null)
                {
                    if (e.Key == Key.Enter && item.StorageItem is FolderStorageItem)
                    {
                        // Enter is still marked handled when the tree has no chosen folder, or the
                        // chosen one is not a FolderViewModel; in that case no navigation happens.
                        if (treeFolders.ChosenViewModel != null)
                        {
                            var selectedItem = treeFolders.ChosenViewModel as FolderViewModel;
                            if (selectedItem != null)
                            {
                                var id = item.StorageItem.ID;
                                treeFolders.SelectFolderByID(selectedItem.ID, id);
                            }
                        }
                        e.Handled = true;
                    }
                    else if (e.Key == Key.F2 && !item.IsNameInEditMode)
                    {
                        // F2 is not marked handled, so it keeps bubbling after the rename has
                        // started.
                        Control_RenameSelectedItem();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// While the search combo has keyboard focus, the hint text block behind it is dimmed to
        /// 0.1 opacity; the matching lost-focus handler restores it to 1.0.
        /// </summary>
        private void searchCombo_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                searchInfoTextBlock.Opacity = 0.1;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void searchCombo_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                searchInfoTextBlock.Opacity = 1.0;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closing the drop-down, for example after picking an earlier entry, runs a search at once
        /// unless one is already in progress. The delayed search is cancelled first, and
        /// SearchingText takes a copy of SearchText before StartSearch reads it.
        /// </summary>
        private void searchCombo_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (!IsSearching)
                {
                    CancelDelayedSearch();
                    SearchingText = SearchText;
                    StartSearch();
                                        
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same path as closing the drop-down, but without a call to CancelDelayedSearch.
        /// </summary>
        private void searchButton_Click(object? sender, RoutedEventArgs e)
        {
            try
            {
                if (!IsSearching)
                {
                    SearchingText = SearchText;
                    StartSearch();
                    
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Has no IsSearching guard, so it acts even while a search is running. It clears
        /// SearchText, shows the cancelling message on the wait overlay, cancels any delayed search
        /// and then calls StartSearch with the search text now empty.
        /// </summary>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchText = string.Empty;
                searchWaitOverlay.Text = GS4.CancellingLastSearch;
                CancelDelayedSearch();
                StartSearch();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Enter starts an immediate search only when there is search text; with an empty box,
        /// Enter is left unhandled and nothing is searched. Unlike the drop-down and button paths,
        /// this one does not check IsSearching.
        /// </summary>
        private void searchCombo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter && !string.IsNullOrEmpty(SearchText))
                {
                    CancelDelayedSearch();
                    SearchingText = SearchText;
                    StartSearch();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void treeFolders_ItemClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                UpdateDetailsPaneBasedOnTreeSelection();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The details pane is refreshed on tree focus only when it shows nothing, so that focusing
        /// the tree does not replace details already shown for a list selection.
        /// </summary>
        private void treeFolders_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (storageItemDetailsPane.DisplayedObject == null)
                {
                    UpdateDetailsPaneBasedOnTreeSelection();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs once per subscription. Status changes other than ContainersGenerated are ignored
        /// and leave the handler attached; on ContainersGenerated, the handler detaches itself
        /// after scrolling to the first view model marked IsSelected, if there is one.
        /// </summary>
        private void filesListView_StatusChanged(object? sender, EventArgs e)
        {
            try
            {
                if (filesListView.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                {
                    var preloadedSelectedItem = filesListView.ItemsSource.Cast<StorageItemViewModel>()
                        .Where(item => item.IsSelected)
                        .FirstOrDefault();
                    if (preloadedSelectedItem != null)
                    {
                        // The scroll is queued on the dispatcher rather than done inline, so it
                        // runs after the current status notification has finished.
                        Dispatcher.BeginInvoke(
                            System.Windows.Threading.DispatcherPriority.Normal,
                            new Action(() => {
                                filesListView.ScrollIntoView(preloadedSelectedItem);
                            }));
                    }
                    filesListView.ItemContainerGenerator.StatusChanged -= filesListView_StatusChanged;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Updates the details pane when the click lands on an element whose DataContext is a
        /// StorageItemViewModel or an ISerializor; the pane's content then depends on how many list
        /// items are selected. A press of the left or right button on the bare ScrollViewer
        /// background clears the selection instead.
        /// </summary>
        private void filesListView_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement
                    && ((e.OriginalSource as FrameworkElement)!.DataContext is StorageItemViewModel
                    || (e.OriginalSource as FrameworkElement)!.DataContext is ISerializor))
                {
                    // With exactly one selected item, the pane shows the data of the clicked
                    // element rather than the list's SelectedItem.
                    if (filesListView.SelectedItems.Count == 1)
                    {
                        if ((e.OriginalSource as FrameworkElement)!.DataContext is StorageItemViewModel)
                        {
                            // Show a single file.
                            storageItemDetailsPane.DisplayedObject = ((e.OriginalSource as FrameworkElement)!.DataContext as StorageItemViewModel)!.StorageItem;
                        }
                        else if ((e.OriginalSource as FrameworkElement)!.DataContext is ISerializor singleSer)
                        {
                            storageItemDetailsPane.CurrentSerializorObject = singleSer;
                        }
                    }
                    else if (filesListView.SelectedItems.Count > 1)
                    {
                        // Show multiple objects.
                        var list = new List<object>();
                        // The selection is copied into a new list, so the pane holds a separate
                        // list of the same item references, not the live SelectedItems collection.
                        // The serializer object is cleared first, so only the list is shown.
                        foreach (var item in filesListView.SelectedItems)
                        {
                            list.Add(item);
                        }
                        storageItemDetailsPane.CurrentSerializorObject = null;
                        storageItemDetailsPane.DisplayedObject = list;
                    }
                    else
                    {
                        // The item list is empty.
                        storageItemDetailsPane.DisplayedObject = null;
                    }
                }
                else if ((e.OriginalSource as FrameworkElement) is ScrollViewer)
                {
                    if ((e.ChangedButton == MouseButton.Right || e.ChangedButton == MouseButton.Left)
                        && e.ButtonState == MouseButtonState.Pressed)
                    {
                        filesListView.SelectedItems.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Stores the window size under the key "StorageItemDialog" and then the last folder ID. An
        /// exception in either call is reported but does not cancel the close, since e.Cancel is
        /// never set.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                UIHelper.SaveWindowSize(nameof(StorageItemDialog), this as Window);
                SaveLastFolderID();
                
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// When the filename box becomes visible, it takes focus with its whole text selected so it
        /// can be overwritten directly.
        /// </summary>
        private void txtFilename_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue == true)
                {
                    txtFilename.Focus();
                    txtFilename.SelectAll();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        private void fileTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // _ignoreSelectedEvent suppresses searches while the filters are changed from
                // code. The file type filter searches only when there is search text, whereas the
                // subtype filter searches regardless of it. The flag is read before the subtype
                // rebuild, which clears it.
                bool ignoreSelection = _ignoreSelectedEvent;
                // The subtype list and the filters-applied flag are refreshed even while events
                // are ignored, so they follow the current file type in every case. The search runs
                // after the rebuild, so it reads the subtype filter of the new file type.
                UpdateFileSubTypeFilterComboBox();
                UpdateHasSearchFiltersApplied();
                // With _ignoreSelectedEvent false and SearchText empty, the subtype list and
                // filter flag are still updated but no search starts. Once SearchText holds any
                // text, the search does start.
                if (ignoreSelection == false && !string.IsNullOrEmpty(SearchText))
                {
                    StartSearch();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Unlike the file type filter, a subtype change searches even with empty search text. The
        /// filters-applied flag is updated in every case, including while events are ignored.
        /// </summary>
        private void subFileTypeComboBox_SelectionChanged(object? sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (_ignoreSelectedEvent == false)
                {
                    StartSearch();
                }
                UpdateHasSearchFiltersApplied();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The filter combo box is rebuilt only for a user-driven change, and a search follows only
        /// when there is search text. The filters-applied flag is recomputed in every case.
        /// </summary>
        private void databaseSearchComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (_ignoreSelectedEvent == false)
                {
                    UpdateFiltersComboBox();
                    if (!string.IsNullOrEmpty(SearchText))
                    {
                        StartSearch();
                    }
                }
                UpdateHasSearchFiltersApplied();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Goes through StartDelayedSearch rather than StartSearch, unlike the combo box handlers.
        /// </summary>
        private void exactImageSize_ValueChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            try
            {
                StartDelayedSearch();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The tag box text is merged into SearchText through StringHelper.BuildSearchString; this
        /// handler only updates SearchText and the filter flag and does not call StartSearch
        /// itself.
        /// </summary>
        private void tagSearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SearchText = StringHelper.BuildSearchString(SearchText, tagSearchTextBox.Text);
                UpdateHasSearchFiltersApplied();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void closeSearchOptionsPopup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AreSearchOptionsVisible = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A ContextMenu sits in its own popup and does not take the list item's data context, so
        /// one is assigned each time the menu opens. It is the selected view model only when
        /// exactly one StorageItemViewModel is selected, and null otherwise, so the menu items see
        /// no item for multiple or foreign selections. Focus is then moved back to the element the
        /// menu was opened on.
        /// </summary>
        private void filesContextMenu_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue == true)
                {
                    if (filesListView != null && filesListView.SelectedItems != null && filesListView.SelectedItems.Count == 1 && filesListView.SelectedItem is StorageItemViewModel)
                    {
                        ((ContextMenu)sender).DataContext = filesListView.SelectedItem;
                    }
                    else
                    {
                        ((ContextMenu)sender).DataContext = null;
                    }

                    ((ContextMenu)sender).PlacementTarget.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cancelCopyToClientButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                copyToClientGrid.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cancelImportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                importFilesGrid.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void importAddFilesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_AddImportFiles();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// This and the next three menu handlers act only when the client list's ItemsSource is a
        /// List&lt;ExtendedListItemViewModel&gt;; any other source type makes them no-ops. The four
        /// handlers respectively check all clients, uncheck all, check only the selected ones and
        /// uncheck only the selected ones.
        /// </summary>
        private void selectAllClientsMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var clients = clientsListBox.ItemsSource as List<ExtendedListItemViewModel>;
                if (clients != null)
                {
                    foreach (var model in clients)
                    {
                        model.IsChecked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void selectNoClientsMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var clients = clientsListBox.ItemsSource as List<ExtendedListItemViewModel>;
                if (clients != null)
                {
                    foreach (var model in clients)
                    {
                        model.IsChecked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void checkSelectedClientsMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var clients = clientsListBox.ItemsSource as List<ExtendedListItemViewModel>;
                if (clients != null)
                {
                    foreach (var model in clients)
                    {
                        if (model.IsSelected)
                        {
                            model.IsChecked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void uncheckSelectedClientsMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var clients = clientsListBox.ItemsSource as List<ExtendedListItemViewModel>;
                if (clients != null)
                {
                    foreach (var model in clients)
                    {
                        if (model.IsSelected)
                        {
                            model.IsChecked = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Callers pass the property name explicitly; with no subscribers, the null-conditional
        /// invoke does nothing.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Acts only when exactly one item is selected and it is an attribute file that is neither
        /// from external content nor deleted, and whose storage item is a FileStorageItem; any
        /// other case does nothing. Without write permission, a user exception is thrown, which the
        /// catch below reports. Otherwise the command receives a FileViewModel together with three
        /// callbacks, each of which reloads the file list.
        /// </summary>
        private void configureAttributeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (filesListView.SelectedItems.Count == 1 && filesListView.SelectedItem is StorageItemViewModel)
                {
                    var selectedItem = filesListView.SelectedItem as StorageItemViewModel;
                    if (selectedItem != null && selectedItem.IsFile && selectedItem.TypeName == "Attribute" && selectedItem.IsFromExternalContent == false && selectedItem.IsDeleted == false)
                    {
                        if (selectedItem.StorageItem is FileStorageItem fileStorageItem)
                        {
                            if (fileStorageItem.IsWriteAllowed)
                            {
                                var viewModel = new FileViewModel(fileStorageItem);
                                var param = new SearchToolboxParam
                                {
                                    ViewModel = viewModel,
                                    SerializorObjectChanged = OnSerializorObjectChanged,
                                    ItemRemoved = OnItemRemoved,
                                    SerializorObjectAdded = OnSerializorObjectAdded
                                };

                                // The window is passed as the command target, and the three
                                // callbacks in the parameter tie later changes made by the command
                                // back to this window's file list.
                                ResonanceCommands.ConfigureAttribute.Execute(param, this);
                            }
                            else
                            {
                                throw StorageUserException.YouDoNotHavePermissionToConfigureThisAttribute();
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

        /// <summary>
        /// The three callbacks ignore their arguments and each reloads the file list for the folder
        /// currently chosen in the tree.
        /// </summary>
        private void OnSerializorObjectAdded(IAttribute attribute, bool isUserFolder)
        {
            try
            {
                RefreshFileList(treeFolders.ChosenViewModel);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void OnItemRemoved(IStorageItemViewModel viewModel)
        {
            try
            {
                RefreshFileList(treeFolders.ChosenViewModel);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void OnSerializorObjectChanged(IAttribute attribute, bool isUserFolder)
        {
            try
            {
                RefreshFileList(treeFolders.ChosenViewModel);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cancelNavigateToFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                navigateToFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Focus goes to folderToNavigateToComboBox. The NewValue type is checked before the cast,
        /// so a non-bool value is ignored.
        /// </summary>
        private void folderToNavigateToTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool && (bool)e.NewValue)
                {
                    folderToNavigateToComboBox.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Enter with non-empty text navigates to the typed path, and Escape closes the popup.
        /// Neither key is marked handled.
        /// </summary>
        private void folderToNavigateToTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter && !string.IsNullOrEmpty(folderToNavigateToComboBox.Text))
                {
                    Control_NavigateToFolderPath(folderToNavigateToComboBox.Text);
                }
                else if (e.Key == Key.Escape)
                {
                    navigateToFolderPopup.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Checking the global search toggle follows the same path as closing the drop-down: the
        /// delayed search is cancelled, SearchingText is set and a search starts, unless one is
        /// already running.
        /// </summary>
        private void globalSearchToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!IsSearching)
                {
                    CancelDelayedSearch();
                    SearchingText = SearchText;
                    StartSearch();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only file-drop data gets the copy effect, and anything else shows no drop. Marking the
        /// event handled keeps the chosen effect.
        /// </summary>
        private void importFilesListBox_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effects = DragDropEffects.Copy;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Each dropped path is passed to AddImportFile, which returns false for a file already in
        /// the list. Adding continues past duplicates, and a single status bar message is shown
        /// after the loop. For example, dropping a.txt and b.txt when a.txt is already listed adds
        /// b.txt and shows the message once.
        /// </summary>
        private void importFilesListBox_Drop(object sender, DragEventArgs e)
        {
            try
            {
                if(e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop)!;
                    bool foundDuplicates = false;
                    foreach (var file in fileList)
                    {
                        if (AddImportFile(file) == false)
                        {
                            foundDuplicates = true;
                        }
                    }
                    if (foundDuplicates)
                    {
                        UIHelper.SetStatusBarText(GS4.OneOrMoreOfFilesDroppedHasAlreadyBeenAddedToList);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Builds tab-separated text for the clipboard: a localized header line, then one line per
        /// result with the Copied, FileID, FileName, FileType and Message fields in that order. An
        /// empty list, or an ItemsSource that is not a List&lt;FileImportResult&gt;, throws a user
        /// exception, which the catch reports.
        /// </summary>
        private void copyResultsClipboardButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var list = fileImportResultsListView.ItemsSource as List<FileImportResult>;
                if (list != null && list.Any())
                {
                    var compoundString = new StringBuilder(128);
                    compoundString.AppendLine(GS4.CopiedfileIdfileNamefileTypemessage);
                    foreach (var row in list)
                    {
                        compoundString.AppendLine($"{row.Copied}\t{row.FileID}\t{row.FileName}\t{row.FileType}\t{row.Message}");
                    }
                    Clipboard.SetText(compoundString.ToString());
                    UIHelper.SetStatusBarText(GS4.ResultsCopiedToClipboard);
                }
                else
                {
                    throw ExecutionUserException.NoImportResultsAreAvailable();
                }

            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void okResultsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                importResultsGrid.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Hides the prompt grid and completes the pending files-exist result with Cancel. The
        /// null-conditional call does nothing when no result source exists, and TrySetResult leaves
        /// an already completed result unchanged instead of throwing.
        /// </summary>
        private void stopImportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                filesExistResultsGrid.Visibility = Visibility.Collapsed;
                _filesExistResultTcs?.TrySetResult(FilesExistResult.Cancel);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
