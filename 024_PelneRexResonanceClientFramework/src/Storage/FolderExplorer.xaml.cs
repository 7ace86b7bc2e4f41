/*
 * Lets the user pick a folder from a tree of storage folders, optionally alongside recent items,
 * favourites and an all-folders entry. The constructor hands the session and display options to
 * the embedded folder tree and builds its root view model. ChosenFolder reads back the tree's
 * selection, and setting it navigates the tree, first loading the folder's parents through the
 * session. A folder set before the tree exists is held and navigated to when the window loads. OK
 * validates the selection before closing with a true dialog result, and routed commands are passed
 * on to the owner window.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Client.Globalization;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// FolderExplorer.xaml 的交互逻辑
    /// </summary>
    public partial class FolderExplorer : Window
    {
        /// <summary>
        /// Holds the folder waiting to be navigated to at Window_Loaded; it is cleared once used.
        /// </summary>
        FolderStorageItem _mNavigateToFolder;

        /// <summary>
        /// With the shorter form, the tree shows folders only: no recent items, favourites, root
        /// node or all-folders option, and external folders stay visible.
        /// </summary>
        public FolderExplorer(ClientSession session, ObservableCollection<FolderStorageItem> rootFolders) : this(session, rootFolders, false, false, false, false)
        {
        }

        public FolderExplorer(ClientSession session, ObservableCollection<FolderStorageItem> rootFolders, bool showRecentItems, bool showFavouriteFolders, bool showRootFolder, bool showAllFoldersOption, bool areExternalFoldersVisible = true)
        {
            InitializeComponent();

            this.CurrentSession = session;
            // Uses the session just stored, the same one NavigateToFolder later passes when
            // loading parent folders.
            this.folderTreeView.InitialiseUserFolderDetails(this.CurrentSession);
            this.folderTreeView.ShowRecentItems = showRecentItems;
            this.folderTreeView.ShowFavouriteItems = showFavouriteFolders;
            this.folderTreeView.ShowAllFoldersOption = showAllFoldersOption;
            this.folderTreeView.AreExternalFoldersVisible = areExternalFoldersVisible;
            // With showRootFolder, the given folders are placed under one node named with the
            // localised root-folder text. Otherwise the view model is built from the collection
            // itself.
            if (showRootFolder)
            {
                this.folderTreeView.RootViewModel = new FolderViewModel(Shared.RootFolder, rootFolders);
            }
            else
            {
                this.folderTreeView.RootViewModel = new FolderViewModel(rootFolders, null);
            }
        }

        #region Private Properties

        ClientSession CurrentSession { get; }

        #endregion

        #region Properties

        public string HeaderText
        {
            get { return this.Title; }
            set { this.Title = value; }
        }

        public bool OnlyAllowWriteableFolders { get; set; }

        public FolderStorageItem ChosenFolder
        {
            get
            {
                // Returns null when nothing is chosen or the chosen item is not a folder, since
                // the cast uses as.
                return this.folderTreeView.ChosenStorageItem as FolderStorageItem;
            }
            set
            {
                // If the tree is not available yet, the folder is kept in _mNavigateToFolder for
                // Window_Loaded to use.
                if (this.folderTreeView != null)
                {
                    this.NavigateToFolder(value);
                }
                else
                {
                    this._mNavigateToFolder = value;
                }
            }
        }

        /// <summary>
        /// These three report which special entry is selected by checking the type of the tree's
        /// chosen view model.
        /// </summary>
        public bool IsRecentItemsSelected
        {
            get { return (this.folderTreeView.ChosenViewModel is RecentItemsViewModel); }
        }

        public bool IsFavouriteItemsSelected
        {
            get { return (this.folderTreeView.ChosenViewModel is FavouriteItemsViewModel); }
        }

        public bool IsAllFoldersOptionSelected
        {
            get { return (this.folderTreeView.ChosenViewModel is AllFoldersViewModel); }
        }

        #endregion

        #region Private Functions

        void NavigateToFolder(FolderStorageItem folder)
        {
            try
            {
                // A null folder or a missing session makes this a no-op, and the cursor is still
                // reset in finally.
                if (folder != null && this.CurrentSession != null)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    // Loads the folder's ancestors by ID so the tree can reach it. A null result
                    // skips navigation.
                    FolderStorageItem openedFolder = StorageItemHelper.AddParentFolders(this.CurrentSession, folder.ID);
                    if (openedFolder != null)
                    {
                        this.folderTreeView.NavigateToFolder(openedFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported to the user instead of being thrown back to the ChosenFolder
                // setter or Window_Loaded.
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        #endregion

        #region Event Handlers

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Recent items and the all-folders entry are valid choices on their own, with no
                // folder needed.
                if (this.IsRecentItemsSelected || this.IsAllFoldersOptionSelected)
                {
                    DialogResult = true;
                }
                else if (ChosenFolder != null)
                {
                    // When OnlyAllowWriteableFolders is set, a folder without write permission
                    // keeps the dialog open and prompts the user to pick another.
                    if (this.OnlyAllowWriteableFolders && !ChosenFolder.IsWriteAllowed)
                    {
                        RPDialog.Show(Shared.ChooseFolder, Shared.PleaseChooseFolderThatYouHaveWritePermissionsToAndTryAgain, MessageBoxButton.OK, false, null, MessageBoxImage.Information);
                        return;
                    }
                    DialogResult = true;
                }
                else
                {
                    // When nothing usable is chosen, the dialog stays open after the prompt.
                    RPDialog.Show(Shared.ChooseFolder, Shared.PleaseChooseFolderAndTryAgain, MessageBoxButton.OK, false, null, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this._mNavigateToFolder != null && this.folderTreeView != null)
                {
                    this.NavigateToFolder(this._mNavigateToFolder);
                    // Cleared so a later Loaded event does not navigate again.
                    this._mNavigateToFolder = null;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        #endregion

        #region Event Handlers

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Re-raises the command query on the owner window, so the owner's command bindings
                // decide whether commands can run here. With no owner, nothing is done.
                if (this.Owner != null)
                {
                    this.Owner.RaiseEvent(e);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Executions are forwarded the same way, so the owner carries out the command.
                if (this.Owner != null)
                {
                    this.Owner.RaiseEvent(e);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        #endregion
    }
}
