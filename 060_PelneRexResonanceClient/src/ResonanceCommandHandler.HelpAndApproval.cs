using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// The handlers of the commands that the help buttons, the rule panel, the storage tree, the results
    /// view and the approval panel raise to the main window.
    /// </summary>
    public partial class ResonanceCommandHandler
    {
        /// <summary>
        /// Shows a help page (a page name such as HelpUrls gives, or none for the start page) in a web browser
        /// page: the help files are served beside the configured start page (the cluster's HelpStartPageURL,
        /// which the installer's help job sets), one "name.html" page each.
        /// </summary>
        private void Control_ShowHelpWindow(ExecutedRoutedEventArgs e)
        {
            var startPage = _currentSession.GetClusterConfigRawValueOrDefault<string>("HelpStartPageURL");
            if (string.IsNullOrWhiteSpace(startPage))
            {
                throw ResonanceCommandHandlerUserException.HelpHomePageHasNotBeenConfigured();
            }

            if (!Uri.TryCreate(startPage, UriKind.Absolute, out var startUri))
            {
                throw ResonanceCommandHandlerUserException.TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid();
            }

            var pageName = e.Parameter as string;
            var helpUri = string.IsNullOrWhiteSpace(pageName) ? startUri : new Uri(startUri, pageName + ".html");
            _pageHost.NavigateToPage("pack://application:,,,/PelneRex.Client;component/Pages/WebBrowserPage.xaml", new Dictionary<string, object>
            {
                { "openURL", helpUri.AbsoluteUri },
                { "setTitle", PelneRex.Client.Globalization.Shared.Help },
                { "showAddressBar", false },
            }, PageNavigationMode.OpenInTab);
        }

        /// <summary>
        /// Shows the item (a file, its ID, a recent item, a file view model or a loaded object) as its widget in a
        /// widget window: the widget that WidgetFactory makes for a selection rule, analysis panel or decision
        /// (any other item, such as an audience or its instance, is reported as not supported).
        /// </summary>
        private void Control_OpenWidgetsViewer(ExecutedRoutedEventArgs e)
        {
            var item = e.Parameter switch
            {
                ISerializor serializor => serializor,
                FileStorageItem file => StorageItemHelper.LoadSerializorObject(_currentSession, file.ID),
                FileRecentItem recentItem => StorageItemHelper.LoadSerializorObject(_currentSession, recentItem.FileID),
                FileViewModel fileViewModel => StorageItemHelper.LoadSerializorObject(_currentSession, fileViewModel.FileStorageItem.ID),
                Guid fileID => StorageItemHelper.LoadSerializorObject(_currentSession, fileID),
                _ => throw PageUserException.TypeOfItemIsNotSupported(),
            } ?? throw ResonanceCommandHandlerUserException.SelectedFileCouldNotBeLoaded();

            var widget = new WidgetFactory(_currentSession).CreateWidget(item);
            var window = new WidgetPopoutWindow { Owner = Application.Current.MainWindow };
            window.Show();
            window.ShowWidget(widget);
        }

        /// <summary>Adds a selection rule that the user chooses to the rule panel's criteria list (AttributeCommandParameter.Parent).</summary>
        private void Control_AddSelectionRuleToCriteriaList(ExecutedRoutedEventArgs e)
        {
            var parent = ((AttributeCommandParameter)e.Parameter).Parent;
            if (StorageItemHelper.LoadSerializorObjectUsingDialog(_currentSession, PelneRex.Client.Globalization.Shared.ChooseASelectionRule, "Selection Rule") is SelectionRule rule)
            {
                parent.Add(rule);
            }
        }

        /// <summary>
        /// Fetches a folder's contents again into the session, for the storage tree that re-syncs the folder
        /// afterwards: the root folders for the tree's root, else the folder's files (when the tree shows them)
        /// and sub folders of the tree's file types.
        /// </summary>
        private void Control_RefreshFolderContents(ExecutedRoutedEventArgs e)
        {
            var parameter = e.Parameter as RefreshFolderContentsParam ?? new RefreshFolderContentsParam { Folder = (FolderViewModel)e.Parameter, IncludeFiles = true };
            var folder = parameter.Folder?.FolderStorageItem;
            if (folder == null)
            {
                StorageItemHelper.RefreshRootFolders(_currentSession);
            }
            else
            {
                StorageItemHelper.GetFolderContents(_currentSession, folder, parameter.IncludeFiles, parameter.TypeFilters);
            }
        }

        /// <summary>
        /// Opens an audience block's configuration from the workflow results: the audience (its file) in the
        /// dataflow designer, which configures the block ("configureBlockID").
        /// </summary>
        private void Control_ConfigureProcessBlock(ExecutedRoutedEventArgs e)
        {
            try
            {
                var parameter = (ConfigureProcessBlockCommandParameter)e.Parameter;
                _pageHost.NavigateToFile(parameter.DataflowTemplateFile, true, new Dictionary<string, object> { { "configureBlockID", parameter.BlockID } });
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ResonanceCommandHandlerUserException.FailedToViewConfigurationForSpecifiedAudienceBlock(ex);
            }
        }

        /// <summary>
        /// Sends an approval action on a file (given itself, or with the approval panel's comments) to the server
        /// (ApprovalsService) and keeps the file it answers in the session; an approval is requested only for an
        /// object that its file type's approver accepts.
        /// </summary>
        private void Control_FileApprovalAction(ExecutedRoutedEventArgs e)
        {
            var parameter = e.Parameter as FileApprovalCommandParameter;
            var file = parameter?.File ?? (FileStorageItem)e.Parameter;
            var comments = parameter?.Comments ?? string.Empty;
            var command = e.Command;
            Func<Exception, Exception> failed =
                command == ResonanceCommands.ApproveFile ? ResonanceCommandHandlerUserException.FailedToApproveTheFile :
                command == ResonanceCommands.DenyFileApproval ? ResonanceCommandHandlerUserException.FailedToDenyApprovalOfThisFile :
                command == ResonanceCommands.CancelFileApprovalRequest ? ResonanceCommandHandlerUserException.FailedToRevokeFileApprovalRequest :
                command == ResonanceCommands.ResendFileApprovalRequest ? ResonanceCommandHandlerUserException.FailedToResendFileApprovalRequests :
                ResonanceCommandHandlerUserException.FailedToRequestFileApproval;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                FileStorageItem updated;
                if (command == ResonanceCommands.ApproveFile)
                {
                    updated = ApprovalsService.ApproveFile(file.ID, comments);
                }
                else if (command == ResonanceCommands.DenyFileApproval)
                {
                    updated = ApprovalsService.DenyFileApproval(file.ID, comments);
                }
                else if (command == ResonanceCommands.CancelFileApprovalRequest)
                {
                    updated = ApprovalsService.CancelFileApprovalRequest(file.ID, comments);
                }
                else if (command == ResonanceCommands.ResendFileApprovalRequest)
                {
                    updated = ApprovalsService.ResendApprovalRequest(file.ID, comments);
                }
                else
                {
                    if (parameter?.SerializorObject != null &&
                        !parameter.SerializorObject.CanRequestFileApproval(global::PelneRex.Resonance.ClientFramework.ClientPlugins.GetFileTypeApprover(file.TypeName), file, out var message))
                    {
                        throw string.IsNullOrEmpty(message) ? ResonanceCommandHandlerUserException.ApprovalsCanOnlyBeRequestedForValidFiles() : ResonanceCommandHandlerUserException.WithMessage(message);
                    }

                    updated = ApprovalsService.RequestFileApproval(file.ID, comments);
                }

                if (updated != null)
                {
                    lock (_currentSession.SessionObjects)
                    {
                        _currentSession.SessionObjects.AddStorageItem(updated);
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw failed(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
