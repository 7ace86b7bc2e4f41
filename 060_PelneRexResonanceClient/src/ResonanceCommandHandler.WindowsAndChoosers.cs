/*
 * Runs the client's window, chooser and navigation commands. Each handler reads `e.Parameter` or
 * `e.OriginalSource` and acts on the first runtime type it matches. It then does one of three
 * things: navigates through `_pageHost`, opens a modal explorer or dialog and writes the user's
 * choice back to the control that raised the command, or sets up a shared window such as
 * `MetaDataEditorWindow` or the jobs window. The handlers share `_currentSession`, `_pageHost`,
 * `TableJoins` and the `_clientJobsWindow` field. Failures are usually wrapped in a
 * command-specific exception and `UserException` is rethrown unchanged, while many handlers clear
 * `Mouse.OverrideCursor` in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Explorers;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Client.InteractionDesigner;
using PelneRex.Resonance.Client.DataflowDesigner;
using PelneRex.Resonance.Process.CustomerEngagement;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.DatabaseAccess;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// All command handler
    /// </summary>
    public partial class ResonanceCommandHandler : ICommandHandler
    {
        /// <summary>
        /// Handler for the Open Realtime Hub
        /// </summary>
        /// <param name="e">Command arguments to open - string, FileStorageItem or ISerializor. If none is provided or of invalid type, it just opens up Realtime Hub </param>
        private void Control_OpenRealtimeHub(ExecutedRoutedEventArgs e)
        {
            // Any failure, including a failed navigation, is wrapped below as a failure to view
            // detailed results.
            try
            {
                // The filters dictionary becomes the navigation parameters of the hub page; only
                // the keys "journeyFilter" and "searchText" are ever set, and it may stay empty.
                string searchText = null;
                var filters = new Dictionary<string, object>();
                // The parameter is tested in order: string, `FileStorageItem`, `Journey`,
                // `ISerializor`. The first match wins, so a `Journey` with a storage item becomes
                // a journey filter rather than a name search.
                var targetString = e.Parameter as string;
                if (targetString != null)
                {
                    searchText = targetString;
                }
                else
                {
                    var targetFile = e.Parameter as FileStorageItem;
                    if (targetFile != null)
                    {
                        // A file of type "Engagement Whiteboard" filters the hub by that storage
                        // item itself; any other file type falls back to a search on its name.
                        if (targetFile.TypeName == "Engagement Whiteboard")
                        {
                            filters["journeyFilter"] = targetFile;
                        }
                        else
                        {
                            searchText = targetFile.Name;
                        }
                    }
                    else
                    {
                        // if the Link clicked is to a Journey serializor item, use the storage item to set the Journey filter
                        var targetJourney = e.Parameter as Journey;
                        // A `Journey` whose `StorageItem` is null does not become a filter and
                        // falls through to the `ISerializor` test.
                        if (targetJourney != null && targetJourney.StorageItem != null)
                        {
                            filters["journeyFilter"] = targetJourney.StorageItem;
                        }
                        else
                        {
                            var targetObject = e.Parameter as ISerializor;
                            if (targetObject != null)
                            {
                                // other serializor based file shows up all Serializor based Links
                                searchText = targetObject.Name;
                            }
                        }
                    }                    
                }
                
                // Null, empty or whitespace-only text adds no search key. For example, a parameter
                // of "  " opens the hub unfiltered, exactly as a null parameter would.
                if (!string.IsNullOrWhiteSpace(searchText))
                {
                    filters["searchText"] = searchText;
                }

                // The hub always opens as a new page, even when no filters were collected.
                _pageHost.NavigateToPage("pack://application:,,,/PelneRex.Client;component/Pages/RealtimeHubPage.xaml", filters, PageNavigationMode.NewPage);
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToViewDetailedResultsForItemProvided(ex);
            }
            finally
            {
                // Clears the override cursor whether navigation succeeded or threw.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Handler for the Create and Link to New Item button in a Storage item chooser control. This opens the editor for the given item and returns the new created item to the chooser control.
        /// </summary>
        private void Control_CreateAndLinkNewStorageItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                // Only a string parameter naming a file type is handled; any other parameter makes
                // the command do nothing.
                if (e.Parameter is string fileType)
                {
                    string? subTypeName = null;

                    // Support for "Format:Condition" syntax
                    if (fileType.Contains(':'))
                    {
                        // Splits on every colon and accepts only exactly two parts.
                        // "Format:Condition" gives file type "Format" and subtype "Condition", but
                        // "A:B:C" gives three parts, so the whole string stays the file type with
                        // no subtype.
                        var parts = fileType.Split(':');
                        if (parts.Length == 2)
                        {
                            fileType = parts[0];
                            subTypeName = parts[1];
                        }
                    }

                    // Get plugin-based file type information
                    var fileTypeUIInfo = global::PelneRex.Resonance.ClientFramework.ClientPlugins.GetFileTypeUIInfo(fileType);
                    // A file type with no plugin UI info is ignored silently, with no page opened
                    // and no error.
                    if (fileTypeUIInfo != null)
                    {
                        // Plugin-based support
                        // Trigger creation of new file type and navigate to it
                        var destinationPage = global::PelneRex.Resonance.ClientFramework.ClientPlugins.GetDestinationPage(fileType, true);
                        // "createNewItem" tells the destination page which type to create, and
                        // "saveAfterCreate" carries the control that raised the command, so the
                        // new item can be tied back to that chooser.
                        Dictionary<string, object> navigationParams = new Dictionary<string, object>
                        {
                            { "createNewItem", fileType },
                            { "saveAfterCreate", ((ExecutedRoutedEventArgs)e).OriginalSource }
                        };

                        // The subtype key is added only when the colon syntax supplied a non-empty
                        // value.
                        if (!string.IsNullOrEmpty(subTypeName))
                        {
                            navigationParams.Add("subTypeName", subTypeName);
                        }

                        // Designers that can hold several items open in a new page; the others
                        // replace the current page.
                        _pageHost.NavigateToPage(
                            destinationPage,
                            navigationParams,
                            fileTypeUIInfo.DesignerSupportsMultipleItems
                                ? PageNavigationMode.NewPage
                                : PageNavigationMode.ReplacePage);
                    }
                }
            }
            catch (UserException)
            {
                // User will have seen the error page.
                throw;
            }
            catch (Exception ex)
            {
                // Every non-user exception is wrapped as a failure to create a new item for the
                // chooser.
                throw ClientPelneRexException.FailedToCreateNewItemToLinkBackToThisStorageItemChooser(ex);
            }
        }

        /// <summary>
        /// Handler for a Create and Link To placeholder file type.
        /// </summary>
        private void Control_CreateAndLinkPlaceholderStorageItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                // Acts only when the command came from one of the two chooser controls and the
                // parameter is a `FileTypePlaceholderOption`; any other combination does nothing.
                if (((ExecutedRoutedEventArgs)e).OriginalSource is SerializorChooser || ((ExecutedRoutedEventArgs)e).OriginalSource is StorageItemChooser)
                {
                    if (e.Parameter is FileTypePlaceholderOption option)
                    {
                        // The placeholder is created only if the plugin knows the type and reports
                        // `IsCreatePlaceholderSupported`; otherwise the exception thrown below
                        // passes through these catch blocks.
                        var fileTypeUIInfo = global::PelneRex.Resonance.ClientFramework.ClientPlugins.GetFileTypeUIInfo(option.FileTypeName);
                        if (fileTypeUIInfo != null && fileTypeUIInfo.IsCreatePlaceholderSupported)
                        {
                            // The wait cursor covers only `CreatePlaceholder`. It is cleared
                            // before the Save As dialog so the user gets a normal cursor, and the
                            // finally block clears it if creation throws.
                            Mouse.OverrideCursor = Cursors.Wait;

                            var serializor = option.CreatePlaceholder();

                            Mouse.OverrideCursor = null;

                            // ask them to save this new honey, as they haven't
                            var saveAsTitle = !string.IsNullOrEmpty(option.DialogTitle) ? option.DialogTitle : string.Format(PelneRex.Client.Globalization.Shared.SavePlaceholderAsWithFormat, option.LocalizedFileTypeName);
                            // The title is the option's own `DialogTitle` when set, otherwise the
                            // localized format filled with the type name. The out argument
                            // replaces `serializor` with the saved instance, and a false result
                            // leaves both choosers unchanged.
                            if (StorageItemHelper.SaveSerializorObjectAs(_currentSession, serializor, saveAsTitle, null, out serializor, false))
                            {
                                // A `SerializorChooser` receives the saved object itself, while a
                                // `StorageItemChooser` receives only its `StorageItem`.
                                // `SetCurrentValue` changes the value without removing any binding
                                // on the property.
                                if (((ExecutedRoutedEventArgs)e).OriginalSource is SerializorChooser choosersc)
                                {
                                    choosersc.SetCurrentValue(SerializorChooser.ChosenItemProperty, serializor);
                                }
                                else if (((ExecutedRoutedEventArgs)e).OriginalSource is StorageItemChooser chooserstorage)
                                {
                                    chooserstorage.SetCurrentValue(StorageItemChooser.ChosenStorageItemProperty, serializor.StorageItem);
                                }
                            }
                        }
                        else
                        {
                            throw ClientPelneRexException.PlaceholderFilesCannotBeCreatedForThisFileType();
                        }
                    }
                }
            }
            catch (UserException)
            {
                // User will have seen the error page.
                throw;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToCreatePlaceholderFile(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Handler for the Navigate to recent item control
        /// </summary>
        private void Control_NavigateToRecentItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                // Only a `FileRecentItem` parameter is handled; anything else is ignored.
                var item = e.Parameter as FileRecentItem;
                if (item != null)
                {
                    // External recent items are never opened; the user only sees a warning in the
                    // status bar.
                    if (item.IsExternal)
                    {
                        UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.RecentItemCannotBeOpenedAsItIsAnExternalFile);
                    }
                    else if (_pageHost.NavigateToRecentItem(item))
                    {
                        // The timestamp is updated only after `NavigateToRecentItem` reports
                        // success, recording this open.
                        item.DateAdded = DateTime.Now;
                    }
                    else
                    {
                        // Clears the wait cursor before the modal prompt so the dialog shows a
                        // normal pointer.
                        Mouse.OverrideCursor = null;
                        // Offer the option to remove this missing item from the recent items lists.
                        if (PelneRex.Resonance.ClientFramework.RPDialog.Show(PelneRex.Client.Globalization.Shared.RecentItem, string.Format(PelneRex.Client.Globalization.Shared.CouldNotBeOpenedDoYouWantToRemoveItFromRecentItemsListWithFormat, item.Name), MessageBoxButton.OKCancel, false, null, MessageBoxImage.Information, null) == MessageBoxResult.OK)
                        {
                            // Remove from recent items list
                            if (item.ParentItems != null && item.ParentItems.Contains(item))
                            {
                                // The item is removed only if the user chose OK and its parent
                                // list exists and still contains it; Cancel keeps it listed.
                                item.ParentItems.Remove(item);
                            }
                        }
                    }
                }
            }
            catch (UserException)
            {
                // User will have seen the error page.
                throw;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToNavigateToRecentItemProvided(ex);
            }
        }

        /// <summary>
        /// Hander for the folder chooser control
        /// </summary>
        private void Control_ChooseFolder(ExecutedRoutedEventArgs e)
        {
            try
            {
                // Only a `StorageItemChooser` as the source is handled, and a null root folder
                // list skips the dialog entirely.
                var chooser = ((ExecutedRoutedEventArgs)e).OriginalSource as StorageItemChooser;
                if (chooser != null)
                {
                    var rootFolders = StorageItemHelper.GetRootFolders(_currentSession);
                    if (rootFolders != null)
                    {
                        // The last constructor flag comes from the chooser's
                        // `AllowExternalFolders`, and the writeable-only rule is copied from the
                        // chooser just after.
                        var folderExplorer = new FolderExplorer(_currentSession, rootFolders, false, false, false, false, chooser.AllowExternalFolders);
                        folderExplorer.OnlyAllowWriteableFolders = chooser.OnlyAllowWriteableFolders;
                        // Owns the dialog by the window hosting the chooser, so it stays modal
                        // over that window.
                        folderExplorer.Owner = Window.GetWindow((DependencyObject)((ExecutedRoutedEventArgs)e).OriginalSource);
                        // Preselects the chooser's current item only when it is a folder; a chosen
                        // file gives no starting folder.
                        if (chooser.ChosenStorageItem is FolderStorageItem selectedFolder)
                        {
                            folderExplorer.ChosenFolder = selectedFolder;
                        }
                        // `ShowDialog` returns a nullable bool. Only true writes the folder back,
                        // so false or null leaves the chooser unchanged.
                        if (folderExplorer.ShowDialog() == true)
                        {
                            chooser.ChosenStorageItem = folderExplorer.ChosenFolder;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToChooseFolderUsingFolderExplorer(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Handler for the Database item chooser control
        /// </summary>
        private void Control_ChooseDatabaseItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                // The wait cursor covers building the explorer and is cleared just before
                // `ShowDialog` on either path; the finally block clears it on failure.
                Mouse.OverrideCursor = Cursors.Wait;

                // Two sources are supported: a `DatabaseItemChooser` as `OriginalSource`, or,
                // failing that, a `PopupPanelComboBox` passed as the parameter.
                var chooser = ((ExecutedRoutedEventArgs)e).OriginalSource as DatabaseItemChooser;
                if (chooser != null)
                {
                    var selectionType = chooser.Mode;
                    var targetTable = chooser.TargetTable;
                    Guid? target = null;
                    bool isTargetChangeable = true;
                    // The starting database is chosen by precedence. A fixed ID is used and
                    // locked. Otherwise, in Table mode, the chosen table's database is used.
                    // Otherwise the chosen column's database is used. For example, Table mode with
                    // no table but a chosen column starts at the column's database, still
                    // changeable.
                    if (chooser.FixedDatabaseID.HasValue == true)
                    {
                        target = chooser.FixedDatabaseID.Value;
                        isTargetChangeable = false;
                    }
                    else if (selectionType == DatabaseItemChooser.ItemSelectionMode.Table && chooser.ChosenTable != null)
                    {
                        target = chooser.ChosenTable.DatabaseID;
                    }
                    else if (chooser.ChosenColumn != null)
                    {
                        target = chooser.ChosenColumn.DatabaseID;
                    }
                    // The explorer receives the handler's `TableJoins` plus the chooser's
                    // join-support, target-table and PII-vault settings.
                    var explorer = new DatabaseItemExplorer(selectionType, target, isTargetChangeable, chooser.OnlyDatabasesWithJoinsSupport, TableJoins, targetTable, null, chooser.ShowTargetTable, chooser.HidePIIVaults);
                    explorer.Owner = Window.GetWindow(chooser);
                    // Preselects the current table in Table mode and the current column in Column
                    // or `SerializorWithRequirements` mode; any other mode gets no preselection.
                    switch (selectionType)
                    {
                        case DatabaseItemChooser.ItemSelectionMode.Table:
                            if (chooser.ChosenTable != null)
                            {
                                explorer.ChosenTable = chooser.ChosenTable;
                            }
                            break;
                        case DatabaseItemChooser.ItemSelectionMode.Column:
                        case DatabaseItemChooser.ItemSelectionMode.SerializorWithRequirements:
                            if (chooser.ChosenColumn != null)
                            {
                                explorer.ChosenColumn = chooser.ChosenColumn;
                            }
                            break;
                    }
                    Mouse.OverrideCursor = null;
                    if (explorer.ShowDialog() == true)
                    {
                        // On OK, the column modes write back `ChosenColumn` and Table mode writes
                        // back `ChosenTable`, each also added to the session's recent items; other
                        // modes write nothing.
                        if (selectionType == DatabaseItemChooser.ItemSelectionMode.Column || selectionType == DatabaseItemChooser.ItemSelectionMode.SerializorWithRequirements)
                        {
                            chooser.ChosenDatabaseItem = explorer.ChosenColumn;
                            _currentSession.RecentItems.Add(explorer.ChosenColumn);
                        }
                        else if (selectionType == DatabaseItemChooser.ItemSelectionMode.Table)
                        {
                            chooser.ChosenDatabaseItem = explorer.ChosenTable;
                            _currentSession.RecentItems.Add(explorer.ChosenTable);
                        }
                    }
                }
                else
                {
                    var popupPanelComboBox = e.Parameter as PopupPanelComboBox;
                    if (popupPanelComboBox != null)
                    {
                        Guid? target = null;
                        bool isTargetChangeable = true;
                        // A `Guid` in the combo box `Tag` fixes the database and locks it; without
                        // one, the user may pick any database.
                        if (popupPanelComboBox.Tag is Guid targetDatabase)
                        {
                            target = targetDatabase;
                            isTargetChangeable = false;
                        }
                        // The combo box path always selects a table, with join filtering off and
                        // the target table shown.
                        var explorer = new DatabaseItemExplorer(DatabaseItemChooser.ItemSelectionMode.Table, target, isTargetChangeable, false, TableJoins, null, null, true, false);
                        if (popupPanelComboBox.ActualSelectedItem is DatabaseTable selectedTable)
                        {
                            explorer.ChosenTable = selectedTable;
                        }
                        explorer.Owner = Window.GetWindow(popupPanelComboBox);
                        Mouse.OverrideCursor = null;
                        if (explorer.ShowDialog() == true)
                        {
                            // `SetCurrentValue` updates the selection without replacing any
                            // binding on `ActualSelectedItemProperty`.
                            popupPanelComboBox.SetCurrentValue(PopupPanelComboBox.ActualSelectedItemProperty, explorer.ChosenTable);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This handler has no separate `UserException` catch, so every exception is
                // wrapped as a failure to choose a database item.
                throw ClientPelneRexException.FailedToChooseDatabaseItem(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Handler for the Attribute item chooser control
        /// </summary>
        private void Control_ChooseAttribute(ExecutedRoutedEventArgs e)
        {
            try
            {
                var chooser = e.Parameter as AttributeChooser;
                FileStorageItem? start = null;
                // The load dialog starts at the storage item of the currently chosen attribute
                // when there is one; otherwise `start` stays null.
                if (chooser.ChosenAttribute != null && chooser.ChosenAttribute.StorageItem != null)
                {
                    start = chooser.ChosenAttribute.StorageItem;
                }
                // Opens the load dialog filtered to the "Attribute" type and returns the loaded
                // object.
                var chosenAttribute = StorageItemHelper.LoadSerializorObjectUsingDialog(_currentSession, PelneRex.Client.Globalization.Shared.ChooseAttribute, "Attribute", false, false, false, start, false);
                // The result is applied only if it implements `IAttribute` and its `TypeName` is
                // "Attribute". A null result fails the `is` test, so a cancelled dialog changes
                // nothing.
                if (chosenAttribute is IAttribute && chosenAttribute.TypeName == "Attribute")
                {
                    chooser.SetChosenAttribute((IAttribute)chosenAttribute);
                }
            }
            catch (UserException)
            {
                // User will have seen the error page.
                throw;
            }
            catch (Exception ex)
            {
                throw ResonanceCommandHandlerUserException.FailedToChooseAnAttribute(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Handler for showing the My Jobs window
        /// </summary>
        private void Control_ShowClientJobs(ExecutedRoutedEventArgs e)
        {
            try
            {
                // A `ClientJobsCommandParameter` drives the detailed branch; any other parameter,
                // including null or a boxed bool, takes the simple show path below.
                var theJobsWindowParameters = e.Parameter as ClientJobsCommandParameter;
                if (theJobsWindowParameters != null)
                {
                    // A refresh-only request acts only on an existing window with an owner and
                    // never opens a new one; it returns at once either way.
                    if (theJobsWindowParameters.RefreshOnly == true)
                    {
                        if (_clientJobsWindow?.Owner != null)
                        {
                            _clientJobsWindow.Refresh();
                            _clientJobsWindow.Show();
                        }

                        return;
                    }

                    // A non-null `Owner` on `_clientJobsWindow` is the test this handler and the
                    // hide handler use for a live window.
                    if (_clientJobsWindow?.Owner != null)
                    {
                        // With a file context, the related file is set instead of calling
                        // `Refresh`; without one, the live window is just refreshed.
                        if (theJobsWindowParameters.FileContext != null)
                        {
                            ClientJobsWindow.SetRelatedFile(theJobsWindowParameters.FileContext);
                        }
                        else
                        {
                            _clientJobsWindow.Refresh();
                        }

                        ClientJobsWindow.Show();
                    }
                    else
                    {
                        // With no live window, only the related file is set before showing, and no
                        // explicit refresh is requested.
                        if (theJobsWindowParameters.FileContext != null)
                        {
                            ClientJobsWindow.SetRelatedFile(theJobsWindowParameters.FileContext);
                        }  
                        ClientJobsWindow.Show();
                    }
                }
                else
                {
                    ClientJobsWindow.Show();
                    // The pattern `is true` matches only a boxed bool true, so the refresh happens
                    // only for that parameter and only after showing.
                    if (e.Parameter is true)
                    {
                        ClientJobsWindow.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ResonanceCommandHandlerUserException.FailedToShowMyJobsWindow(ex);
            }
        }

        /// <summary>
        /// Handler for hiding the My Jobs window
        /// </summary>
        private void Control_HideClientJobs(ExecutedRoutedEventArgs e)
        {
            try
            {
                // Closes only a window that has an owner. Nulling the field afterwards makes later
                // show commands see no live window.
                if (_clientJobsWindow != null && _clientJobsWindow.Owner != null)
                {
                    _clientJobsWindow.Close();
                    _clientJobsWindow = null;
                }
            }
            catch (Exception ex)
            {
                throw ResonanceCommandHandlerUserException.FailedToHideMyJobsWindow(ex);
            }
        }

        /// <summary>
        /// Handler for showing the metadata editor.
        /// </summary>
        private void Control_ShowMetadataEditor(ExecutedRoutedEventArgs e)
        {
            try
            {
                // An `ISerializor` parameter is edited directly; a `FileStorageItem` is first
                // loaded by its ID; any other parameter does nothing.
                var targetStream = e.Parameter as ISerializor;
                if (targetStream != null)
                {
                    MetaDataEditorWindow.ConfigureMetaData(targetStream);
                }
                else
                {
                    var fileItem = e.Parameter as FileStorageItem;
                    if (fileItem != null)
                    {
                        // The wait cursor covers the load and is cleared in finally, including
                        // when the load fails.
                        Mouse.OverrideCursor = Cursors.Wait;
                        var loaded = StorageItemHelper.LoadSerializorObject(_currentSession, fileItem.ID);
                        if (loaded != null)
                        {
                            MetaDataEditorWindow.ConfigureMetaData(loaded);
                        }
                        else
                        {
                            // A file whose object cannot be loaded raises an error naming the file
                            // instead of opening an empty editor.
                            throw ResonanceCommandHandlerUserException.FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor(fileItem.Name);
                        }
                    }
                }
            }
            catch (UserException)
            {
                // User will have seen the error page.
                throw;
            }
            catch (Exception ex)
            {
                throw ResonanceCommandHandlerUserException.FailedToShowTheMetadataEditor(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Handler for showing the parameter editor.
        /// </summary>
        private void Control_ShowParameterEditor(ExecutedRoutedEventArgs e)
        {
            try
            {
                // Parameters are tested in order: `IAudience`, selection rule panel,
                // `DocumentDatabaseDecision`, dataflow config panel with a current activity,
                // `DataflowStatusSummary`. The first three always make the editor editable.
                var audience = e.Parameter as IAudience;
                if (audience != null)
                {
                    MetaDataEditorWindow.ConfigureParameterAttributes(audience);
                    MetaDataEditorWindow.IsReadOnly = false;
                }
                else
                {
                    var selectionRuleDesigner = e.Parameter as PelneRex.Resonance.ClientFramework.SelectionRuleDesigner.SelectionRulePanel;
                    if (selectionRuleDesigner != null)
                    {
                        MetaDataEditorWindow.ConfigureParameterAttributes(selectionRuleDesigner);
                        MetaDataEditorWindow.IsReadOnly = false;
                    }
                    else
                    {
                        var targetDecision = e.Parameter as DocumentDatabaseDecision;
                        if (targetDecision != null)
                        {
                            MetaDataEditorWindow.ConfigureParameterAttributes(targetDecision);
                            MetaDataEditorWindow.IsReadOnly = false;
                        }
                        else
                        {
                            var dataFlowConfigPanel = e.Parameter as DataFlowConfigPanel;  // In a workflow designer.
                            // A config panel with no current activity is not configured and falls
                            // through to the status summary test.
                            if (dataFlowConfigPanel != null && dataFlowConfigPanel.CurrentActivity != null)
                            {
                                // Here the read-only flag is copied from the panel and set before
                                // configuring, unlike the other branches, which set it after.
                                MetaDataEditorWindow.IsReadOnly = dataFlowConfigPanel.IsReadOnly;  // Don't allow changes while a workflow is running.
                                MetaDataEditorWindow.ConfigureParameterAttributes(dataFlowConfigPanel.CurrentActivity);
                            }
                            else
                            {
                                var dataFlowStatus = e.Parameter as DataflowStatusSummary;   // In an audience running progress box.
                                if (dataFlowStatus != null)
                                {
                                    Mouse.OverrideCursor = Cursors.Wait;
                                    // The template is fetched by the association instance ID and
                                    // activity ID shown in the status summary.
                                    var result = DataflowService.GetDataflowTemplate(dataFlowStatus.WorkflowAssociationInstanceID, dataFlowStatus.ActivityID);
                                    if (result != null)
                                    {
                                        // The template is updated from the session's objects and
                                        // its save status propagated before the editor sees it,
                                        // and the editor is locked read-only.
                                        result.UpdateFromSessionObjects(_currentSession.SessionObjects);
                                        result.PropogateSaveStatus();
                                        MetaDataEditorWindow.ConfigureParameterAttributes(result);
                                        MetaDataEditorWindow.IsReadOnly = true;
                                    }
                                    else
                                    {
                                        // A missing template raises an error rather than showing
                                        // an empty editor.
                                        throw new ResonanceCommandHandlerUserException("Audience could not be loaded from the current Audience Instance to view placeholders");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (UserException)
            {
                // User will have seen the error page.
                throw;
            }
            catch (Exception ex)
            {
                throw ResonanceCommandHandlerUserException.FailedToShowTheParameterEditor(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Handler for showing the about window
        /// </summary>
        private void Control_ShowAboutWindow(ExecutedRoutedEventArgs e)
        {
            try
            {
                // Opens the About window modally, owned by the application's main window, and
                // passes the current session.
                var aboutWindow = new AboutWindow(_currentSession);
                aboutWindow.Owner = Application.Current.MainWindow;
                aboutWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToShowAboutResonanceWindow(ex);
            }
        }

        /// <summary>
        /// Handler for showing the apply license window
        /// </summary>
        private void Control_ShowApplyLicenseWindow(ExecutedRoutedEventArgs e)
        {
            try
            {
                // Opens the license window modally over the main window with the current session.
                var applyLicenseWindow = new ApplyLicenseWindow(_currentSession);
                applyLicenseWindow.Owner = Application.Current.MainWindow;
                applyLicenseWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToShowApplyResonanceLicenseWindow(ex);
            }
        }

        /// <summary>
        /// Navigation helper to allow us to navigate from within a resource without worrying about creating circular references
        /// </summary>
        private void Control_NavigateToPage(ExecutedRoutedEventArgs e)
        {
            try
            {
                var navigationParam = e.Parameter as NavigationParam;
                // Navigates only for a `NavigationParam` with a non-empty `PageName`; any other
                // parameter is ignored.
                if (navigationParam != null && !string.IsNullOrEmpty(navigationParam.PageName))
                {
                    // A null `Parameters` uses the overload without parameters; both calls pass
                    // the requested navigation mode.
                    if (navigationParam.Parameters != null)
                    {
                        _pageHost.NavigateToPage(navigationParam.PageName, navigationParam.Parameters, navigationParam.PageNavigationMode);
                    }
                    else
                    {
                        _pageHost.NavigateToPage(navigationParam.PageName, navigationParam.PageNavigationMode);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToNavigateToPageDetailsProvided(ex);
            }
        }

        /// <summary>
        /// Navigation helper to allow us to navigate to a stored storage item
        /// </summary>
        private void Control_NavigateToLocalItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                // The page to navigate from is found by searching upward from the source element
                // for a parent of type `IClientPage`; with no such page, nothing happens.
                var theDependencyObject = ((ExecutedRoutedEventArgs)e).OriginalSource as DependencyObject;
                if (theDependencyObject != null)
                {
                    var theParentDependencyObject = UIHelper.GetParentByType(theDependencyObject, typeof(IClientPage));
                    var target = theParentDependencyObject as IClientPage;
                    if (target != null)
                    {
                        // A `FileStorageItem` is tested before `RecentItem`. A file opens with an
                        // empty initial-object dictionary, and both calls pass the found page as
                        // the target.
                        var targetFile = e.Parameter as FileStorageItem;
                        if (targetFile != null)
                        {
                            // A file storage item
                            var initialSerializor = new Dictionary<string, object>();
                            ClientSessionHelper.ClientPageHost.NavigateToFile(targetFile, null, initialSerializor, target);
                        }
                        else
                        {
                            var targetRecentItem = e.Parameter as RecentItem;   // This may be a serializor based item or a file item
                            if (targetRecentItem != null)
                            {
                                ClientSessionHelper.ClientPageHost.NavigateToRecentItem(targetRecentItem, target);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike most handlers here, failures are passed to `HandleUIException` with the
                // "UI Policy" label and not rethrown.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Handler for showing the user profile page
        /// </summary>
        private void Control_NavigateToUserProfilePage(ExecutedRoutedEventArgs e)
        {
            try
            {
                // The user profile page always opens as a new page with no parameters.
                _pageHost.NavigateToPage("pack://application:,,,/PelneRex.Client;component/Pages/UserProfilePage.xaml", PageNavigationMode.NewPage);
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToNavigateToPageDetailsProvided(ex);
            }
        }

        /// <summary>
        /// Handler for LogServerOption when logging a message to server
        /// </summary>
        private void Control_LogServerTraceMessage(ExecutedRoutedEventArgs e)
        {
            try
            {
                var message = e.Parameter as NORTALIALogEntry;
                // Sends the entry only when the parameter is a log entry and the client reports a
                // connected session; otherwise nothing is sent.
                if (message != null && ClientSession.CurrentConnectionStatus == ConnectionStatus.Connected)
                {
                    // Send this single message to the server
                    Mouse.OverrideCursor = Cursors.Wait;
                    OperationsAPIService.AddLogEntry(message);
                }
            }
            catch (Exception)
            {
                // This is purely an internal service line - do noting if this fails
            }
            finally
            {
                // Any failure while sending is swallowed, and the wait cursor set for the call is
                // always cleared here.
                Mouse.OverrideCursor = null;
            }
        }
    }

}
