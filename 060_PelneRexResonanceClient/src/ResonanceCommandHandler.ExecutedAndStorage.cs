using System;
using System.Windows;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.Client.DataflowDesigner;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// The handler's state and its ICommandHandler entry points: one instance for the application
    /// (MainWindow takes <see cref="ThisInstance"/> and initialises it with itself as page host and
    /// its session), Executed dispatching each handled command to its Control_ method, and the
    /// closing of the tool windows the handler owns.
    /// </summary>
    public partial class ResonanceCommandHandler
    {
        private IClientPageHost _pageHost = null!;
        private ClientSession _currentSession = null!;
        private ClientJobsWindow? _clientJobsWindow;
        private MetaDataEditorWindow? _metaDataEditorWindow;
        private PelneRex.Resonance.ClientFramework.Pulses.PulseMessageBrowserWindow? _pulseMessageBrowserWindow;
        private readonly System.Collections.Generic.List<PelneRex.Resonance.Client.InteractionDesigner.WorkflowResultsWindow> _workflowResultsWindows = new();

        /// <summary>The application's single command handler.</summary>
        public static ResonanceCommandHandler ThisInstance { get; } = new ResonanceCommandHandler();

        /// <summary>
        /// The jobs window, built on first use and owned by the main window; rebuilt after
        /// Control_HideClientJobs or OnApplicationClosed dropped it.
        /// </summary>
        private ClientJobsWindow ClientJobsWindow
        {
            get
            {
                if (_clientJobsWindow == null)
                {
                    _clientJobsWindow = new ClientJobsWindow(_currentSession) { Owner = Application.Current.MainWindow };
                }

                return _clientJobsWindow;
            }
        }

        /// <summary>
        /// The metadata / parameter editor window. A closed editor is not reused: it is dropped and
        /// rebuilt (as DataflowDesignerPage does with its own editor).
        /// </summary>
        private MetaDataEditorWindow MetaDataEditorWindow
        {
            get
            {
                if (_metaDataEditorWindow != null && _metaDataEditorWindow.HasClosed)
                {
                    _metaDataEditorWindow.Close();
                    _metaDataEditorWindow = null;
                }

                if (_metaDataEditorWindow == null)
                {
                    _metaDataEditorWindow = new MetaDataEditorWindow() { Owner = Application.Current.MainWindow };
                }

                return _metaDataEditorWindow;
            }
        }

        /// <summary>The session's table joins, which the database explorer shows the joined tables by.</summary>
        private TableJoinList TableJoins => (TableJoinList)_currentSession.GetObjectCollection(typeof(TableJoinList), false);

        /// <summary>Keeps the page host and session the handlers navigate and load with.</summary>
        public void Initialise(IClientPageHost pageHost, ClientSession currentSession)
        {
            _pageHost = pageHost ?? throw new ArgumentNullException(nameof(pageHost));
            _currentSession = currentSession ?? throw new ArgumentNullException(nameof(currentSession));
        }

        /// <summary>
        /// Runs the handler of the command. Only commands that have a Control_ handler are handled;
        /// any other command is left unhandled (e.Handled stays false) for another binding.
        /// </summary>
        public void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Action<ExecutedRoutedEventArgs>? handler = null;
            var command = e.Command;
            if (command == ResonanceCommands.OpenRealtimeHub) handler = this.Control_OpenRealtimeHub;
            else if (command == ResonanceCommands.CreateAndLinkNewStorageItem) handler = this.Control_CreateAndLinkNewStorageItem;
            else if (command == ResonanceCommands.CreateAndLinkPlaceholderStorageItem) handler = this.Control_CreateAndLinkPlaceholderStorageItem;
            else if (command == ResonanceCommands.NavigateToRecentItem) handler = this.Control_NavigateToRecentItem;
            else if (command == ResonanceCommands.ChooseFolder) handler = this.Control_ChooseFolder;
            else if (command == ResonanceCommands.ChooseDatabaseItem) handler = this.Control_ChooseDatabaseItem;
            else if (command == ResonanceCommands.ChooseAttribute) handler = this.Control_ChooseAttribute;
            else if (command == ResonanceCommands.ShowClientJobs) handler = this.Control_ShowClientJobs;
            else if (command == ResonanceCommands.HideClientJobs) handler = this.Control_HideClientJobs;
            else if (command == ResonanceCommands.ShowMetadataEditor) handler = this.Control_ShowMetadataEditor;
            else if (command == ResonanceCommands.ShowParameterEditor) handler = this.Control_ShowParameterEditor;
            else if (command == ResonanceCommands.ShowAboutWindow) handler = this.Control_ShowAboutWindow;
            else if (command == ResonanceCommands.ShowApplyLicenseWindow) handler = this.Control_ShowApplyLicenseWindow;
            else if (command == ResonanceCommands.NavigateToPage) handler = this.Control_NavigateToPage;
            else if (command == ResonanceCommands.NavigateToLocalItem) handler = this.Control_NavigateToLocalItem;
            else if (command == ResonanceCommands.NavigateToUserProfilePage) handler = this.Control_NavigateToUserProfilePage;
            else if (command == ResonanceCommands.LogServerTraceMessage) handler = this.Control_LogServerTraceMessage;
            else if (command == ResonanceCommands.ViewDataflowInstance) handler = this.Control_ViewDataflowInstance;
            else if (command == ResonanceCommands.OpenStorageItem) handler = this.Control_OpenStorageItem;
            else if (command == ResonanceCommands.OpenPulseMessageBrowser) handler = this.Control_OpenPulseMessageBrowser;
            else if (command == ResonanceCommands.OpenLatestFileVersion) handler = this.Control_OpenLatestFileVersion;
            else if (command == ResonanceCommands.OpenSerializorObject) handler = this.Control_OpenSerializorObject;
            else if (command == ResonanceCommands.ViewWorkflowInstance) handler = this.Control_ViewWorkflowInstance;
            else if (command == ResonanceCommands.ViewWorkflowResults) handler = this.Control_ViewWorkflowResults;
            else if (command == ResonanceCommands.CloseWorkflowResultsWindow) handler = this.Control_CloseWorkflowResultsWindow;
            else if (command == ResonanceCommands.CopyToClipboard) handler = this.Control_CopyToClipboard;
            else if (command == ResonanceCommands.ChooseSerializorObject) handler = this.Control_ChooseSerializorObject;
            else if (command == ResonanceCommands.ChooseStorageItem) handler = this.Control_ChooseStorageItem;
            else if (command == ResonanceCommands.MiniBrowseWikiPage) handler = this.Control_MiniBrowseWikiPage;
            else if (command == ResonanceCommands.ManageFileSystem) handler = this.Control_ManageFileSystem;
            else if (command == ResonanceCommands.OpenSpecificFileVersion) handler = this.Control_OpenSpecificFileVersion;
            else if (command == ResonanceCommands.RenameStorageItem) handler = this.Control_RenameStorageItem;
            else if (command == ResonanceCommands.DeleteFile) handler = this.Control_DeleteFile;
            else if (command == ResonanceCommands.DeleteFolder) handler = this.Control_DeleteFolder;
            else if (command == ResonanceCommands.CreateFolder) handler = this.Control_CreateFolder;
            else if (command == ResonanceCommands.CopyStorageItem) handler = this.Control_CopyStorageItem;
            else if (command == ResonanceCommands.FavouriteFolder) handler = this.Control_FavouriteFolder;
            else if (command == ResonanceCommands.RemoveFavouriteFolder) handler = this.Control_RemoveFavouriteFolder;
            else if (command == ResonanceCommands.RemoveToolboxItem) handler = this.Control_RemoveToolboxItem;
            else if (command == ResonanceCommands.LinkToWikiPage) handler = this.Control_LinkToWikiPage;
            else if (command == ResonanceCommands.ShowHelpWindow) handler = this.Control_ShowHelpWindow;
            else if (command == ResonanceCommands.OpenWidgetsViewer) handler = this.Control_OpenWidgetsViewer;
            else if (command == ResonanceCommands.AddSelectionRuleToCriteriaList) handler = this.Control_AddSelectionRuleToCriteriaList;
            else if (command == ResonanceCommands.RefreshFolderContents) handler = this.Control_RefreshFolderContents;
            else if (command == ResonanceCommands.ConfigureProcessBlock) handler = this.Control_ConfigureProcessBlock;
            else if (command == ResonanceCommands.RequestFileApproval || command == ResonanceCommands.CancelFileApprovalRequest ||
                command == ResonanceCommands.ResendFileApprovalRequest || command == ResonanceCommands.ApproveFile ||
                command == ResonanceCommands.DenyFileApproval) handler = this.Control_FileApprovalAction;
            else if (command == ResonanceCommands.DownloadContentManagementFile) handler = this.Control_DownloadContentManagementFile;
            else if (command == ResonanceCommands.UploadToContentManagementFolder) handler = this.Control_UploadToContentManagementFolder;
            else if (command == ResonanceCommands.ConvertContentManagementFileToDigitalAsset) handler = this.Control_ConvertContentManagementFileToDigitalAsset;
            else if (command == ResonanceCommands.ConvertDigitalAssetToContentManagementFile) handler = this.Control_ConvertDigitalAssetToContentManagementFile;
            else if (command == ResonanceCommands.ExportFiles) handler = this.Control_ExportFiles;
            else if (command == ResonanceCommands.ImportFiles) handler = this.Control_ImportFiles;
            else if (command == ResonanceCommands.CopyFilesToAnotherClient) handler = this.Control_CopyFilesToAnotherClient;

            if (handler == null)
            {
                return;
            }

            e.Handled = true;
            try
            {
                handler(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Opens an audience instance (its status and activity) read-only on the dataflow designer page.
        /// </summary>
        private void Control_ViewDataflowInstance(ExecutedRoutedEventArgs e)
        {
            _pageHost.NavigateToPage("pack://application:,,,/PelneRex.Client;component/Pages/DataflowDesignerPage.xaml", new System.Collections.Generic.Dictionary<string, object> { { "viewItem", e.Parameter } }, PageNavigationMode.NewPage);
        }

        /// <summary>
        /// Opens a file (given as its ID, its storage item, or a loaded object) on the page its type opens on.
        /// </summary>
        private void Control_OpenStorageItem(ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is Guid fileID)
            {
                var file = PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetFileStorageItem(_currentSession, fileID)
                    ?? throw PelneRex.Client.Exceptions.ResonanceCommandHandlerUserException.SelectedFileCouldNotBeFound();
                _pageHost.NavigateToFile(file);
            }
            else if (e.Parameter is PelneRex.Shared.Storage.FileStorageItem file)
            {
                _pageHost.NavigateToFile(file);
            }
            else if (e.Parameter is PelneRex.Shared.Serialization.ISerializor serializor)
            {
                _pageHost.NavigateToObject(serializor, new System.Collections.Generic.Dictionary<string, object>());
            }
        }

        /// <summary>
        /// Shows the pulse browser (one, owned by the main window) on a message thread (its ID), on the pulses of a
        /// file, or, from the main window's pulse menu, on those of the open file (all pulses on a page that is no file).
        /// </summary>
        private void Control_OpenPulseMessageBrowser(ExecutedRoutedEventArgs e)
        {
            if (_pulseMessageBrowserWindow == null)
            {
                _pulseMessageBrowserWindow = new PelneRex.Resonance.ClientFramework.Pulses.PulseMessageBrowserWindow(_pageHost) { Owner = Application.Current.MainWindow };
                _pulseMessageBrowserWindow.Closed += (sender, args) => _pulseMessageBrowserWindow = null;
            }

            var context = e.Parameter as PelneRex.Shared.Storage.FileStorageItem ?? (e.Parameter == null ? _pageHost.GetCurrentFileContext() : null);
            if (e.Parameter is int threadID)
            {
                _pulseMessageBrowserWindow.ViewMessages(threadID);
            }
            else if (context != null && context.TypeName != "ClientPage")
            {
                _pulseMessageBrowserWindow.ViewMessages(context);
            }
            else
            {
                _pulseMessageBrowserWindow.ViewMessages();
            }
        }

        /// <summary>
        /// Opens the latest version of a file (given as its ID, a StorageItemParam with its page parameters, a recent
        /// item, its storage item or view model, or an object stored in it) on the page its type opens on.
        /// </summary>
        private void Control_OpenLatestFileVersion(ExecutedRoutedEventArgs e)
        {
            var parameters = new System.Collections.Generic.Dictionary<string, object>();
            PelneRex.Shared.Storage.FileStorageItem? file = null;
            switch (e.Parameter)
            {
                case Guid fileID:
                    file = PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetFileStorageItem(_currentSession, fileID);
                    break;
                case PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem recentItem:
                    _pageHost.NavigateToRecentItem(recentItem);
                    return;
                case StorageItemParam storageParam:
                    file = storageParam.StorageItem as PelneRex.Shared.Storage.FileStorageItem
                        ?? PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetFileStorageItem(_currentSession, storageParam.StorageItemID);
                    parameters = storageParam.Parameters ?? parameters;
                    break;
                case PelneRex.Shared.Storage.FileStorageItem fileItem:
                    file = fileItem;
                    break;
                case PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel fileViewModel:
                    file = fileViewModel.FileStorageItem;
                    break;
                case PelneRex.Shared.Serialization.ISerializor serializor:
                    file = serializor.StorageItem;
                    break;
            }

            _pageHost.NavigateToFile(file ?? throw PelneRex.Client.Exceptions.ResonanceCommandHandlerUserException.SelectedFileCouldNotBeFound(), null, parameters);
        }

        /// <summary>
        /// Opens one version of a file, given by that version's ID (the approval panel's last approved version), on the
        /// page its type opens on.
        /// </summary>
        private void Control_OpenSpecificFileVersion(ExecutedRoutedEventArgs e)
        {
            _pageHost.NavigateToFile(PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetFileStorageItem(_currentSession, (Guid)e.Parameter)
                ?? throw PelneRex.Client.Exceptions.ResonanceCommandHandlerUserException.SelectedFileCouldNotBeFound());
        }

        /// <summary>Opens an object (with the page parameters its SerializorObjectParam carries) on the page its type opens on.</summary>
        private void Control_OpenSerializorObject(ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is PelneRex.Resonance.ClientFramework.SerializorObjectParam param)
            {
                _pageHost.NavigateToObject(param.SerializorObject, param.Parameters ?? new System.Collections.Generic.Dictionary<string, object>());
            }
            else
            {
                _pageHost.NavigateToObject((PelneRex.Shared.Serialization.ISerializor)e.Parameter, new System.Collections.Generic.Dictionary<string, object>());
            }
        }

        /// <summary>
        /// Opens a workflow instance (its interaction's workflow association, with the instance's status) read-only
        /// on the interaction designer page.
        /// </summary>
        private void Control_ViewWorkflowInstance(ExecutedRoutedEventArgs e)
        {
            _pageHost.NavigateToPage("pack://application:,,,/PelneRex.Client;component/Pages/InteractionDesignerPage.xaml", new System.Collections.Generic.Dictionary<string, object> { { "viewWorkflowInstance", e.Parameter } }, PageNavigationMode.NewPage);
        }

        /// <summary>
        /// Shows the results the parameters ask for in the results window of their workflow container, opening
        /// one (owned by the main window) when none is open for it.
        /// </summary>
        private void Control_ViewWorkflowResults(ExecutedRoutedEventArgs e)
        {
            var parameters = (PelneRex.Resonance.ClientFramework.ViewModels.WorkflowResultsViewerParams)e.Parameter;
            var window = _workflowResultsWindows.FirstOrDefault(w => parameters.WorkflowContainer != null && w.CurrentWorkflowContainerID == parameters.WorkflowContainer.ID);
            if (window == null)
            {
                window = new PelneRex.Resonance.Client.InteractionDesigner.WorkflowResultsWindow(_currentSession) { Owner = Application.Current.MainWindow };
                window.Closed += (sender, args) => _workflowResultsWindows.Remove((PelneRex.Resonance.Client.InteractionDesigner.WorkflowResultsWindow)sender!);
                _workflowResultsWindows.Add(window);
            }

            window.ViewResults(parameters);
        }

        /// <summary>Closes the results windows of the workflow container whose ID is given.</summary>
        private void Control_CloseWorkflowResultsWindow(ExecutedRoutedEventArgs e)
        {
            foreach (var window in _workflowResultsWindows.Where(w => w.CurrentWorkflowContainerID == (Guid)e.Parameter).ToList())
            {
                window.Close();
            }
        }

        /// <summary>
        /// Copies a text, a grid list (its column headers, then a line a row, tab-separated) or a tree (a line an item,
        /// indented by its depth) to the clipboard; the views pass what they do not copy themselves on to here.
        /// </summary>
        private void Control_CopyToClipboard(ExecutedRoutedEventArgs e)
        {
            var text = new System.Text.StringBuilder();
            if (e.Parameter is System.Windows.Controls.ListView listView && listView.View is System.Windows.Controls.GridView gridView)
            {
                text.AppendLine(string.Join("\t", gridView.Columns.Select(c => c.Header?.ToString())));
                foreach (var item in listView.Items)
                {
                    text.AppendLine(string.Join("\t", gridView.Columns.Select(c => (c.DisplayMemberBinding as System.Windows.Data.Binding)?.Path?.Path is string path && item != null
                        ? item.GetType().GetProperty(path)?.GetValue(item)?.ToString() : item?.ToString())));
                }
            }
            else if (e.Parameter is System.Windows.Controls.TreeView treeView)
            {
                void AppendItems(System.Collections.IEnumerable items, int depth)
                {
                    foreach (var item in items)
                    {
                        text.Append('\t', depth).AppendLine(item?.ToString());
                        var children = (item as System.Windows.Controls.ItemsControl)?.Items
                            ?? (treeView.ItemContainerGenerator.ContainerFromItem(item!) as System.Windows.Controls.ItemsControl)?.Items;
                        if (children != null) AppendItems(children, depth + 1);
                    }
                }

                AppendItems(treeView.Items, 0);
            }
            else
            {
                text.Append(e.Parameter?.ToString());
            }

            Clipboard.SetText(text.ToString());
            PelneRex.Resonance.ClientFramework.Helpers.UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ValueCopiedToClipboard);
        }

        /// <summary>
        /// Lets the user choose a file of the chooser's allowed types (starting where its current choice is) and
        /// puts the loaded object into the chooser; a cancelled dialog keeps the previous choice.
        /// </summary>
        private void Control_ChooseSerializorObject(ExecutedRoutedEventArgs e)
        {
            var chooser = (SerializorChooser)e.Parameter;
            var typeNames = chooser.AllowedTypeNames ?? new System.Collections.Generic.List<string> { chooser.AllowedTypeName };
            var start = chooser.ChosenItem?.StorageItem as PelneRex.Shared.Storage.StorageItemBase;
            var item = PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.LoadSerializorObjectUsingDialog(_currentSession, PelneRex.Client.Globalization.Shared.ChooseItem, typeNames, false, false, false,
                start as PelneRex.Shared.Storage.FolderStorageItem ?? start?.ParentFolder, false);
            if (item != null)
            {
                chooser.ChosenItem = item;
            }
        }

        /// <summary>
        /// Lets the user choose a file or folder for a chooser in All mode (external files as the chooser allows);
        /// a cancelled dialog keeps the previous choice.
        /// </summary>
        private void Control_ChooseStorageItem(ExecutedRoutedEventArgs e)
        {
            var chooser = (StorageItemChooser)e.Parameter;
            var dialog = new PelneRex.Resonance.ClientFramework.Storage.StorageItemDialog(_currentSession, PelneRex.Resonance.ClientFramework.Storage.StorageItemDialog.StorageItemDialogMode.Open)
            {
                Title = PelneRex.Client.Globalization.Shared.ChooseItem,
                AllowExternalFiles = chooser.AllowExternalFiles,
                Owner = Window.GetWindow(chooser)
            };
            if (dialog.ShowDialog() == true && (dialog.ChosenFile ?? (PelneRex.Shared.Storage.IStorageItem?)dialog.ChosenFolder) is PelneRex.Shared.Storage.IStorageItem chosen)
            {
                chooser.ChosenStorageItem = chosen;
            }
        }

        /// <summary>
        /// Shows a wiki page in a mini browser window (owned by the main window): the default page ("openDefault"), a page
        /// by its ID or itself, a wiki page file, or the wiki page or external address a file is linked to. A closed
        /// browser cannot be shown again, so each call opens a new one.
        /// </summary>
        private void Control_MiniBrowseWikiPage(ExecutedRoutedEventArgs e)
        {
            var browser = new PelneRex.Resonance.ClientFramework.Wiki.MiniWikiBrowserWindow(_currentSession) { Owner = Application.Current.MainWindow };
            switch (e.Parameter)
            {
                case "openDefault":
                    browser.NavigateToPageID(_currentSession.GetConfigRawValueOrDefault<PelneRex.Shared.Storage.FileStorageItem>("DefaultWikiPage")?.VersionControlID ?? Guid.Empty);
                    break;
                case Guid pageID:
                    browser.NavigateToPageID(pageID);
                    break;
                case PelneRex.Resonance.Process.General.WikiWebPage page:
                    browser.NavigateToPage(page);
                    break;
                case PelneRex.Shared.Storage.FileStorageItem file when file.TypeName == "Wiki Page":
                    browser.NavigateToPageID(file.VersionControlID);
                    break;
                case PelneRex.Shared.Storage.FileStorageItem file when file.WikiPageID.HasValue:
                    browser.NavigateToPageID(file.WikiPageID.Value);
                    break;
                case PelneRex.Shared.Storage.FileStorageItem file:
                    browser.NavigateToExternalURL(file.ExternalURL);
                    break;
            }
        }

        /// <summary>
        /// Opens the file system manager (StorageItemDialog in ManageFileSystem mode) on a folder: given by its ID or
        /// itself, or the folder of a file or recent file; with no folder it opens where the dialog last was.
        /// </summary>
        private void Control_ManageFileSystem(ExecutedRoutedEventArgs e)
        {
            Guid? folderID = e.Parameter switch
            {
                Guid id => id,
                PelneRex.Shared.Storage.FolderStorageItem folder => folder.ID,
                PelneRex.Shared.Storage.StorageItemBase item => item.ParentFolder?.ID,
                PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem recentItem => PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetFileStorageItem(_currentSession, recentItem.FileID)?.ParentFolder?.ID,
                _ => null,
            };
            var dialog = new PelneRex.Resonance.ClientFramework.Storage.StorageItemDialog(_currentSession, PelneRex.Resonance.ClientFramework.Storage.StorageItemDialog.StorageItemDialogMode.ManageFileSystem)
            {
                InitialFolderID = folderID,
                Owner = Application.Current.MainWindow
            };
            dialog.ShowDialog();
        }

        /// <summary>
        /// Saves the name a folder was given in the storage tree's in-place edit (an empty or unchanged name is not saved).
        /// </summary>
        private void Control_RenameStorageItem(ExecutedRoutedEventArgs e)
        {
            var viewModel = (PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter;
            if (!string.IsNullOrWhiteSpace(viewModel.NameAfterRename) && viewModel.NameAfterRename != viewModel.FolderStorageItem.Name)
            {
                PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.RenameFolder(_currentSession, viewModel.FolderStorageItem, viewModel.NameAfterRename);
            }
        }

        /// <summary>
        /// Sends a file of the storage tree to the recycle bin after the user confirms, and drops it from the session.
        /// </summary>
        private void Control_DeleteFile(ExecutedRoutedEventArgs e)
        {
            var viewModel = (PelneRex.Resonance.ClientFramework.ViewModels.FileViewModel)e.Parameter;
            if (RPDialog.Show(Application.Current.MainWindow, PelneRex.Client.Globalization.Shared.Delete, viewModel.Name, MessageBoxButton.OKCancel, icon: MessageBoxImage.Warning) == MessageBoxResult.OK
                && PelneRex.Resonance.ClientFramework.Services.StorageItemService.DeleteFile(viewModel.ID))
            {
                _currentSession.SessionObjects.RemoveStorageItem(viewModel.ID);
            }
        }

        /// <summary>
        /// Deletes a folder of the storage tree after the user confirms (an external-content folder
        /// through its provider), and drops it from the session.
        /// </summary>
        private void Control_DeleteFolder(ExecutedRoutedEventArgs e)
        {
            var viewModel = (PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter;
            if (RPDialog.Show(Application.Current.MainWindow, PelneRex.Client.Globalization.Shared.Delete, viewModel.Name, MessageBoxButton.OKCancel, icon: MessageBoxImage.Warning) != MessageBoxResult.OK)
            {
                return;
            }

            if (viewModel.StorageItem is PelneRex.Shared.ContentManagement.ContentManagementFolderItem externalFolder)
            {
                PelneRex.Resonance.ClientFramework.Services.StorageItemService.DeleteExternalFolder(externalFolder);
                externalFolder.ParentFolder?.RemoveStorageItem(externalFolder.ID);
            }
            else if (PelneRex.Resonance.ClientFramework.Services.StorageItemService.DeleteFolder(viewModel.ID, false))
            {
                _currentSession.SessionObjects.RemoveStorageItem(viewModel.ID);
            }
        }

        /// <summary>
        /// Creates a new folder in the given folder (at the root for the tree's root) and adds it to the session.
        /// </summary>
        private void Control_CreateFolder(ExecutedRoutedEventArgs e)
        {
            var parent = ((PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter).FolderStorageItem;
            var created = PelneRex.Resonance.ClientFramework.Services.StorageItemService.CreateFolder(new PelneRex.Shared.Storage.FolderStorageItem()
            {
                ID = Guid.NewGuid(),
                Name = PelneRex.Client.Globalization.Shared.NewFolder,
                ParentFolder = parent,
            });
            if (created != null)
            {
                lock (_currentSession.SessionObjects)
                {
                    _currentSession.SessionObjects.AddStorageItem(created);
                }
            }
        }

        /// <summary>
        /// Copies a file (or, keeping the original, a folder) into its own folder under a free name, then refreshes that folder.
        /// </summary>
        private void Control_CopyStorageItem(ExecutedRoutedEventArgs e)
        {
            var item = (PelneRex.Shared.Storage.IStorageItem)e.Parameter;
            var parent = item.ParentFolder;
            if (item is PelneRex.Shared.Storage.FileStorageItem)
            {
                PelneRex.Resonance.ClientFramework.Services.StorageItemService.CopyFile(item.ID, parent?.ID ?? Guid.Empty, null, true);
            }
            else
            {
                PelneRex.Resonance.ClientFramework.Services.StorageItemService.MoveMultipleItems(new System.Collections.ObjectModel.ObservableCollection<Guid> { item.ID }, parent?.ID, true, false, true);
            }

            if (parent != null)
            {
                PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.RefreshFolderContents(_currentSession, parent, false, null);
            }
            else
            {
                PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.RefreshRootFolders(_currentSession);
            }
        }

        /// <summary>Adds a folder of the storage tree to the user's favourites.</summary>
        private void Control_FavouriteFolder(ExecutedRoutedEventArgs e)
        {
            _currentSession.FavouriteItems.Add(((PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter).StorageItem);
        }

        /// <summary>Removes a folder of the storage tree from the user's favourites.</summary>
        private void Control_RemoveFavouriteFolder(ExecutedRoutedEventArgs e)
        {
            _currentSession.FavouriteItems.Remove(((PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel)e.Parameter).StorageItem);
        }

        /// <summary>
        /// Removes a search toolbox's item: the file goes to the recycle bin after the user confirms,
        /// leaves the session, and the toolbox is told through its ItemRemoved callback.
        /// </summary>
        private void Control_RemoveToolboxItem(ExecutedRoutedEventArgs e)
        {
            var options = (SearchToolboxParam)e.Parameter;
            var viewModel = options.ViewModel;
            if (RPDialog.Show(Application.Current.MainWindow, PelneRex.Client.Globalization.Shared.Delete, viewModel.StorageItem.Name, MessageBoxButton.OKCancel, icon: MessageBoxImage.Warning) == MessageBoxResult.OK
                && PelneRex.Resonance.ClientFramework.Services.StorageItemService.DeleteFile(viewModel.StorageItem.ID))
            {
                _currentSession.SessionObjects.RemoveStorageItem(viewModel.StorageItem.ID);
                options.ItemRemoved?.Invoke(viewModel);
            }
        }

        /// <summary>
        /// Links a file to a wiki page the user picks, saving the file's WikiPageID.
        /// </summary>
        private void Control_LinkToWikiPage(ExecutedRoutedEventArgs e)
        {
            var file = (PelneRex.Shared.Storage.FileStorageItem)e.Parameter;
            var page = PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.LoadFileUsingDialog(_currentSession, PelneRex.Client.Globalization.Shared.ChooseAWikiPageAndLinkThisFileToIt, "Wiki Page");
            if (page != null)
            {
                PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.SaveWikiPageID(_currentSession, file.ID, page.ID, null);
                file.WikiPageID = page.ID;
            }
        }

        /// <summary>
        /// Closes the tool windows that belong to the open file (the metadata / parameter editor);
        /// MainWindow calls this when the shown page changes or closes.
        /// </summary>
        public void CloseOpenFileToolWindows()
        {
            if (_metaDataEditorWindow != null)
            {
                _metaDataEditorWindow.Close();
                _metaDataEditorWindow = null;
            }
        }

        /// <summary>Closes every window the handler owns when the application closes.</summary>
        public void OnApplicationClosed()
        {
            this.CloseOpenFileToolWindows();
            if (_clientJobsWindow != null)
            {
                _clientJobsWindow.Close();
                _clientJobsWindow = null;
            }
        }
    }
}
