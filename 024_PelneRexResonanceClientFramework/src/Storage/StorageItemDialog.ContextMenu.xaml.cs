/*
 * Decides, each time the file list's context menu is about to open, which of its items are shown.
 * The choice depends on how many rows are selected, the kind of storage item under a single
 * selection, the folder chosen in the tree, the dialog's admin or hidden-folder mode and the
 * current user's permissions. The handler first assigns a Visibility to the menu items through a
 * chain of branches, then cancels the opening when none of a fixed set of action items ended up
 * visible. A final pass over the menu's direct items collapses leading, doubled and trailing
 * separators. It reads treeFolders, filesListView, the _currentSession user and favourites, and
 * the mode properties, and hands any exception to the shared UI exception handler.
 */
namespace PelneRex.Resonance.ClientFramework.Storage
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Linq;
    using PelneRex.Shared;
    using PelneRex.Shared.Storage;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Shared.Security;
    using PelneRex.Shared.ContentManagement;

    public partial class StorageItemDialog : Window, INotifyPropertyChanged
    {
        #region File list view context menu

        /// <summary>
        /// If you add new context menu items to the XAML, make sure to
        /// remember to update this method to toggle their visibilities.
        /// </summary>
        private void fileContextMenu_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Every step below runs inside this try. An exception part-way through, for example
            // from a permission lookup or a cast of the selection, is reported by the catch at the
            // end, and the menu items keep whatever visibilities were assigned before it was
            // thrown.
            try
            {
                // Both flags are read once from the tree's chosen view model before the selection
                // is examined. The single-file, single-folder and multi-selection branches all
                // consult them: the recent items view suppresses rename and move, and the
                // favourites view suppresses editing actions.
                var isRecentItemsFolder = treeFolders.ChosenViewModel is RecentItemsViewModel;
                var isFavouriteItemsFolder = treeFolders.ChosenViewModel is FavouriteItemsViewModel;

                // The selection count picks one of four paths: exactly one row, more than one row,
                // no rows with a folder or user folder chosen in the tree, or no rows otherwise.
                // Only the single-row path looks at the concrete storage item type.
                if (this.filesListView.SelectedItems.Count == 1)
                {
                    // A single selection is treated as an item only when it is a
                    // StorageItemViewModel wrapping a non-null StorageItem. Any other row, such as
                    // one whose StorageItem is null, falls to the else further down, which
                    // collapses the whole menu.
                    if (this.filesListView.SelectedItem is StorageItemViewModel &&
                        (this.filesListView.SelectedItem as StorageItemViewModel).StorageItem != null)
                    {
                        var selectedItemVM = this.filesListView.SelectedItem as StorageItemViewModel;
                        var selectedItem = selectedItemVM.StorageItem;

                        // The type tests run in this order and the first match wins: content
                        // management file, content management folder, FileStorageItem,
                        // FolderStorageItem, then anything else, which hides the menu. Reordering
                        // the tests changes which branch an item matching more than one of them
                        // reaches.
                        if (selectedItem is ContentManagementFileItem)
                        {
                            // A content management file offers only view info, download and
                            // conversion to a digital asset. Every editing action, including
                            // rename, copy, move, paste and delete, is collapsed, and so are both
                            // favourite items.
                            this.createFromTemplateMenuItem.Visibility = Visibility.Collapsed;
                            this.createFromTemplateSeparator.Visibility = Visibility.Collapsed;
                            this.securityMenuItem.Visibility = Visibility.Collapsed;
                            this.filesContextMenu.Visibility = Visibility.Visible;
                            this.configureAttributeMenuItem.Visibility = Visibility.Collapsed;
                            this.copyContentTagMenuItem.Visibility = Visibility.Collapsed;
                            this.historyMenuItem.Visibility = Visibility.Collapsed;
                            this.viewInfoMenuItem.Visibility = Visibility.Visible;
                            this.restoreMenuItem.Visibility = Visibility.Collapsed;
                            this.renameMenuItem.Visibility = Visibility.Collapsed;
                            this.favMenuItem.Visibility = Visibility.Collapsed;
                            this.removeFavMenuItem.Visibility = Visibility.Collapsed;
                            this.copyMenuItem.Visibility = Visibility.Collapsed;
                            this.pasteMenuItem.Visibility = Visibility.Collapsed;
                            this.moveMenuItem.Visibility = Visibility.Collapsed;
                            this.deleteMenuItem.Visibility = Visibility.Collapsed;
                            this.downloadMenuItem.Visibility = Visibility.Visible;
                            this.uploadMenuItem.Visibility = Visibility.Collapsed;
                            this.convertCMFileToDigitalAssetMenuItem.Visibility = Visibility.Visible;
                            this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Collapsed;
                            this.exportFilesMenuItem.Visibility = Visibility.Collapsed;
                            this.copyToClientMenuItem.Visibility = Visibility.Collapsed;
                        }
                        else if (selectedItem is ContentManagementFolderItem)
                        {
                            // A content management folder offers at most one listed action,
                            // upload. When the permission check below fails, nothing in the
                            // empty-menu check is visible and the opening is cancelled.
                            this.createFromTemplateMenuItem.Visibility = Visibility.Collapsed;
                            this.createFromTemplateSeparator.Visibility = Visibility.Collapsed;
                            this.securityMenuItem.Visibility = Visibility.Collapsed;
                            this.filesContextMenu.Visibility = Visibility.Visible;
                            this.configureAttributeMenuItem.Visibility = Visibility.Collapsed;
                            this.copyContentTagMenuItem.Visibility = Visibility.Collapsed;
                            this.historyMenuItem.Visibility = Visibility.Collapsed;
                            this.viewInfoMenuItem.Visibility = Visibility.Collapsed;
                            this.restoreMenuItem.Visibility = Visibility.Collapsed;
                            this.renameMenuItem.Visibility = Visibility.Collapsed;
                            this.copyMenuItem.Visibility = Visibility.Collapsed;
                            this.pasteMenuItem.Visibility = Visibility.Collapsed;
                            this.moveMenuItem.Visibility = Visibility.Collapsed;
                            this.deleteMenuItem.Visibility = Visibility.Collapsed;
                            this.downloadMenuItem.Visibility = Visibility.Collapsed;
                            // Upload needs both the user's permission to upload to an external
                            // content provider and a folder whose provider is not marked
                            // read-only. Either condition failing collapses the item.
                            if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemUploadFileToExternalContentProvider)
                                && (selectedItem as ContentManagementFolderItem).IsReadOnlyContentProvider == false)
                            {
                                this.uploadMenuItem.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.uploadMenuItem.Visibility = Visibility.Collapsed;
                            }
                            this.convertCMFileToDigitalAssetMenuItem.Visibility = Visibility.Collapsed;
                            this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Collapsed;
                            this.exportFilesMenuItem.Visibility = Visibility.Collapsed;
                            this.copyToClientMenuItem.Visibility = Visibility.Collapsed;
                        }
                        else if (selectedItem is FileStorageItem selectedItemAsFile)
                        {
                            // For ordinary files, security and both favourite items are hidden up
                            // front, so none of the four sub-branches below has to set them.
                            this.securityMenuItem.Visibility = Visibility.Collapsed;
                            this.favMenuItem.Visibility = Visibility.Collapsed;
                            this.removeFavMenuItem.Visibility = Visibility.Collapsed;

                            // The sub-branches are tested in order, so the dialog's mode wins over
                            // the file's own state. A deleted file seen in admin mode gets the
                            // admin menu with history and info rather than restore and delete, and
                            // a deleted file in a hidden folder gets the hidden-folder menu.
                            if (IsInAdminMode)
                            {
                                this.createFromTemplateMenuItem.Visibility = Visibility.Collapsed;
                                this.createFromTemplateSeparator.Visibility = Visibility.Collapsed;
                                this.filesContextMenu.Visibility = Visibility.Visible;
                                this.configureAttributeMenuItem.Visibility = Visibility.Collapsed;
                                this.copyContentTagMenuItem.Visibility = Visibility.Collapsed;
                                // Admin mode keeps history and view info and otherwise exposes
                                // only export and copy to another client, each behind its own
                                // permission check below.
                                this.historyMenuItem.Visibility = Visibility.Visible;
                                this.viewInfoMenuItem.Visibility = Visibility.Visible;
                                this.restoreMenuItem.Visibility = Visibility.Collapsed;
                                this.renameMenuItem.Visibility = Visibility.Collapsed;
                                this.copyMenuItem.Visibility = Visibility.Collapsed;
                                this.pasteMenuItem.Visibility = Visibility.Collapsed;
                                this.moveMenuItem.Visibility = Visibility.Collapsed;
                                this.deleteMenuItem.Visibility = Visibility.Collapsed;
                                this.downloadMenuItem.Visibility = Visibility.Collapsed;
                                this.uploadMenuItem.Visibility = Visibility.Collapsed;
                                this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Collapsed;
                                this.convertCMFileToDigitalAssetMenuItem.Visibility = Visibility.Collapsed;
                                // In admin mode, export and copy to another client are never
                                // offered for an item named exactly "Databases". The string
                                // comparison is ordinal and case-sensitive, so an item named
                                // "databases" would still show them when the permission is held.
                                if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport) &&
                                    selectedItemAsFile.Name != "Databases")
                                {
                                    this.exportFilesMenuItem.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    this.exportFilesMenuItem.Visibility = Visibility.Collapsed;
                                }
                                if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemCopyToAnotherClient) &&
                                    selectedItemAsFile.Name != "Databases")
                                {
                                    this.copyToClientMenuItem.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    this.copyToClientMenuItem.Visibility = Visibility.Collapsed;
                                }
                            }
                            else if (IsInHiddenFolder)
                            {
                                // Hidden folders.
                                this.createFromTemplateMenuItem.Visibility = Visibility.Collapsed;
                                // The hidden-folder branch collapses every action except export
                                // and copy to another client.
                                this.createFromTemplateSeparator.Visibility = Visibility.Collapsed;
                                this.filesContextMenu.Visibility = Visibility.Visible;
                                this.configureAttributeMenuItem.Visibility = Visibility.Collapsed;
                                this.copyContentTagMenuItem.Visibility = Visibility.Collapsed;
                                this.historyMenuItem.Visibility = Visibility.Collapsed;
                                this.viewInfoMenuItem.Visibility = Visibility.Collapsed;
                                this.restoreMenuItem.Visibility = Visibility.Collapsed;
                                this.renameMenuItem.Visibility = Visibility.Collapsed;
                                this.copyMenuItem.Visibility = Visibility.Collapsed;
                                this.pasteMenuItem.Visibility = Visibility.Collapsed;
                                this.moveMenuItem.Visibility = Visibility.Collapsed;
                                this.deleteMenuItem.Visibility = Visibility.Collapsed;
                                this.downloadMenuItem.Visibility = Visibility.Collapsed;
                                this.uploadMenuItem.Visibility = Visibility.Collapsed;
                                this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Collapsed;
                                this.convertCMFileToDigitalAssetMenuItem.Visibility = Visibility.Collapsed;
                                // These two are shown here without any permission lookup, whereas
                                // the admin and normal branches consult the user's permissions for
                                // the same items.
                                this.exportFilesMenuItem.Visibility = Visibility.Visible; // <-- only option.
                                this.copyToClientMenuItem.Visibility = Visibility.Visible; // <--- only option.
                            }
                            else if (selectedItem.IsDeleted)
                            {
                                // Deleted files.
                                this.createFromTemplateMenuItem.Visibility = Visibility.Collapsed;
                                this.createFromTemplateSeparator.Visibility = Visibility.Collapsed;
                                this.filesContextMenu.Visibility = Visibility.Visible;
                                this.configureAttributeMenuItem.Visibility = Visibility.Collapsed;
                                this.copyContentTagMenuItem.Visibility = Visibility.Collapsed;
                                this.historyMenuItem.Visibility = Visibility.Collapsed;
                                this.viewInfoMenuItem.Visibility = Visibility.Collapsed;
                                // A deleted file can only be restored or deleted. Every other
                                // action, including view info and history, is collapsed.
                                this.restoreMenuItem.Visibility = Visibility.Visible;
                                this.renameMenuItem.Visibility = Visibility.Collapsed;
                                this.copyMenuItem.Visibility = Visibility.Collapsed;
                                this.pasteMenuItem.Visibility = Visibility.Collapsed;
                                this.moveMenuItem.Visibility = Visibility.Collapsed;
                                this.deleteMenuItem.Visibility = Visibility.Visible;
                                this.downloadMenuItem.Visibility = Visibility.Collapsed;
                                this.uploadMenuItem.Visibility = Visibility.Collapsed;
                                this.convertCMFileToDigitalAssetMenuItem.Visibility = Visibility.Collapsed;
                                this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Collapsed;
                                this.exportFilesMenuItem.Visibility = Visibility.Collapsed;
                                this.copyToClientMenuItem.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                // The normal branch sets history, view info, copy and delete
                                // visible unconditionally. The empty-menu check further down
                                // therefore never cancels the menu for an ordinary file outside
                                // admin and hidden modes.
                                this.filesContextMenu.Visibility = Visibility.Visible;
                                this.historyMenuItem.Visibility = Visibility.Visible;
                                // Essential info should always be visible
                                this.viewInfoMenuItem.Visibility = Visibility.Visible;
                                this.restoreMenuItem.Visibility = Visibility.Collapsed;
                                // The file might be a file template
                                this.createFromTemplateMenuItem.Visibility = selectedItemAsFile.IsFileTemplate ? Visibility.Visible : Visibility.Collapsed;
                                this.createFromTemplateSeparator.Visibility = selectedItemAsFile.IsFileTemplate ? Visibility.Visible : Visibility.Collapsed;
                                // The header is rewritten on every opening, even when the template
                                // item is hidden. For a file whose TypeName is "Report" it reads
                                // "Create New Report From Template".
                                this.createFromTemplateMenuItem.Header = "Create New " + selectedItemAsFile.TypeName + " From Template";
                                // In the recent items view, rename and move are collapsed while
                                // copy and delete remain available.
                                if (isRecentItemsFolder)
                                {
                                    this.renameMenuItem.Visibility = Visibility.Collapsed;
                                }
                                else
                                {
                                    this.renameMenuItem.Visibility = Visibility.Visible;
                                }
                                this.copyMenuItem.Visibility = Visibility.Visible;
                                // Paste is always collapsed for a single file. It is offered only
                                // on a folder row or on the folder pane when nothing is selected.
                                this.pasteMenuItem.Visibility = Visibility.Collapsed;
                                if (isRecentItemsFolder)
                                {
                                    this.moveMenuItem.Visibility = Visibility.Collapsed;
                                }
                                else
                                {
                                    this.moveMenuItem.Visibility = Visibility.Visible;
                                }
                                this.deleteMenuItem.Visibility = Visibility.Visible;
                                this.downloadMenuItem.Visibility = Visibility.Collapsed;
                                this.uploadMenuItem.Visibility = Visibility.Collapsed;
                                // Additional attribute options.
                                if (selectedItem.TypeName == "Attribute")
                                {
                                    // Can configure.
                                    this.configureAttributeMenuItem.Visibility = Visibility.Visible;
                                    // Configure and copy content tag appear together, and only
                                    // when TypeName is exactly "Attribute".
                                    this.copyContentTagMenuItem.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    this.configureAttributeMenuItem.Visibility = Visibility.Collapsed;
                                    this.copyContentTagMenuItem.Visibility = Visibility.Collapsed;
                                }
                                // Converting a digital asset to a content management file needs
                                // three things: the external upload permission, a TypeName of
                                // exactly "Asset", and a SubTypeName of "File" or "Image". An
                                // asset whose SubTypeName is "Video", or a user without the
                                // permission, leaves the item collapsed.
                                if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemUploadFileToExternalContentProvider)
                                    && selectedItem.TypeName == "Asset"
                                    && (((selectedItem as FileStorageItem).SubTypeName == "File")
                                        || ((selectedItem as FileStorageItem).SubTypeName == "Image")))
                                {
                                    this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Collapsed;
                                }
                                this.convertCMFileToDigitalAssetMenuItem.Visibility = Visibility.Collapsed;
                                // Outside admin mode, export and copy to another client depend
                                // only on the user's permissions, with no exclusion by item name.
                                if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport))
                                {
                                    this.exportFilesMenuItem.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    this.exportFilesMenuItem.Visibility = Visibility.Collapsed;
                                }
                                if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemCopyToAnotherClient))
                                {
                                    this.copyToClientMenuItem.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    this.copyToClientMenuItem.Visibility = Visibility.Collapsed;
                                }
                            }
                        }
                        else if (selectedItem is FolderStorageItem)
                        {
                            // Folder rows always get security, rename, copy and delete, and move
                            // is hidden only in the recent items view. The favourites view trims
                            // these further at the end of this branch.
                            this.createFromTemplateMenuItem.Visibility = Visibility.Collapsed;
                            this.createFromTemplateSeparator.Visibility = Visibility.Collapsed;
                            this.filesContextMenu.Visibility = Visibility.Visible;
                            this.configureAttributeMenuItem.Visibility = Visibility.Collapsed;
                            this.copyContentTagMenuItem.Visibility = Visibility.Collapsed;
                            this.securityMenuItem.Visibility = Visibility.Visible;
                            this.renameMenuItem.Visibility = Visibility.Visible;
                            this.historyMenuItem.Visibility = Visibility.Collapsed;
                            this.viewInfoMenuItem.Visibility = Visibility.Collapsed;
                            this.restoreMenuItem.Visibility = Visibility.Collapsed;
                            this.copyMenuItem.Visibility = Visibility.Visible;
                            if (isRecentItemsFolder)
                            {
                                this.moveMenuItem.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                this.moveMenuItem.Visibility = Visibility.Visible;
                            }
                            // Exactly one of add-favourite and remove-favourite is shown, chosen
                            // by whether the session's favourites already contain a folder with
                            // this item's ID.
                            if (_currentSession.FavouriteItems.FolderExists(selectedItem.ID))
                            {
                                this.removeFavMenuItem.Visibility = Visibility.Visible;
                                this.favMenuItem.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                this.removeFavMenuItem.Visibility = Visibility.Collapsed;
                                this.favMenuItem.Visibility = Visibility.Visible;
                            }
                            // Paste is shown only when the Paste routed command reports it can
                            // execute with this window as the target. The command's CanExecute
                            // handling, not this method, decides whether there is anything to
                            // paste.
                            if (ApplicationCommands.Paste.CanExecute(null, this))
                            {
                                this.pasteMenuItem.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.pasteMenuItem.Visibility = Visibility.Collapsed;
                            }
                            this.deleteMenuItem.Visibility = Visibility.Visible;
                            this.downloadMenuItem.Visibility = Visibility.Collapsed;
                            this.uploadMenuItem.Visibility = Visibility.Collapsed;
                            this.convertCMFileToDigitalAssetMenuItem.Visibility = Visibility.Collapsed;
                            this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Collapsed;
                            if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemCopyToAnotherClient))
                            {
                                this.copyToClientMenuItem.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.copyToClientMenuItem.Visibility = Visibility.Collapsed;
                            }
                            if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport))
                            {
                                this.exportFilesMenuItem.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.exportFilesMenuItem.Visibility = Visibility.Collapsed;
                            }
                            // Special cases.
                            if (isFavouriteItemsFolder)
                            {
                                // This override must stay after the general folder assignments
                                // above, because it overwrites rename, copy, move and delete.
                                // Placed earlier, those assignments would make the items visible
                                // again in the favourites view. Security, paste, favourite
                                // toggling, export and copy to client keep the values set above.
                                this.renameMenuItem.Visibility = Visibility.Collapsed;
                                this.copyMenuItem.Visibility = Visibility.Collapsed;
                                this.moveMenuItem.Visibility = Visibility.Collapsed;
                                this.deleteMenuItem.Visibility = Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            // Any other StorageItem type collapses the whole context menu.
                            this.filesContextMenu.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        this.filesContextMenu.Visibility = Visibility.Collapsed;
                    }
                }
                else if (this.filesListView.SelectedItems.Count > 1)
                {
                    // Each Cast below throws InvalidCastException if any selected row is not a
                    // StorageItemViewModel. That sends control to the catch with the menu only
                    // partly updated.
                    var noExternal = !this.filesListView.SelectedItems.Cast<StorageItemViewModel>().Where(item => !item.IsFile || item.IsFromExternalContent).Any();
                    // noDeleted is true when no selected row reports IsFromExternalContent. It
                    // decides further down whether export and copy to another client are
                    // considered at all.
                    var noDeleted = this.filesListView.SelectedItems.Cast<StorageItemViewModel>().Select(item => item).All(item => !item.IsFromExternalContent);
                    // hasDeleted becomes true as soon as any one selected row has IsDeleted set.
                    var hasDeleted = this.filesListView.SelectedItems.Cast<StorageItemViewModel>().Where(item => item.IsDeleted).Any();

                    // A single deleted row switches the whole selection to restore and delete
                    // only. Selecting three files of which one is deleted offers just those two
                    // actions, even for the two live files.
                    if (hasDeleted)
                    {
                        this.createFromTemplateMenuItem.Visibility = Visibility.Collapsed;
                        this.createFromTemplateSeparator.Visibility = Visibility.Collapsed;
                        // The multi-selection path sets filesContextMenu visibility here and in
                        // the other case below.
                        this.filesContextMenu.Visibility = Visibility.Visible;
                        this.configureAttributeMenuItem.Visibility = Visibility.Collapsed;
                        this.copyContentTagMenuItem.Visibility = Visibility.Collapsed;
                        this.securityMenuItem.Visibility = Visibility.Collapsed;
                        this.historyMenuItem.Visibility = Visibility.Collapsed;
                        this.viewInfoMenuItem.Visibility = Visibility.Collapsed;
                        this.restoreMenuItem.Visibility = Visibility.Visible;
                        this.renameMenuItem.Visibility = Visibility.Collapsed;
                        this.copyMenuItem.Visibility = Visibility.Collapsed;
                        this.pasteMenuItem.Visibility = Visibility.Collapsed;
                        this.moveMenuItem.Visibility = Visibility.Collapsed;
                        this.deleteMenuItem.Visibility = Visibility.Visible;
                        this.downloadMenuItem.Visibility = Visibility.Collapsed;
                        this.uploadMenuItem.Visibility = Visibility.Collapsed;
                        this.convertCMFileToDigitalAssetMenuItem.Visibility = Visibility.Collapsed;
                        this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Collapsed;
                        this.exportFilesMenuItem.Visibility = Visibility.Collapsed;
                        this.copyToClientMenuItem.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        // Admin or hidden mode removes copy, and below also move and delete, from
                        // multi-selections. This leaves the favourite item and, when permitted,
                        // export and copy to another client.
                        if (IsInAdminOrHiddenMode)
                        {
                            this.copyMenuItem.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            this.copyMenuItem.Visibility = Visibility.Visible;
                        }
                        this.createFromTemplateMenuItem.Visibility = Visibility.Collapsed;
                        this.createFromTemplateSeparator.Visibility = Visibility.Collapsed;
                        this.filesContextMenu.Visibility = Visibility.Visible;
                        this.configureAttributeMenuItem.Visibility = Visibility.Collapsed;
                        this.copyContentTagMenuItem.Visibility = Visibility.Collapsed;
                        this.securityMenuItem.Visibility = Visibility.Collapsed;
                        this.historyMenuItem.Visibility = Visibility.Collapsed;
                        this.viewInfoMenuItem.Visibility = Visibility.Collapsed;
                        this.restoreMenuItem.Visibility = Visibility.Collapsed;
                        this.renameMenuItem.Visibility = Visibility.Collapsed;
                        this.pasteMenuItem.Visibility = Visibility.Collapsed;
                        // Move is hidden in the recent items view and in admin or hidden mode, and
                        // shown otherwise.
                        if (isRecentItemsFolder || IsInAdminOrHiddenMode)
                        {
                            this.moveMenuItem.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            this.moveMenuItem.Visibility = Visibility.Visible;
                        }
                        // In the favourites view, remove-favourite is offered for the whole
                        // selection, and elsewhere add-favourite is offered. The individual rows
                        // are not examined.
                        if (isFavouriteItemsFolder)
                        {
                            this.favMenuItem.Visibility = Visibility.Collapsed;
                            this.removeFavMenuItem.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            this.removeFavMenuItem.Visibility = Visibility.Collapsed;
                            this.favMenuItem.Visibility = Visibility.Visible;
                        }
                        this.downloadMenuItem.Visibility = Visibility.Collapsed;
                        this.uploadMenuItem.Visibility = Visibility.Collapsed;
                        this.convertCMFileToDigitalAssetMenuItem.Visibility = Visibility.Collapsed;
                        this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Collapsed;
                        if (IsInAdminOrHiddenMode)
                        {
                            this.deleteMenuItem.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            this.deleteMenuItem.Visibility = Visibility.Visible;
                        }
                        // Export and copy to another client are considered only when noDeleted
                        // holds. For two selected rows where one reports IsFromExternalContent,
                        // both items are collapsed regardless of the user's permissions.
                        if (noDeleted)
                        {
                            if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemCopyToAnotherClient))
                            {
                                this.copyToClientMenuItem.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.copyToClientMenuItem.Visibility = Visibility.Collapsed;
                            }
                            if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport))
                            {
                                this.exportFilesMenuItem.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.exportFilesMenuItem.Visibility = Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            this.copyToClientMenuItem.Visibility = Visibility.Collapsed;
                            this.exportFilesMenuItem.Visibility = Visibility.Collapsed;
                        }
                    }
                }
                else if (treeFolders.ChosenViewModel is FolderViewModel || treeFolders.ChosenViewModel is UserFolderViewModel)
                {
                    // Folder selected on left.
                    this.createFromTemplateMenuItem.Visibility = Visibility.Collapsed;
                    this.createFromTemplateSeparator.Visibility = Visibility.Collapsed;
                    this.filesContextMenu.Visibility = Visibility.Visible;
                    // With no row selected and a folder or user folder chosen in the tree, paste
                    // is the only action. It is shown without consulting Paste.CanExecute, unlike
                    // the folder-row branch.
                    this.pasteMenuItem.Visibility = Visibility.Visible;
                    this.configureAttributeMenuItem.Visibility = Visibility.Collapsed;
                    this.copyContentTagMenuItem.Visibility = Visibility.Collapsed;
                    this.favMenuItem.Visibility = Visibility.Collapsed;
                    this.removeFavMenuItem.Visibility = Visibility.Collapsed;
                    this.securityMenuItem.Visibility = Visibility.Collapsed;
                    this.historyMenuItem.Visibility = Visibility.Collapsed;
                    this.viewInfoMenuItem.Visibility = Visibility.Collapsed;
                    this.restoreMenuItem.Visibility = Visibility.Collapsed;
                    this.renameMenuItem.Visibility = Visibility.Collapsed;
                    this.copyMenuItem.Visibility = Visibility.Collapsed;
                    this.moveMenuItem.Visibility = Visibility.Collapsed;
                    this.deleteMenuItem.Visibility = Visibility.Collapsed;
                    this.downloadMenuItem.Visibility = Visibility.Collapsed;
                    this.uploadMenuItem.Visibility = Visibility.Collapsed;
                    this.convertCMFileToDigitalAssetMenuItem.Visibility = Visibility.Collapsed;
                    this.convertDigitalAssetToCMFileMenuItem.Visibility = Visibility.Collapsed;
                    this.exportFilesMenuItem.Visibility = Visibility.Collapsed;
                    this.copyToClientMenuItem.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // With nothing selected and any other kind of tree node chosen, the menu is
                    // collapsed.
                    this.filesContextMenu.Visibility = Visibility.Collapsed;
                }

                // Revert column width is made visible on every path, including those that
                // collapsed the menu. It is not part of the check below, so on its own it does not
                // keep the menu open.
                this.revertColumnWidthMenuItem.Visibility = Visibility.Visible;

                // no relevant menu items exists, cancel context menu
                if (this.viewInfoMenuItem.Visibility != Visibility.Visible &&
                    this.configureAttributeMenuItem.Visibility != Visibility.Visible &&
                    this.copyContentTagMenuItem.Visibility != Visibility.Visible &&
                    this.restoreMenuItem.Visibility != Visibility.Visible &&
                    this.historyMenuItem.Visibility != Visibility.Visible &&
                    this.renameMenuItem.Visibility != Visibility.Visible &&
                    this.downloadMenuItem.Visibility != Visibility.Visible &&
                    this.uploadMenuItem.Visibility != Visibility.Visible &&
                    this.convertDigitalAssetToCMFileMenuItem.Visibility != Visibility.Visible &&
                    this.convertCMFileToDigitalAssetMenuItem.Visibility != Visibility.Visible &&
                    this.exportFilesMenuItem.Visibility != Visibility.Visible &&
                    this.copyToClientMenuItem.Visibility != Visibility.Visible &&
                    this.removeFavMenuItem.Visibility != Visibility.Visible &&
                    this.copyMenuItem.Visibility != Visibility.Visible &&
                    this.pasteMenuItem.Visibility != Visibility.Visible &&
                    this.moveMenuItem.Visibility != Visibility.Visible &&
                    this.deleteMenuItem.Visibility != Visibility.Visible &&
                    this.securityMenuItem.Visibility != Visibility.Visible
                    )
                {
                    // Marking the event handled stops the context menu from opening. The condition
                    // lists eighteen items. favMenuItem, createFromTemplateMenuItem and
                    // revertColumnWidthMenuItem are not among them, so a menu whose only visible
                    // entries come from those three is still cancelled. A new action item must be
                    // added to the condition to count here.
                    e.Handled = true;
                }

                // Now clean up any superfluous separators, since they will look
                // odd in the menu.
                bool lastVisibleChildWasSeparator = false;
                // The cleanup keeps three pieces of state across the loop. It tracks whether the
                // previous visible entry was a separator, and how many visible entries have been
                // counted since the start or since a leading separator was dropped. It also
                // records the index of the last separator kept, with -1 meaning none yet.
                int visibleChildrenCount = 0;
                int lastSeparatorIndex = -1;

                // Only the direct Items of filesContextMenu are walked, so separators inside
                // submenus are untouched. Trace for [Separator, Open, Separator, Separator,
                // collapsed item, Separator]: index 0 is the first visible entry and is collapsed,
                // with the count reset to 0. Open makes the count 1. Index 2 is kept and
                // remembered. Index 3 follows a separator and is collapsed, the collapsed item is
                // skipped, and index 5 also follows a separator and is collapsed. After the loop
                // the remembered index 2 is collapsed too, leaving only Open.
                foreach (var child in filesContextMenu.Items)
                {
                    // Every direct Separator is forced visible before the checks. Any visibility
                    // assigned to a separator earlier in this method is therefore replaced by the
                    // outcome of this pass.
                    if (child is Separator horizSep)
                    {
                        // Always show separator; we may hide it below based
                        // on cleanup logic.
                        horizSep.Visibility = Visibility.Visible;
                    }
                    // Only UIElement children are counted and adjusted; any other kind of item
                    // object in the collection is ignored.
                    if (child is UIElement uiElement)
                    {
                        if (uiElement.Visibility == Visibility.Visible)
                        {
                            visibleChildrenCount += 1;

                            if (child is Separator)
                            {
                                // Resetting the count to 0 while leaving
                                // lastVisibleChildWasSeparator false makes each of several leading
                                // separators look like the first visible entry, so all of them are
                                // collapsed.
                                if (visibleChildrenCount == 1)
                                {
                                    // The very first element in the context menu is a separator;
                                    // get rid of it.
                                    uiElement.Visibility = Visibility.Collapsed;

                                    // Reset the visible children count.
                                    visibleChildrenCount = 0;
                                }
                                else
                                {
                                    // The flag below is set to true even when this separator is
                                    // collapsed. In a run of three separators after a normal item,
                                    // the first is kept and remembered and the next two are
                                    // hidden.
                                    if (lastVisibleChildWasSeparator)
                                    {
                                        // Hide the separator since it is two in a row.
                                        uiElement.Visibility = Visibility.Collapsed;
                                    }
                                    else
                                    {
                                        // Remember this separator.
                                        lastSeparatorIndex = filesContextMenu.Items.IndexOf(child);
                                    }

                                    lastVisibleChildWasSeparator = true;
                                }
                            }
                            else
                            {
                                // A visible non-separator item ends any separator run, so the next
                                // separator after it is kept and becomes the remembered one.
                                lastVisibleChildWasSeparator = false;
                            }
                        }
                    }
                }
                // After the loop, the flag is true only when the last visible entry was a
                // separator. The remembered separator, the first of that trailing run, is then
                // collapsed, while the rest of the run was already hidden inside the loop. The
                // index check keeps the indexer from being given -1.
                if (lastVisibleChildWasSeparator && lastSeparatorIndex >= 0)
                {
                    // Need to hide the last separator we saw.
                    (this.filesContextMenu.Items[lastSeparatorIndex] as UIElement).Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported under the category "UI Policy". The catch does not mark
                // the event handled, so the menu can still open with whatever mix of visibilities
                // was set before the failure.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
    }
}
