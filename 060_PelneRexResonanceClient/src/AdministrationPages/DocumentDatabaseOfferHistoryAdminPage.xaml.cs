/*
 * A WPF administration page for editing the session's offer history definitions for the document
 * database. It holds an editable collection of definitions as the base page's SourceCollection,
 * reached through CurrentDefinitions, and binds it to definitionsList. Every command handler edits
 * that one collection: add, clone and delete act on it, and SaveChanges validates it, writes it
 * back through the session and then replaces it with a freshly loaded one. Routed commands pass
 * through CommandBinding_CanExecute, which decides whether each one is enabled, and
 * CommandBinding_Executed, which hands it to the matching Control_ method. Attributes dragged onto
 * the attributes list are added to the selected definition, and any that are rejected are reported
 * in the status bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Administration;
using PelneRex.Resonance.ClientFramework.Helpers;
using static PelneRex.Resonance.ClientFramework.ResonanceEvents;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Client.AdministrationPages
{
    [PelneRex.Shared.Plugins.ResonancePlugin("6e86857b-f825-45ad-8dc5-4ce3fb0c868d", TitleKey = "PelneRex.Client.Globalization.Shared.DocDBOfferHistoryDefinitions", Icon = "/PelneRex.Client;component/images/database_nosql_history_64.png", Type = "AdminPage", XAMLFileName = "pack://application:,,,/PelneRex.Client;component/AdministrationPages/DocumentDatabaseOfferHistoryAdminPage.xaml")]
    public partial class DocumentDatabaseOfferHistoryAdminPage : AdministrationBasePage
    {
        /// <summary>
        /// Backing field for AvailableDocumentDefinitions. It is filled from the session in
        /// InitialiseAfterShown, and its setter re-sorts it by Name.
        /// </summary>
        private DocumentDatabaseDefinitions _availableDocumentDefinitions = null;
        private ManagedLists _availableManagedLists = null;

        public DocumentDatabaseOfferHistoryAdminPage()
        {
            this.InitializeComponent();

            // In WPF, NaN for Height and Width means Auto, so the info panel sizes to its content
            // instead of keeping a fixed size.
            this.infoPanel.Height = double.NaN;
            this.infoPanel.Width = double.NaN;
        }

        /// <summary>
        /// Returns the base SourceCollection only when it is a DocumentOfferHistoryDefinitions, and
        /// null otherwise. Each read applies Name sorting to the collection again, so every command
        /// that touches CurrentDefinitions also re-sorts it.
        /// </summary>
        private DocumentOfferHistoryDefinitions CurrentDefinitions
        {
            get
            {
                if (base.SourceCollection != null && base.SourceCollection is DocumentOfferHistoryDefinitions)
                {
                    CollectionViewHelper.ApplySorting(this.SourceCollection, "Name", System.ComponentModel.ListSortDirection.Ascending);
                    return base.SourceCollection as DocumentOfferHistoryDefinitions;
                }
                else
                    return null;
            }
            set
            {
                base.SourceCollection = value;
            }
        }

        public DocumentDatabaseDefinitions AvailableDocumentDefinitions
        {
            get
            {
                return _availableDocumentDefinitions;
            }
            set
            {
                // Assigning the same instance again returns early, so no sorting is done and no
                // change notification is raised.
                if (_availableDocumentDefinitions == value)
                    return;

                _availableDocumentDefinitions = value;
                CollectionViewHelper.ApplySorting(this._availableDocumentDefinitions, "Name", System.ComponentModel.ListSortDirection.Ascending);

                // Raises the notification after sorting, so bindings see the new collection
                // already ordered by Name.
                RaisePropertyChanged("AvailableDocumentDefinitions");
            }
        }

        public ManagedLists AvailableManagedLists
        {
            get
            {
                return _availableManagedLists;
            }
            set
            {
                if (_availableManagedLists == value)
                    return;

                _availableManagedLists = value;
                CollectionViewHelper.ApplySorting(this._availableManagedLists, "Name", System.ComponentModel.ListSortDirection.Ascending);

                RaisePropertyChanged("AvailableManagedLists");
            }
        }

        public override string AddNewItemButtonToolTip
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.CreateNewDocumentDatabaseOfferHistoryDefinition;
            }
        }

        public override string DeleteItemsButtonToolTip
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.DeleteSelectedDocumentDatabaseOfferHistoryDefinitions;
            }
        }

        public override string SaveChangesButtonToolTip
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.SaveChangesToDocumentDatabaseOfferHistoryDefinitions;
            }
        }

        /// <summary>
        /// If the page has no working collection yet, it loads one through Refresh. Otherwise it
        /// binds the collection it already has, so edits made earlier are shown and not reloaded.
        /// Splitter positions are restored under the "DocumentOfferHistoryDefinitions" key.
        /// </summary>
        public override void InitialiseAfterShown()
        {
            try
            {
                this.ApplyGridSplitterPosition("DocumentOfferHistoryDefinitions", this.topRowDefinition, this.bottomRowDefinition);
                
                if (this.CurrentDefinitions == null)
                    this.Refresh();
                else
                    this.definitionsList.ItemsSource = this.CurrentDefinitions;

                // Both lookup collections use GetObjectCollection rather than the copy call used
                // for the definitions. The as casts leave a property null if the session returns a
                // collection of another type.
                this.AvailableDocumentDefinitions = this.CurrentSession.GetObjectCollection(typeof(DocumentDatabaseDefinitions)) as DocumentDatabaseDefinitions;
                this.AvailableManagedLists = this.CurrentSession.GetObjectCollection(typeof(ManagedLists)) as ManagedLists;
            }
            catch (Exception ex)
            {
                // Any failure during initialisation, including one thrown from Refresh, is wrapped
                // in a page-specific exception.
                throw AdministrationPagePelneRexException.FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown(ex);
            }
        }

        /// <summary>
        /// Each read builds a new list with a new clone button. CommandTarget makes the CloneItem
        /// routed command start at definitionsList, so the button's enabled state follows the
        /// CloneItem rule in CommandBinding_CanExecute.
        /// </summary>
        public override List<Button> AdditionalButtons
        {
            get
            {
                List<Button> buttons = new List<Button>();

                Button cloneButton = new Button()
                {
                    ToolTip = PelneRex.Client.Globalization.Shared.CreateACloneOfTheSelectedNoSQLDatabaseOfferHistoryDefinition,
                    Command = ResonanceCommands.CloneItem,
                    CommandTarget = this.definitionsList
                };
                {
                    // Customise the content of the Clone button.
                    BulletDecorator decorator = new BulletDecorator()
                    {
                    Bullet = new Image()
                    {
                        Source = new BitmapImage(new Uri("pack://application:,,,/PelneRex.Client;component/images/copy_64.png")),
                        Height = 20
                    }
                    };
                {
                    // The button content is the copy image as the bullet and a vertically centred
                    // text label, offset 4 units to its right.
                    decorator.Child = new TextBlock()
                    {
                            VerticalAlignment = System.Windows.VerticalAlignment.Center,
                            Text = PelneRex.Client.Globalization.Shared.CloneSelectedDefinition,
                            Margin = new Thickness(4, 0, 0, 0),
                    };
                    cloneButton.Content = decorator;
                }
                }
                buttons.Add(cloneButton);

                return buttons;
            }
        }
        /// <summary>
        /// Loads a new working collection from the session, binds it to the list and clears the
        /// selection.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                // When CheckForChanges returns false, nothing is reloaded and the current
                // collection and its edits stay in place.
                if (!this.CheckForChanges())
                    return;

                // The wait cursor is cleared in the finally block, whether the reload succeeds or
                // throws.
                Mouse.OverrideCursor = Cursors.Wait;

                // Edits are made to the instance returned by the session's copy call. They reach
                // the session only when SaveChanges passes this collection to
                // UpdateObjectCollection.
                this.CurrentDefinitions = (DocumentOfferHistoryDefinitions)CurrentSession.GetObjectCollectionCopy(typeof(DocumentOfferHistoryDefinitions));

                this.definitionsList.ItemsSource = this.CurrentDefinitions;
                // The selection is cleared because the previously selected object belongs to the
                // collection that was just replaced.
                this.definitionsList.SelectedItem = null;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Reloads only when the parameters contain a "fileRollForwardComplete" entry that is a
        /// Guid and equals the VersionControlID of the current collection.
        /// </summary>
        public override void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
            try
            {
                if (parameters != null)
                {
                    if (parameters.ContainsKey("fileRollForwardComplete") && parameters["fileRollForwardComplete"] is Guid)
                    {
                        // If CurrentDefinitions is null, the null-conditional gives a null Guid?,
                        // the comparison is false, and no refresh happens.
                        if ((Guid)parameters["fileRollForwardComplete"] == this.CurrentDefinitions?.VersionControlID)
                        {
                            this.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToHandleBroadcastedParameters(ex);
            }
        }

        /// <summary>
        /// Returns true only after the session accepts the update and the collection is reloaded.
        /// It returns false when validation finds issues or when the update response is null.
        /// </summary>
        public override bool SaveChanges()
        {
            try
            {
                // Attempt to validate definitions prior to committing.
                List<string> validationErrors = this.CurrentSession.SessionObjects.CollectionValidationIssues(this.CurrentDefinitions);

                // Saving goes ahead only when validation returns an empty list; otherwise the
                // issues are shown to the user.
                if (validationErrors.Count == 0)
                {
                    // Save the currently selected item.
                    object currentlySelected = this.definitionsList.SelectedItem;

                    // The selected item and the IDs to synchronise must be captured here, before
                    // the update and reload replace CurrentDefinitions with new instances.
                    Mouse.OverrideCursor = Cursors.Wait;
                    
                    // Determine which items are being changed and what files need to be synched afterwards.
                    List<Guid> definitionsToSynch = this.CurrentDefinitions.GetDefinitionIDsToSynch();

                    // Save changes to definitions.
                    ISerializationCollection response = this.CurrentSession.UpdateObjectCollection(this.CurrentDefinitions);

                    // A null response is treated as a failed save. The method returns false
                    // without reloading, so the unsaved edits stay in the list.
                    if (response != null)
                    {
                        // Refresh definitions.
                        this.CurrentDefinitions = (DocumentOfferHistoryDefinitions)CurrentSession.GetObjectCollectionCopy(typeof(DocumentOfferHistoryDefinitions));

                        this.definitionsList.ItemsSource = this.CurrentDefinitions;
                        // The reloaded collection holds new objects, so the old selection cannot
                        // be reused directly and is matched by ID below.
                        this.definitionsList.SelectedItem = null;

                        // For example, if the definition with ID X was selected, the reloaded
                        // definition with ID X is selected again. If no reloaded definition has
                        // that ID, the selection stays cleared.
                        if (currentlySelected is DocumentOfferHistoryDefinition)
                        {
                            // Reselect this item in the list.
                            DocumentOfferHistoryDefinition selectedDefinition = this.CurrentDefinitions.FirstOrDefault((def) => (def.ID == (currentlySelected as DocumentOfferHistoryDefinition).ID));
                            if (selectedDefinition != null)
                                CollectionViewHelper.SelectItem(this.definitionsList.ItemsSource, selectedDefinition);
                        }
                        // The status bar message differs depending on whether any attribute
                        // folders were synchronised after the save.
                        if (definitionsToSynch != null && definitionsToSynch.Any())
                        {
                            // Synchronise attribute folders belonging to the definitions updated.
                            Mouse.OverrideCursor = Cursors.Wait;
                            // Synchronises the attribute folders for the IDs captured before the
                            // save. The wait cursor is set again because this call follows the
                            // reselection work.
                            ClientFramework.Services.DatabasesService.SynchDocumentDatabaseAttributeFolders(definitionsToSynch, true);
                            UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ChangesToDocumentDatabaseDefinitionsHaveBeenSavedAndAttributeFoldersHaveBeenSynchronized);
                        }
                        else
                        {
                            UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ChangesToDocumentDatabaseOfferHistoryDefinitionsHaveBeenSaved);
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    // Lists every validation issue in a dialog. The method returns false, so
                    // callers know nothing was committed.
                    RPDialog.Show(PelneRex.Client.Globalization.Shared.ValidationIssues, PelneRex.Client.Globalization.Shared.MoreDefinitionsCannotSavedFollowingIssues, validationErrors, PelneRex.Client.Globalization.Shared.PleaseCorrectTheseIssuesBeforeTryingAgain, MessageBoxButton.OK, icon: MessageBoxImage.Information);
                    return false;
                }
            }
            catch (UserException)
            {
                // User exceptions are rethrown unchanged so their message reaches the user. Any
                // other exception is wrapped as a commit failure.
                throw;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToCommitChangesToDatabase(ex);
            }
            finally
            {
                // Clears the wait cursor on every exit path, including the validation-failure path
                // where it was never set.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Permission names needed to open the page. A new list is built on each read.
        /// </summary>
        public static List<string> RequiredSpecificPermissions { get { return new List<string>() { "Configuration - NoSQL Offer History Definitions" }; } }

        public static string Category { get { return PelneRex.Client.Globalization.Shared.Database; } }

        /// <summary>
        /// The page applies only in the two NoSQL database modes listed here.
        /// </summary>
        public static List<ClientDatabaseMode> SupportedDatabaseModes { get { return new List<ClientDatabaseMode>() { ClientDatabaseMode.NoSQL, ClientDatabaseMode.NoSQLWithSQLAux }; } }

        /// <summary>
        /// Creates a definition whose name is made unique against the current collection, adds it,
        /// makes it the current item of the list's default view and scrolls it into view.
        /// </summary>
        public void Control_AddNewItem()
        {
            try
            {
                DocumentOfferHistoryDefinition newDefinition = new DocumentOfferHistoryDefinition()
                {
                    Name = CollectionHelper.GetUniqueName(PelneRex.Client.Globalization.Shared.NewDocDBOfferHistoryDefinition, this.CurrentDefinitions, true)
                };

                this.CurrentDefinitions.Add(newDefinition);

                var view = System.Windows.Data.CollectionViewSource.GetDefaultView(definitionsList.ItemsSource);
                // GetDefaultView can return null, for example when the list has no ItemsSource.
                // The MoveCurrentTo call is then skipped, but the item is still added.
                if (view != null)
                    view.MoveCurrentTo(newDefinition);

                this.definitionsList.ScrollIntoView(newDefinition);
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToCreateNewDocumentDatabaseDefinition(ex);
            }
        }

        /// <summary>
        /// Clones the single selected definition. The clone gets fresh metadata IDs, a unique name
        /// and a cleared default flag, collection name and attribute folder, and it is then added
        /// to the collection and selected.
        /// </summary>
        private void Control_CloneDefinition()
        {
            try
            {
                // Clone the selected definition.
                if (definitionsList.SelectedItems.Count == 1 && this.definitionsList.SelectedItem is DocumentOfferHistoryDefinition)
                {
                    DocumentOfferHistoryDefinition sourceDefinition = (DocumentOfferHistoryDefinition)this.definitionsList.SelectedItem;
                    DocumentOfferHistoryDefinition cloneDefinition = (DocumentOfferHistoryDefinition)sourceDefinition.CopySerializorObject(true, true);

                    // Reset the IDs on the metadata items defined in the clone definition.
                    foreach (PelneRex.Resonance.Interactions.IMetaItem metaItem in cloneDefinition.DefaultMetadata)
                    {
                        // The metadata items in the clone are given new IDs, so they do not carry
                        // the same IDs as the source definition's items.
                        metaItem.ResetID();
                    }

                    cloneDefinition.UpdateFromSessionObjects(this.CurrentSession.SessionObjects);
                    cloneDefinition.Name = CollectionHelper.GetUniqueName(cloneDefinition.Name, this.CurrentDefinitions, true);
                    // The clone is never marked as the default, so cloning the default definition
                    // does not produce a second default.
                    cloneDefinition.IsDefault = false;

                    // The clone's collection name and attribute folder are cleared, so it does not
                    // point at the source definition's collection or folder.
                    cloneDefinition.OfferHistoryCollectionName = string.Empty;
                    cloneDefinition.AttributeFolderID = null;

                    this.CurrentDefinitions.Add(cloneDefinition);
                    CollectionViewHelper.SelectItem(this.definitionsList.ItemsSource, cloneDefinition);

                    this.definitionsList.ScrollIntoView(cloneDefinition);
                }
                else
                    throw AdministrationPageUserException.NoDefinitionHasBeenSelectedToClone();
            }
            catch (UserException)
            {
                // The user exception raised when nothing suitable is selected is rethrown as is.
                // Any other failure is wrapped as a clone failure.
                throw;
            }
            catch (Exception ex)
            {
                throw AdministrationPageUserException.FailedToCloneTheSelectedDefinition(ex);
            }
        }

        /// <summary>
        /// Deletes the selected definitions. Ones already saved are only marked Deleted, while ones
        /// added since the last load are removed from the collection outright.
        /// </summary>
        private void Control_DeleteItems()
        {
            try
            {
                // The selection is copied to a list first, because removing items from the
                // collection can change SelectedItems while the loop runs. A selected item of
                // another type makes the cast throw, and the catch below wraps that failure.
                List<DocumentOfferHistoryDefinition> selectedItems =
                    (from DocumentOfferHistoryDefinition definition in this.definitionsList.SelectedItems
                     select definition).ToList();

                // Need to remove each of the definitions from the collection.
                foreach (DocumentOfferHistoryDefinition selectedItem in selectedItems)
                {
                    // A saved definition stays in the collection with the Deleted state, so the
                    // save can tell the session to delete it. A definition that was never saved
                    // has nothing to delete and is simply dropped.
                    if (selectedItem.PersistanceState != ePersistanceState.Added)
                        selectedItem.PersistanceState = ePersistanceState.Deleted;
                    else
                        this.CurrentDefinitions.Objects.Remove(selectedItem);
                }

                this.definitionsList.SelectedItem = null;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions(ex);
            }
        }

        /// <summary>
        /// Removes the attribute from the selected definition only when the attribute, the
        /// definition and its attribute list are all non-null and the list contains the attribute.
        /// A selected item of another type makes the cast throw, and that failure is wrapped.
        /// </summary>
        private void Control_RemoveAttribute(AttributeParameter attribute)
        {
            try
            {
                var collectionDefinition = (DocumentOfferHistoryDefinition)this.definitionsList.SelectedItem;
                if (attribute != null && collectionDefinition != null && collectionDefinition.Attributes != null && collectionDefinition.Attributes.Contains(attribute))
                    collectionDefinition.Attributes.Remove(attribute);
            }
            catch (Exception ex)
            {
                throw AdministrationPageUserException.FailedToRemoveSelectedAttribute(ex);
            }
        }

        #region Event Handlers

        /// <summary>
        /// In WPF, CanExecute starts out false, so any command not matched here stays disabled.
        /// Add, commit and reload are always enabled; delete needs at least one selected item.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.AddNewItem)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == AdministrationCommands.CommitChanges)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == AdministrationCommands.ReloadItems)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    if (this.definitionsList.SelectedItems.Count > 0)
                        e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.CloneItem)
                {
                    // Cloning needs exactly one selected definition in the Unchanged state, so a
                    // new or edited definition must be saved before it can be cloned.
                    if (this.definitionsList.SelectedItems.Count == 1 && this.definitionsList.SelectedItem is DocumentOfferHistoryDefinition && (this.definitionsList.SelectedItem as DocumentOfferHistoryDefinition).PersistanceState == ePersistanceState.Unchanged)
                        e.CanExecute = true;
                }
                else if ((e.Command == ResonanceCommands.RemoveItem) && e.Parameter is AttributeParameter)
                {
                    // Removing an attribute is enabled only when the command parameter is an
                    // AttributeParameter, matching the check in CommandBinding_Executed.
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Dispatches each routed command to its page method. Exceptions, including rethrown user
        /// exceptions, go to the UI exception handler instead of leaving the event handler.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.AddNewItem)
                {
                    Control_AddNewItem();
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
                    Control_DeleteItems();
                }
                else if (e.Command == ResonanceCommands.CloneItem)
                {
                    Control_CloneDefinition();
                }
                else if ((e.Command == ResonanceCommands.RemoveItem) && e.Parameter is AttributeParameter)
                {
                    Control_RemoveAttribute((AttributeParameter)e.Parameter);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// Cancels the rule choice when the chosen object is not a DocumentDatabaseDecision and
        /// shows a warning. A null choice is let through, so the current rule can still be cleared.
        /// </summary>
        private void globalContactRuleChooser_BeforeChosenItemChanged(object sender, CancelSerializorObjectRoutedEventArgs e)
        {
            try
            {
                if (e.SerializorObject != null && !(e.SerializorObject is DocumentDatabaseDecision))
                {
                    // Decision will not be configured as it is not a "No SQL" Selection Rule.
                    e.Cancel = true;
                    UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.TheRuleCannotBeUsedAsItIsNotANoSQLSelectionRule);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Resets the cursor whatever happened in the handler.
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }
        
        #endregion        
        
        /// <summary>
        /// Offers a copy effect only when the dragged data carries the "Attribute" type, and shows
        /// no-drop otherwise. The event is marked handled in both cases, so no other handler
        /// changes the effect.
        /// </summary>
        private void attributesList_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute"))
                {
                    e.Effects = DragDropEffects.Copy;
                    e.Handled = true;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Adds each dropped AttributeParameter that the selected definition does not already
        /// contain, then reports in the status bar how many items were rejected.
        /// </summary>
        private void attributesList_Drop(object sender, DragEventArgs e)
        {
            try
            {
                if (DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute"))
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                    List<PelneRex.Resonance.Attribute.IAttribute> droppedItems = DragDropHelper.GetDataObjectSerializorObjects<PelneRex.Resonance.Attribute.IAttribute>(e.Data, "Attribute");
                    DocumentOfferHistoryDefinition definition = (DocumentOfferHistoryDefinition)this.definitionsList.SelectedItem;
                    
                    // The counter starts at the number of dropped items and is decremented for
                    // each one added. After the loop it therefore counts every item not added:
                    // non-parameter attributes, duplicates, and all items when no definition is
                    // selected.
                    int numberOfDropAttributes = droppedItems.Count;
                    int numberOfIncorrectAttributes = 0;

                    foreach (PelneRex.Resonance.Attribute.IAttribute droppedItem in droppedItems)
                    {
                        PelneRex.Resonance.Attribute.AttributeParameter collectionAttribute = droppedItem as PelneRex.Resonance.Attribute.AttributeParameter;
                        if (collectionAttribute != null)
                        {
                            // Do not add already existing attributes.
                            if (definition != null && !definition.Attributes.Contains(droppedItem))
                            {
                                definition.Attributes.Add(collectionAttribute);
                                numberOfDropAttributes--;
                            }
                        }
                        else
                            numberOfIncorrectAttributes++;
                    }

                    // The non-parameter warnings take precedence. For example, dropping 5 items
                    // where 1 is not a parameter, 2 already exist and 2 are added leaves the
                    // counters at 1 and 3, and only the non-parameter message is shown. Dropping 3
                    // parameters where 1 already exists leaves the counter at 1 and shows the
                    // single "already exists" message.
                    if (numberOfIncorrectAttributes == 1)
                        UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.AttributeCouldNotBeAddedAsItIsNotAParameterAttribute);
                    else if (numberOfIncorrectAttributes > 1)
                        UIHelper.SetWarningStatusBarText(String.Format(PelneRex.Client.Globalization.Shared.AttributesCouldNotBeAddedAsTheyAreNotParameterAttributesWithFormat, numberOfIncorrectAttributes));
                    else if (numberOfDropAttributes == 1)
                        UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.OneAttributeWasNotAddedAsItAlreadyExists);
                    else if (numberOfDropAttributes > 1)
                        UIHelper.SetWarningStatusBarText(String.Format(PelneRex.Client.Globalization.Shared.AttributesWereNotAddedAsTheyAlreadyExistWithFormat, numberOfDropAttributes));
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Clears the wait cursor set for the drop, even when reading the dropped data
                // throws.
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }
    }

}
