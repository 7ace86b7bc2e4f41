/*
 * Handles choosing the external content folder that an outbound delivery channel writes to, along
 * with a focus helper for list rows. Opening the popup shows a wait overlay and starts the shared
 * background worker, which refreshes and fetches the session's root folders. The completion
 * handler turns the result into the folder tree, or reports the failure. Choosing a folder stores
 * it on the channel, finds its connector root among the tree's top-level nodes and records that
 * root's ID. OnCurrentChannelChanged and TrySetupSelectedExternalFolder later resolve that ID back
 * into a root object and build the "root - folder" display name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.OutboundDelivery;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Storage;
using PelneRex.Plugins.Exceptions;


namespace PelneRex.Resonance.OutboundDeliveryClient
{
    /// <summary>
    /// Interaction logic for OutboundDeliveryChannelAdmin.xaml
    /// </summary>
    public partial class OutboundDeliveryChannelAdmin : ChannelAdminBase
    {
        // Misc events for UI policy
        private void UiElement_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus in any element inside a list row selects that row. An OriginalSource that is
            // not a FrameworkElement fails the cast, and HandleUIException receives that failure.
            try
            {
                UIHelper.SelectListRow((FrameworkElement)e.OriginalSource);
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }

        protected override void OnCurrentChannelChanged()
        {
            try
            {
                // The base class runs its own handling first. The stored external root is resolved
                // only when the data context is an outbound delivery channel.
                base.OnCurrentChannelChanged();

                if (!(DataContext is ChannelOutboundDelivery channel))
                {
                    return;
                }

                TrySetupSelectedExternalFolder(channel);
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }

        private void TrySetupSelectedExternalFolder(ChannelOutboundDelivery? channel)
        {
            try
            {
                // A null channel, or one without a stored root ID, needs no lookup.
                if (string.IsNullOrEmpty(channel?.ExternalRootFolderID))
                {
                    return;
                }

                // A malformed ID makes the Guid constructor throw a FormatException, which the
                // catch below handles. A folder that is not a ContentManagementConnectorRoot
                // becomes null through the as cast.
                channel.ExternalRootFolder = StorageItemHelper.GetFolder(PageHost.CurrentSession, new Guid(channel.ExternalRootFolderID)) as ContentManagementConnectorRoot;

                if (channel.ExternalRootFolder != null && channel.ExternalFolder != null)
                {
                    // The display name is built only when both parts are present. A root named
                    // "Archive" and a folder named "Reports" give "Archive - Reports", and
                    // otherwise the previous name is left as it is.
                    channel.ExternalFolderFormattedName = channel.ExternalRootFolder.Name + " - " + channel.ExternalFolder.Name;
                }
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }

        /// <summary>
        /// The user exceptions thrown here reach RetrieveExternalFolderButton_Click, which passes
        /// them to HandleUIException, and the popup stays open so the user can pick again.
        /// </summary>
        private void Control_ChooseExternalFolder()
        {
            if (!(CurrentChannel is ChannelOutboundDelivery channel))
            {
                return;
            }

            if (TreeFolders.ChosenStorageItem == null)
            {
                throw OutboundDeliveryUserException.ExternalFolderMustBeSelected();
            }

            if (!(TreeFolders.ChosenStorageItem is ContentManagementFolderItem folder))
            {
                throw OutboundDeliveryUserException.OnlyExternalFoldersCanBeUsed();
            }

            // The chosen folder is stored on the channel before the root lookup, so it is kept
            // even if no matching root is found.
            channel.ExternalFolder = new ContentManagementFolderSerializor(folder);

            ExternalFolderPopup.IsOpen = false;

            // Only the top-level children of the tree are searched, for an external connector root
            // whose ID equals the folder's ConnectorID. If none matches, ExternalRootFolderID
            // keeps its previous value.
            var externalFolder = TreeFolders.RootViewModel.Children
                .OfType<FolderViewModel>()
                .Where<FolderViewModel>(c => c.FolderStorageItem.IsExternal && c.FolderStorageItem is ContentManagementConnectorRoot && c.ID == folder.ConnectorID)
                .FirstOrDefault();
            if (externalFolder != null)
            {
                channel.ExternalRootFolderID = externalFolder.FolderStorageItem.ID.ToString();
                channel.ExternalRootFolder = externalFolder.FolderStorageItem as ContentManagementConnectorRoot;
                // Looks the root up again by the saved ID and rebuilds ExternalFolderFormattedName
                // from it.
                TrySetupSelectedExternalFolder(channel);
            }
        }

        private void Control_ShowExternalFolderPopup()
        {
            try
            {
                // The overlay stays up until LoadRootFoldersWorker_RunWorkerCompleted clears it.
                // The popup opens at once, with recent items, the recycle bin and the user folder
                // hidden from the tree.
                FoldersWaitOverlay.IsWaiting = true;
                ExternalFolderPopup.IsOpen = true;
                TreeFolders.ShowRecentItems = false;
                TreeFolders.ShowRecycleBin = false;
                TreeFolders.ShowUserFolder = false;
                // BackgroundWorker throws InvalidOperationException if the worker is still busy
                // from an earlier opening. The catch clears the overlay and rethrows to the click
                // handler.
                _loadRootFoldersWorker.RunWorkerAsync();
            }
            catch
            {
                FoldersWaitOverlay.IsWaiting = false;
                throw;
            }
        }

        private void ExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ShowExternalFolderPopup();
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }

        private void RetrieveExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ChooseExternalFolder();
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }

        private void CancelExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExternalFolderPopup.IsOpen = false;
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }

        private void ClearExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(CurrentChannel is ChannelOutboundDelivery channel))
                {
                    return;
                }

                // All three values are cleared together, so no root ID or root object is left
                // behind without a folder.
                channel.ExternalFolder = null;
                channel.ExternalRootFolderID = null;
                channel.ExternalRootFolder = null;
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a worker thread, so exceptions here are not caught locally. BackgroundWorker
        /// passes them to the completed handler through e.Error.
        /// </summary>
        private void LoadRootFoldersWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            StorageItemHelper.RefreshRootFolders(PageHost.CurrentSession);
            var rootFolders = StorageItemHelper.GetRootFolders(PageHost.CurrentSession);
            e.Result = rootFolders;
        }

        private void LoadRootFoldersWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Clearing the overlay first ensures that every outcome, including errors and
                // cancellation, removes the wait state.
                FoldersWaitOverlay.IsWaiting = false;
                if (e.Cancelled)
                {
                    return;
                }

                // Error is checked before Result is read, because reading Result on a failed run
                // throws. A run with no error that returns something other than an
                // ObservableCollection<FolderStorageItem> falls through to the generic failure.
                if (e.Error is null && e.Result is ObservableCollection<FolderStorageItem> rootFolders)
                {
                    TreeFolders.InitialiseUserFolderDetails(PageHost.CurrentSession);
                    TreeFolders.RootViewModel = new FolderViewModel(rootFolders, null);
                }
                else if (e.Error is not null)
                {
                    throw OutboundDeliveryPelneRexException.FailedToLoadRootFoldersException(e.Error);
                }
                else
                {
                    throw OutboundDeliveryPelneRexException.FailedToLoadRootFolders();
                }
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }
    }
}
