/*
 * Edits the session's collection of attribute lists in an administration page: a working copy is
 * fetched from the session, held in the base SourceCollection through CurrentMetadataLists and
 * bound to metadataListsListView. Toolbar routed commands are enabled by CommandBinding_CanExecute
 * and dispatched by CommandBinding_Executed to the add, delete, save, reload, export, usage-report
 * and parameter-attribute helpers. SaveChanges validates and sends the collection, fetches a fresh
 * copy, restores the selection by ID, then creates attributes for lists reported as needing
 * synchronisation. The grid splitter position is restored under the key "MetadataLists" when the
 * page is shown and stored under the same key when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Administration;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Client.AdministrationPages
{
    using PelneRex.Resonance.ClientFramework.Controls;
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// Interaction logic for MetadataListsAdminPage.xaml
    /// </summary>
    [ResonancePlugin("3adbed37-af25-4d83-a7e1-26633616c7a5",
    TitleKey = "PelneRex.Client.Globalization.Shared.AttributeLists",
    Type = "AdminPage",
    XAMLFileName = "pack://application:,,,/PelneRex.Client;component/AdministrationPages/MetadataListsAdminPage.xaml",
    Icon = "/PelneRex.Client;component/images/metadata_64.png")]
    public partial class MetadataListsAdminPage : AdministrationBasePage
    {
        /// <summary>
        /// A new list is built on every read, so a caller that changes the returned list does not
        /// affect later reads.
        /// </summary>
        public static List<string> RequiredSpecificPermissions
        {
            get
            {
                return new List<string>()
                {
                    "Configuration - Attribute lists"
                };
            }
        }

        #region Private Commands
        //Create Parameter Attributes - this creates some parameter attributes for each of the items in 
        //  an attribute list.
        public static RoutedCommand CreateParameterAttributes =
                new RoutedCommand("CreateParameterAttributes", typeof(MetadataListsAdminPage));

        /// <summary>
        /// Opens the attribute list usage window; CommandBinding_CanExecute always enables it,
        /// whatever the selection.
        /// </summary>
        public static RoutedCommand ShowUsageReport =
                new RoutedCommand("ShowUsageReport", typeof(MetadataListsAdminPage));
        #endregion

        /// <summary>
        /// Backing field for AvailableManagedLists; it is filled from the session in
        /// InitialiseAfterShown.
        /// </summary>
        private ManagedLists _availableManagedLists;

        #region Constructor
        public MetadataListsAdminPage()
        {
            this.InitializeComponent();
            // Makes infoPanel fill its container in both directions.
            this.infoPanel.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.infoPanel.VerticalAlignment = VerticalAlignment.Stretch;
        }
        #endregion

        /// <summary>
        /// The three tooltip overrides supply localised text for the standard add, delete and save
        /// toolbar buttons.
        /// </summary>
        public override string AddNewItemButtonToolTip
        {
            get
            {
                return Shared.CreateNewAttributeList;
            }
        }

        public override string DeleteItemsButtonToolTip
        {
            get
            {
                return Shared.DeleteSelectedAttributeList;
            }
        }

        public override string SaveChangesButtonToolTip
        {
            get
            {
                return Shared.SaveMetadataAttributeLists;
            }
        }

        /// <summary>
        /// Only makes the export button visible; whether it can run is decided in
        /// CommandBinding_CanExecute, which requires exactly one selected list.
        /// </summary>
        public override bool IsExportItemVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Each read builds new Button instances with new bindings, so the buttons are not shared
        /// between reads.
        /// </summary>
        public override List<Button> AdditionalButtons
        {
            get
            {
                //Creates some parameter attributes based on the selected attribute list.
                List<Button> buttons = new List<Button>();

                BulletDecorator bulletDecorator = new BulletDecorator();
                bulletDecorator.Bullet = new Image() { Source = new BitmapImage(new Uri("pack://application:,,,/PelneRex.Client;component/images/info_of_media_64.png")), Height = 20.0 };
                bulletDecorator.Child = new TextBlock() { VerticalAlignment = VerticalAlignment.Center, Text = PelneRex.Client.Globalization.Shared.CreateParameterAttributes, Margin = new Thickness(4.0, 2.0, 2.0, 2.0) };

                Button buttonParam = new Button()
                {
                    Command = MetadataListsAdminPage.CreateParameterAttributes,
                    CommandTarget = this,
                    ToolTip = PelneRex.Client.Globalization.Shared.CreateNewParameterAttributesBasedOnTheAttributeListAndSaveThemToTheChosenFolder,
                    Content = bulletDecorator
                };

                // Binds the command parameter to the list view's current selection, so it follows
                // every change of selection.
                buttonParam.SetBinding(Button.CommandParameterProperty,
                    new Binding("SelectedItem") { Source = this.metadataListsListView });

                // Visibility comes from the selected list's IsRuleParameterList through the page
                // resource "boolToVisConverter", with "invert" passed as the converter parameter;
                // FindResource throws if that key cannot be found.
                buttonParam.SetBinding(Button.VisibilityProperty,
                    new Binding("SelectedItem.IsRuleParameterList") { Source = this.metadataListsListView, Converter = (IValueConverter)base.FindResource("boolToVisConverter"), ConverterParameter = "invert" });

                buttons.Add(buttonParam);

                // The usage button has no selection bindings, because its command is enabled
                // whatever is selected.
                Button buttonUsage = new Button()
                {
                    Command = MetadataListsAdminPage.ShowUsageReport,
                    CommandTarget = this,
                    ToolTip = PelneRex.Client.Globalization.Shared.ViewUsageWithEllipsis,
                    Content = new BulletDecorator()
                    {
                        Bullet = new Image() { Source = new BitmapImage(new Uri("pack://application:,,,/PelneRex.Client;component/images/zoom_64.png")), Height = 20.0 },
                        Child = new TextBlock() { VerticalAlignment = VerticalAlignment.Center, Text = PelneRex.Client.Globalization.Shared.Usage, Margin = new Thickness(4.0, 2.0, 2.0, 2.0) }
                    }
                };

                buttons.Add(buttonUsage);

                return buttons;
            }
        }

        #region Event Handlers
        private void locationsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region BasePage Implementation

        /// <summary>
        /// Runs after the page is displayed: it restores the splitter, loads the managed lists for
        /// binding, and then either loads the attribute lists or rebinds the ones already held.
        /// </summary>
        public override void InitialiseAfterShown()
        {
            try
            {
                //Move the sash
                base.ApplyGridSplitterPosition("MetadataLists", this.topRowDefinition, this.bottomRowDefinition);

                //Load the available managed lists.
                this.AvailableManagedLists = base.CurrentSession.GetObjectCollection(typeof(ManagedLists), false) as ManagedLists;

                // A working copy that already exists is rebound rather than fetched again, so
                // local edits made before the page was shown again are kept.
                if (this.CurrentMetadataLists == null)
                {
                    this.Refresh();
                }
                else
                {
                    //Bind the list control with the collection.
                    this.metadataListsListView.ItemsSource = this.CurrentMetadataLists;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from Refresh, is wrapped in a user-facing
                // initialisation exception.
                throw AdministrationPageUserException.FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown(ex);
            }
        }

        /// <summary>
        /// Reloads the working copy only when CheckForChanges returns true. The copy is sorted by
        /// Name ascending, stored as SourceCollection and rebound, and the selection is cleared.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                if (CheckForChanges())
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    MetadataListsCollection collection =
                            base.CurrentSession.GetObjectCollectionCopy(typeof(MetadataListsCollection)) as MetadataListsCollection;

                    // Sorting is applied before binding, so the list view shows the lists in name
                    // order from the start.
                    CollectionViewHelper.ApplySorting(collection, "Name", ListSortDirection.Ascending);

                    this.CurrentMetadataLists = collection;
                    this.metadataListsListView.ItemsSource = this.CurrentMetadataLists;
                    // Clearing the selection avoids leaving an item from the discarded collection
                    // selected.
                    this.metadataListsListView.SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                // Refresh failures are wrapped as page exceptions, while the finally block still
                // resets the wait cursor.
                throw AdministrationPagePelneRexException.FailedToRefreshPage(ex);
            }
            finally
            {
                // Runs even when CheckForChanges returned false and no cursor was set; it then has
                // no visible effect.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Commits changes made locally via the UI, to the server.
        /// </summary>
        /// <returns>True if successful, false otherwise.</returns>
        public override bool SaveChanges()
        {
            // Outcomes: no loaded collection returns true because there is nothing to save;
            // validation issues show a dialog and return false; a null result from
            // UpdateObjectCollection returns false; otherwise the page reloads and returns true.
            try
            {
                if (CurrentMetadataLists != null)
                {
                    // An empty issue list is the only case that lets the save go ahead.
                    List<string> issues = this.CurrentSession.SessionObjects.CollectionValidationIssues(CurrentMetadataLists);

                    if (issues.Count == 0)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;

                        // The IDs are read before the update because the collection is replaced
                        // afterwards. The fresh copy is then searched by these IDs.
                        List<Guid> idsOfDefinitionsToSynch = this.CurrentMetadataLists.GetDefinitionIDsToSynch();

                        // A null result counts as a failed save; the displayed data is left as it
                        // was and false is returned.
                        var returned = CurrentSession.UpdateObjectCollection(CurrentMetadataLists);

                        if (returned != null)
                        {
                            this.CurrentMetadataLists =
                                this.CurrentSession.GetObjectCollectionCopy(typeof(MetadataListsCollection)) as MetadataListsCollection;

                            // The selected item is captured before ItemsSource is replaced,
                            // because it belongs to the old collection. It is matched to the fresh
                            // copy by ID, and if that list is gone FirstOrDefault passes null to
                            // SelectItem.
                            object selectedItem = this.metadataListsListView.SelectedItem;

                            this.metadataListsListView.ItemsSource = this.CurrentMetadataLists;
                            this.metadataListsListView.SelectedItem = null;

                            if (selectedItem is MetaItems)
                            {
                                MetaItems item = (from list in this.CurrentMetadataLists
                                                       where list.ID == (selectedItem as MetaItems).ID select list).FirstOrDefault();

                                CollectionViewHelper.SelectItem(this.metadataListsListView.ItemsSource, item);
                            }

                            // Example: with IDs A and B, where only A's list has an
                            // AttributeFolderID, attributes are created in A's folder only. B is
                            // skipped silently, and the synchronised status text is still shown.
                            if (idsOfDefinitionsToSynch != null && idsOfDefinitionsToSynch.Any())
                            {
                                Mouse.OverrideCursor = Cursors.Wait;

                                foreach (Guid id in idsOfDefinitionsToSynch)
                                {
                                    MetaItems list =
                                            this.CurrentMetadataLists.Where(def => def.ID == id).FirstOrDefault();
                                    
                                    // A list that is no longer in the fresh copy, or that has no
                                    // attribute folder, is skipped without any message.
                                    if (list != null)
                                    {
                                        if (list.AttributeFolderID.HasValue)
                                        {
                                            ConfigurationService.CreateAttributesFromMetadataLists(id, list.AttributeFolderID.Value);
                                            
                                            FolderStorageItem folder =
                                                    StorageItemHelper.GetFolder(this.CurrentSession, list.AttributeFolderID.Value);

                                            if (folder != null)
                                            {
                                                // The folder that just received new attributes is
                                                // flagged in the session objects as pending refresh.
                                                this.CurrentSession.SessionObjects.MarkFolderAsRefreshPending(folder);
                                            }
                                        }
                                    }
                                }

                                // The status text depends only on whether any IDs were collected,
                                // not on how many lists were actually processed.
                                UIHelper.SetStatusBarText(Shared.AttributeListsHaveBeenSynchronized);
                            }
                            else
                            {
                                UIHelper.SetStatusBarText(Shared.ChangesToAtrributeListsHaveBeenSaved);
                            }

                            return true;
                        }

                        return false;
                    }
                    else
                    {
                        // Shows every validation issue with a localised heading and instruction;
                        // nothing is sent to the server.
                        RPDialog.Show(Shared.ValidationIssues, Shared.OneOrMoreOfAttributeListsCannotBeSavedDueToFollowingIssues + ":", issues, Shared.PleaseCorrectTheseIssuesBeforeTryingAgain, MessageBoxButton.OK);
                        return false;
                    }
                }

                // Reached only when no collection is loaded.
                return true;
            }
            catch (UserException)
            {
                // User exceptions are rethrown unchanged so their message is not wrapped a second
                // time.
                throw;
            }
            catch (Exception ex)
            {
                // Every other exception is wrapped as a commit failure for attribute lists.
                throw AdministrationPageUserException.FailedToCommitChangesToAttributeLists(ex);
            }
            finally
            {
                // Clears the wait cursor on every exit path, including the early returns.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Handles broadcasted commands.
        /// </summary>
        public override void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
            // Acts only on the "fileRollForwardComplete" key whose value is a Guid; any other
            // broadcast is ignored.
            try
            {
                //A file roll forward command has been broadcast - update the displayed information.
                if (parameters != null && parameters.ContainsKey("fileRollForwardComplete")
                    && parameters["fileRollForwardComplete"] is Guid)
                {
                    // With no loaded collection, the null-conditional gives null, the lifted
                    // comparison is false, and nothing is refreshed.
                    if ((Guid)parameters["fileRollForwardComplete"] ==
                            this.CurrentMetadataLists?.VersionControlID)
                    {
                        // A matching ID triggers Refresh, which still goes through CheckForChanges
                        // before anything is reloaded.
                        this.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToHandleBroadcastedParameters(ex);
            }
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Typed view of the base SourceCollection. It returns null when SourceCollection is empty
        /// or holds another type, and the setter stores any value, null included.
        /// </summary>
        private MetadataListsCollection CurrentMetadataLists
        {
            get
            {
                if (this.SourceCollection != null && this.SourceCollection is MetadataListsCollection)
                {
                    return this.SourceCollection as MetadataListsCollection;
                }

                return null;
            }
            set
            {
                this.SourceCollection = value;
            }
        }

        /// <summary>
        /// Returns the selected item when it is a MetaItems; otherwise, including when nothing is
        /// selected or the view does not exist yet, it returns null.
        /// </summary>
        private MetaItems CurrentManagedList
        {
            get
            {
                if (this.metadataListsListView != null && this.metadataListsListView.SelectedItem is MetaItems)
                {
                    return this.metadataListsListView.SelectedItem as MetaItems;
                }
                return null;
            }
        }
        #endregion

        #region Bindable Properties

        /// <summary>
        /// Gets or sets the available managed lists.
        /// </summary>
        public ManagedLists AvailableManagedLists
        {
            get
            {
                return this._availableManagedLists;
            }
            set
            {
                // Assigning a value equal under == returns early, so there is no re-sort and no
                // change notification.
                if (this._availableManagedLists == value)
                {
                    return;
                }

                this._availableManagedLists = value;
                // Sorting happens before PropertyChanged is raised, so bindings that refresh on
                // the notification see the sorted order.
                CollectionViewHelper.ApplySorting(this._availableManagedLists, "Name", ListSortDirection.Ascending);
                RaisePropertyChanged("AvailableManagedLists");
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Stores the splitter position under the same "MetadataLists" key that
        /// InitialiseAfterShown reads back. Errors go to the UI policy handler instead of
        /// propagating.
        /// </summary>
        protected override void OnIsClosingChanged()
        {
            try
            {
                base.SaveGridSplitterPosition("MetadataLists", this.mainGrid, this.topRowDefinition, this.bottomRowDefinition);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Command Handlers

        /// <summary>
        /// CanExecute is left false unless a branch sets it. Add, commit and reload are always
        /// enabled; delete needs at least one selected list; export needs exactly one, so selecting
        /// two enables delete but not export; the usage report is always enabled.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.AddNewItem ||
                    e.Command == AdministrationCommands.CommitChanges ||
                    e.Command == AdministrationCommands.ReloadItems)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    if (this.metadataListsListView.SelectedItems.Count > 0)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == CreateParameterAttributes)
                {
                    // Parameter attributes can be created only while the collection's
                    // PersistanceState is Unchanged. The selected list must also hold at least one
                    // item, which Any checks by enumerating the list.
                    if (this.CurrentMetadataLists != null && this.CurrentMetadataLists.PersistanceState == PelneRex.Shared.Serialization.ePersistanceState.Unchanged)
                    {
                        MetaItems list =
                            this.metadataListsListView != null && this.metadataListsListView.SelectedItem is MetaItems ?
                                this.metadataListsListView.SelectedItem as MetaItems
                            : null;

                        if (list != null && list.Any())
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == AdministrationCommands.ExportItem)
                {
                    if (this.metadataListsListView.SelectedItems.Count == 1)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == MetadataListsAdminPage.ShowUsageReport)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Routes each command to its helper. Exceptions from the helpers, which they mostly wrap
        /// as user exceptions, are reported by the UI policy handler. The boolean returned by
        /// SaveChanges is not used here.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.AddNewItem)
                {
                    this.Control_AddNewMetadataList();
                }
                else if (e.Command == AdministrationCommands.CommitChanges)
                {
                    this.SaveChanges();
                }
                else if (e.Command == AdministrationCommands.ReloadItems)
                {
                    this.Refresh();
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    this.Control_DeleteItems();
                }
                else if (e.Command == CreateParameterAttributes)
                {
                    this.Control_CreateParameterAttributes();
                }
                else if (e.Command == AdministrationCommands.ExportItem)
                {
                    this.Control_ExportConfigurationItem(e);
                }
                else if (e.Command == MetadataListsAdminPage.ShowUsageReport)
                {
                    this.Control_ShowUsageReport();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Adds a list whose name is made unique against the existing lists from the localised
        /// default name, then selects it and scrolls it into view. A loaded collection is required;
        /// without one the Add fails and is rethrown as a creation failure.
        /// </summary>
        public void Control_AddNewMetadataList()
        {
            try
            {
                MetaItems newManagedList =
                new MetaItems()
                {
                    Name = CollectionHelper.GetUniqueName(Shared.NewAttributeList, this.CurrentMetadataLists),
                    MatchOverridesOnID = true
                };

                this.CurrentMetadataLists.Add(newManagedList);
                CollectionViewHelper.SelectItem(this.metadataListsListView.ItemsSource, newManagedList);
                this.metadataListsListView.ScrollIntoView(newManagedList);
            }
            catch (Exception ex)
            {
                throw AdministrationPageUserException.FailedToCreateNewAttributeList(ex);
            }
        }

        /// <summary>
        /// Saved lists are only marked Deleted, so they stay in the collection until SaveChanges
        /// sends the change. Lists that were never saved are removed at once, since there is
        /// nothing on the server to delete.
        /// </summary>
        private void Control_DeleteItems()
        {
            try
            {
                // The selection is copied to a list first because removing items from the
                // collection can change SelectedItems while it is being looped over. The cast
                // throws if a selected item is not a MetaItems.
                List<MetaItems> selected = (from MetaItems managedList in this.metadataListsListView.SelectedItems
                                                 select managedList).ToList();

                foreach (MetaItems managedList in selected)
                {
                    if (managedList.IsNew == false)
                    {
                        managedList.PersistanceState = PelneRex.Shared.Serialization.ePersistanceState.Deleted;
                    }
                    else
                    {
                        this.CurrentMetadataLists.Objects.Remove(managedList);
                    }
                }

                this.metadataListsListView.SelectedItem = null;
            }
            catch (Exception ex)
            {
                throw AdministrationPageUserException.FailedToDeleteTheSelectedAttributeLists(ex);
            }
        }       
        
        /// <summary>
        /// Asks the user for a writeable folder, starting at the last folder used if there is one.
        /// It then asks the configuration service to create attributes for the selected list in
        /// that folder, marks the folder for refresh and reports the outcome.
        /// </summary>
        private void Control_CreateParameterAttributes()
        {
            try
            {
                if (this.metadataListsListView != null && this.metadataListsListView.SelectedItem is MetaItems)
                {
                    var dynamicListItem = this.metadataListsListView.SelectedItem as MetaItems;

                    var rootFolders = StorageItemHelper.GetRootFolders(this.CurrentSession);

                    if (rootFolders != null)
                    {
                        var explorer = new FolderExplorer(this.CurrentSession, rootFolders);

                        // Guid.Empty means no last folder is recorded, so the explorer opens
                        // without a preselected folder.
                        if (this.CurrentSession.UserSettings.LastFolderID != Guid.Empty)
                        {
                            Mouse.OverrideCursor = Cursors.Wait;
                            explorer.ChosenFolder = StorageItemHelper.GetFolder(this.CurrentSession, this.CurrentSession.UserSettings.LastFolderID);
                            Mouse.OverrideCursor = null;
                        }

                        explorer.HeaderText = PelneRex.Client.Globalization.Shared.ChooseFolderToSaveParameterAttributes;
                        explorer.OnlyAllowWriteableFolders = true;
                        explorer.Owner = Application.Current.MainWindow;

                        if (explorer.ShowDialog() == true)
                        {
                            // The chosen folder's ID is read only after the dialog returns true.
                            var destinationFolder = explorer.ChosenFolder.ID;

                            Mouse.OverrideCursor = Cursors.Wait;

                            //get the new attributes 
                            var attributesCreated = PelneRex.Resonance.ClientFramework.Services.ConfigurationService.CreateAttributesFromMetadataLists(dynamicListItem.ID, destinationFolder);

                            // If the folder can no longer be found, the refresh flag is skipped
                            // and the status message is still shown.
                            FolderStorageItem folder =
                                    StorageItemHelper.GetFolder(this.CurrentSession, destinationFolder);

                            if (folder != null)
                            {
                                this.CurrentSession.SessionObjects.MarkFolderAsRefreshPending(folder);
                            }

                            //set the message
                            if (attributesCreated < 1)
                            {
                                // The number returned by the service is treated as a count of
                                // attributes that could not be created. Zero or less reports full
                                // success, 1 reports a single failure, and for example 3 formats
                                // the warning with 3 and the folder name.
                                UIHelper.SetStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.AllAttributesHaveBeenCreatedAndSavedInWithFormat, explorer.ChosenFolder.Name));
                            }
                            else if (attributesCreated == 1)
                            {
                                UIHelper.SetWarningStatusBarText(string.Format(Shared.OneAttributeCouldNotBeCreatedWhileSavingToWithFormat, explorer.ChosenFolder.Name));
                            }
                            else
                            {
                                UIHelper.SetWarningStatusBarText(string.Format(Shared.AttributesCouldNotBeCreatedWhileSavingToWithFormat, attributesCreated, explorer.ChosenFolder.Name));
                            }
                        }
                    }
                }
            }
            catch (UserException)
            {
                // User exceptions pass through unchanged; other failures are wrapped as
                // parameter-attribute creation errors.
                throw;
            }
            catch (Exception ex)
            {
                throw AdministrationPageUserException.FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }       
        
        /// <summary>
        /// Opens the usage window modally, owned by the main window. Errors are reported here
        /// rather than thrown to the caller.
        /// </summary>
        private void Control_ShowUsageReport()
        {
            try
            {
                PelneRex.Resonance.ClientFramework.Administration.AttributeListUsageWindow window = new PelneRex.Resonance.ClientFramework.Administration.AttributeListUsageWindow();
                window.Owner = Application.Current.MainWindow;
                window.ShowDialog();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Exports the single selected list. The user picks a target folder, and an export
        /// definition is built and validated; if it is valid, a client job is submitted and an
        /// audit item is recorded.
        /// </summary>
        private void Control_ExportConfigurationItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                using (System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog()
                {
                    UseDescriptionForTitle = true,
                    Description = "Choose the folder to which to save the exported file"
                })
                {
                    var result = dlg.ShowDialog();

                    // Cancelling the dialog or returning an empty path ends the export quietly.
                    if (result == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(dlg.SelectedPath))
                    {
                        var metadataList = this.metadataListsListView.SelectedItem as MetaItems;
                        if (metadataList != null)
                        {
                            var toExportPath = dlg.SelectedPath;
                            var definition = new ConfigurationItemExportDefinition<MetadataListsCollection>()
                            {
                                Name = "Export Attribute List",
                                Description = "Export Attribute List to selected folder: [" + toExportPath + "]",
                                ItemID = metadataList.ID,
                                ItemName = metadataList.Name,
                                ItemType = "Attribute List",
                                Folder = toExportPath
                            };

                            // The validation issues are joined into lines for the dialog; if that
                            // text is empty, a generic "not valid" message is shown instead.
                            if (!definition.IsValid)
                            {
                                string errorMessage = UIHelper.GetAsLines(definition.ValidationIssues, 2);
                                if (errorMessage.Length > 0)
                                {
                                    RPDialog.Show(PelneRex.Client.Globalization.Shared.ExportValidation, string.Format(Shared.ExportCannotBeCreatedDueToFollowingWithFormat, errorMessage), MessageBoxButton.OK, false);
                                }
                                else
                                {
                                    RPDialog.Show(PelneRex.Client.Globalization.Shared.ExportValidation, Shared.ExportCannotBeCreatedAsItIsNotValid, MessageBoxButton.OK, false);
                                }
                            }
                            else
                            {                                
                                // The definition's ID is passed as the job ID, and the returned
                                // job is cast to the export view model.
                                var exportJob = this.CurrentSession.ClientJobService.SubmitJob(definition.ID, definition, true) as ConfigurationItemExportJobViewModel;
                                // Copies the chosen folder onto the job view model.
                                exportJob.ExportFolderPath = definition.Folder;                                
                                // The audit item records the definition, the action "Export" and
                                // the definition's job type, and is added only after the job has
                                // been submitted.
                                this.CurrentSession.AddAuditItem(new PelneRex.Shared.Audit.AuditItemObjectExecution(definition, "Export", definition.JobType));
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
        #endregion
    }
}
