using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Storage;
using GS = PelneRex.Client.Globalization.Shared;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    /// <summary>
    /// The storage dialog's file commands on the selected rows: rename, delete, copy to the
    /// clipboard, paste, move, empty the recycle bin, (un)favourite a folder, import and copy to
    /// another client; viewing, downloading, uploading, converting and exporting are handed to the
    /// main window's command handler with the selection.
    /// </summary>
    public partial class StorageItemDialog
    {
        private List<StorageItemViewModel> SelectedStorageViewModels =>
            filesListView.SelectedItems.OfType<StorageItemViewModel>().ToList();

        /// <summary>
        /// Puts the single selected local item into rename mode; the name box then applies the rename.
        /// </summary>
        private void Control_RenameSelectedItem()
        {
            if (filesListView.SelectedItems.Count == 1
                && filesListView.SelectedItem is StorageItemViewModel item
                && !item.IsFromExternalContent)
            {
                item.IsNameInEditMode = true;
            }
        }

        /// <summary>
        /// Deletes the selected items after the user confirms; purging deletes them for good
        /// (recycle bin), otherwise they go to the recycle bin. Items that fail are listed.
        /// </summary>
        private void Control_DeleteSeletedItems(bool purgingItem)
        {
            var selected = SelectedStorageViewModels;
            if (selected.Count == 0)
            {
                return;
            }

            var text = selected.Count == 1 ? selected[0].Name : string.Join(Environment.NewLine, selected.Select(item => item.Name));
            if (RPDialog.Show(this, Title, text, MessageBoxButton.OKCancel, icon: MessageBoxImage.Warning) != MessageBoxResult.OK)
            {
                return;
            }

            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                var results = StorageItemService.DeleteMultipleStorageItems(new ObservableCollection<Guid>(selected.Select(item => item.ID)), purgingItem);
                var failed = results?
                    .Where(result => !result.IsDeleted)
                    .Select(result => selected.FirstOrDefault(item => item.ID == result.ID)?.Name ?? result.ID.ToString())
                    .ToList() ?? new List<string>();

                filesListView.SelectedItem = null;
                storageItemDetailsPane.DisplayedObject = null;
                RefreshFileList(treeFolders.ChosenViewModel);

                if (failed.Any())
                {
                    RPDialog.Show(this, Title, string.Join(Environment.NewLine, failed), MessageBoxButton.OK, icon: MessageBoxImage.Error);
                }
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Puts the selected items' IDs on the clipboard (the "ResonanceFileIDs" format that paste reads).
        /// </summary>
        private void Control_CopySelectedItems()
        {
            var items = SelectedStorageViewModels.Where(item => item.StorageItem != null).Select(item => item.StorageItem).ToList();
            var dataObject = new DataObject("ResonanceFileIDs", items.Select(item => item.ID).ToList());
            dataObject.SetText(string.Join(Environment.NewLine, items.Select(item => item.Name)));
            Clipboard.SetDataObject(dataObject);
        }

        /// <summary>
        /// Copies the files whose IDs are on the clipboard into the destination folder (the
        /// chosen tree folder when none is given); names that clash are renamed by the server.
        /// </summary>
        private void Control_PasteCopiedItems(FolderStorageItem destinationFolder, bool operateUsingShortcutKeys)
        {
            if (destinationFolder == null && treeFolders.ChosenViewModel is FolderViewModel folderViewModel)
            {
                destinationFolder = folderViewModel.FolderStorageItem;
            }

            if (destinationFolder == null || !Clipboard.ContainsData("ResonanceFileIDs") || !(Clipboard.GetData("ResonanceFileIDs") is List<Guid> ids) || ids.Count == 0)
            {
                return;
            }

            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                foreach (var id in ids)
                {
                    StorageItemService.CopyFile(id, destinationFolder.ID, null, true);
                }
                RefreshFileList(treeFolders.ChosenViewModel);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Moves the selected items to a folder the user picks.
        /// </summary>
        private void Control_MoveSelectedItems()
        {
            var selected = SelectedStorageViewModels;
            if (selected.Count == 0)
            {
                return;
            }

            var folderExplorer = new FolderExplorer(_currentSession, StorageItemHelper.GetRootFolders(_currentSession), false, false, false, false, false) { Owner = this };
            if (folderExplorer.ShowDialog() == true && folderExplorer.ChosenFolder is FolderStorageItem chosenFolder)
            {
                try
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    StorageItemService.MoveMultipleItems(new ObservableCollection<Guid>(selected.Select(item => item.ID)), chosenFolder.ID, false, false, false, false);
                    RefreshFileList(treeFolders.ChosenViewModel);
                }
                finally
                {
                    Mouse.OverrideCursor = null;
                }
            }
        }

        /// <summary>
        /// Deletes for good every item of the shown types in the recycle bin, after the user confirms.
        /// </summary>
        private void Control_EmptyRecyleBin()
        {
            if (RPDialog.Show(this, Title, GS.EmptyRecycleBin, MessageBoxButton.OKCancel, icon: MessageBoxImage.Warning) == MessageBoxResult.OK)
            {
                StorageItemService.EmptyRecycleBin(new ObservableCollection<string>(FileTypeFilters ?? new List<string>()));
                RefreshFileList(treeFolders.ChosenViewModel);
            }
        }

        private void Control_FavouriteFolder()
        {
            if (filesListView.SelectedItem is StorageItemViewModel item && item.StorageItem is FolderStorageItem folder)
            {
                _currentSession.FavouriteItems.Add(folder);
            }
        }

        private void Control_RemoveFavouriteFolder()
        {
            if (filesListView.SelectedItem is StorageItemViewModel item && item.StorageItem is FolderStorageItem folder)
            {
                _currentSession.FavouriteItems.Remove(folder);
            }
        }

        private FileStorageItem SelectedFile =>
            filesListView.SelectedItems.Count == 1 ? (filesListView.SelectedItem as StorageItemViewModel)?.StorageItem as FileStorageItem : null;

        private List<Guid> SelectedIDs => SelectedStorageViewModels.Select(item => item.ID).ToList();

        /// <summary>
        /// The main window's command handler does the work of these commands; the dialog hands it the selection.
        /// </summary>
        private static void ExecuteOnMainWindow(RoutedCommand command, object parameter)
        {
            if (command.CanExecute(parameter, Application.Current.MainWindow))
            {
                command.Execute(parameter, Application.Current.MainWindow);
            }
        }

        private void Control_ViewSelectedItemHistory()
        {
            if (SelectedFile is FileStorageItem file)
            {
                ExecuteOnMainWindow(ResonanceCommands.ViewFileInfoWindow, new ViewFileInfoWindowParameter { File = file, ViewTabName = "history" });
            }
        }

        private void Control_ViewFileInfoWindow()
        {
            if (SelectedFile is FileStorageItem file)
            {
                ExecuteOnMainWindow(ResonanceCommands.ViewFileInfoWindow, file);
            }
        }

        /// <summary>
        /// Shows the security of the selected folder, or of the chosen tree folder when no folder row is selected.
        /// </summary>
        private void Control_ViewSelectedFolderSecurity()
        {
            FolderViewModel folderViewModel = null;
            if (filesListView.SelectedItem is StorageItemViewModel item && item.StorageItem is FolderStorageItem folder)
            {
                folderViewModel = new FolderViewModel(folder, null);
            }
            else if (treeFolders.ChosenViewModel is FolderViewModel chosen)
            {
                folderViewModel = chosen;
            }

            if (folderViewModel != null)
            {
                ExecuteOnMainWindow(ResonanceCommands.ViewFolderSecurity, folderViewModel);
            }
        }

        private void Control_DownloadFile()
        {
            if (SelectedFile is ContentManagementFileItem file)
            {
                ExecuteOnMainWindow(ResonanceCommands.DownloadContentManagementFile, file);
            }
        }

        private void Control_UploadFile()
        {
            if (treeFolders.ChosenViewModel is FolderViewModel chosen && chosen.StorageItem is ContentManagementFolderItem folder)
            {
                ExecuteOnMainWindow(ResonanceCommands.UploadToContentManagementFolder, folder);
                RefreshFileList(treeFolders.ChosenViewModel);
            }
        }

        private void Control_ConvertDigitalAssetToContentManagementFile()
        {
            if (SelectedFile is FileStorageItem file && !(file is ContentManagementFileItem))
            {
                ExecuteOnMainWindow(ResonanceCommands.ConvertDigitalAssetToContentManagementFile, file);
            }
        }

        private void Control_ConvertContentManagementFileToDigitalAsset()
        {
            if (SelectedFile is ContentManagementFileItem file)
            {
                ExecuteOnMainWindow(ResonanceCommands.ConvertContentManagementFileToDigitalAsset, file);
            }
        }

        /// <summary>
        /// Exports the given items (a folder from the tree), or else the selected rows.
        /// </summary>
        private void Control_ExportFiles(List<Guid> storageItemList)
        {
            var ids = storageItemList ?? SelectedIDs;
            if (ids.Count > 0)
            {
                ExecuteOnMainWindow(ResonanceCommands.ExportFiles, ids);
            }
        }

        /// <summary>
        /// Shows the copy-to-client panel with the clients the user can reach, none ticked.
        /// </summary>
        private void Control_ShowCopyFilesToAnotherClientPopup()
        {
            var clients = AccountService.GetClients()?.Clients;
            clientsListBox.ItemsSource = clients?
                .Where(client => client.ID != ClientSession.ClientID)
                .Select(client => new ExtendedListItemViewModel(client.Name, client.Description) { Tag = client })
                .ToList() ?? new List<ExtendedListItemViewModel>();
            copyToClientGrid.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Copies the items chosen for copying (or the selected rows) to the ticked clients, with the
        /// panel's rules for files that already exist there.
        /// </summary>
        private void Control_CopyFilesToAnotherClient(List<ClientSummary> clients)
        {
            var ids = _storageItemsToCopy ?? SelectedIDs;
            if (clients == null || clients.Count == 0 || ids.Count == 0)
            {
                return;
            }

            var parameter = new CopyToAnotherClientCommandParameter
            {
                StorageItemIDs = ids,
                DestinationClientDetails = clients.ToDictionary(client => client.ID, client => client.Name),
                PreviousVersionFileExistsBehavior = previousOverwriteRadioButton.IsChecked == true
                    ? PreviousVersionFileExistsBehavior.OverwriteDestinationCopy
                    : PreviousVersionFileExistsBehavior.CancelCopy,
                ModifiedFileExistsBehavior = modifiedOverwriteRadioButton.IsChecked == true
                    ? ModifiedFileExistsBehavior.OverwriteDestinationCopy
                    : modifiedRetainRadioButton.IsChecked == true ? ModifiedFileExistsBehavior.UseDestinationCopy : ModifiedFileExistsBehavior.CancelCopy,
            };
            copyToClientGrid.Visibility = Visibility.Collapsed;
            _storageItemsToCopy = null;
            ExecuteOnMainWindow(ResonanceCommands.CopyFilesToAnotherClient, parameter);
        }

        /// <summary>
        /// Shows the import panel with an empty list of files to import.
        /// </summary>
        private void Control_ShowImportFilesDialog()
        {
            ImportFiles.Clear();
            importFilesGrid.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Lets the user pick files on disk and adds them to the import list.
        /// </summary>
        private void Control_AddImportFiles()
        {
            var dialog = new global::Microsoft.Win32.OpenFileDialog { Multiselect = true };
            if (dialog.ShowDialog(this) == true)
            {
                foreach (var fileName in dialog.FileNames)
                {
                    AddImportFile(fileName);
                }
            }
        }

        /// <summary>
        /// Adds a file on disk to the import list; false when it is already listed.
        /// </summary>
        private bool AddImportFile(string path)
        {
            if (ImportFiles.Any(item => string.Equals(item.Tag as string, path, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            ImportFiles.Add(new ExtendedListItemViewModel(System.IO.Path.GetFileName(path), path) { Tag = path });
            return true;
        }

        /// <summary>
        /// Imports the listed files with the panel's rules for files that already exist.
        /// </summary>
        private Task Control_ImportFiles()
        {
            if (ImportFiles.Count > 0)
            {
                var parameter = new ImportFilesCommandParameter
                {
                    SourceFileNames = ImportFiles.Select(item => item.Tag as string).Where(path => path != null).ToList(),
                    PreviousVersionFileExistsBehavior = importPreviousOverwriteRadioButton.IsChecked == true
                        ? PreviousVersionFileExistsBehavior.OverwriteDestinationCopy
                        : PreviousVersionFileExistsBehavior.CancelCopy,
                    ModifiedFileExistsBehavior = importModifiedOverwriteRadioButton.IsChecked == true
                        ? ModifiedFileExistsBehavior.OverwriteDestinationCopy
                        : importModifiedRetainRadioButton.IsChecked == true ? ModifiedFileExistsBehavior.UseDestinationCopy : ModifiedFileExistsBehavior.CancelCopy,
                };
                importFilesGrid.Visibility = Visibility.Collapsed;
                ExecuteOnMainWindow(ResonanceCommands.ImportFiles, parameter);
                RefreshFileList(treeFolders.ChosenViewModel);
            }
            return Task.CompletedTask;
        }
    }
}
