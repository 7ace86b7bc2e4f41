/*
 * Provides the administration page for editing customer views: a list of views, a tree of each
 * selected view's attribute groups and attributes, and commands to add, delete, clone, reorder,
 * export, reload and save them. The base page's SourceCollection holds the working CustomerViews
 * collection, which Refresh and SaveChanges load from the current session and bind to
 * customerViewsList. Routed commands reach CommandBinding_CanExecute, which enables them from the
 * selection and the command parameter, and CommandBinding_Executed, which dispatches them to the
 * Control_ helpers. Selecting a view builds a CustomerViewViewModel whose children feed the tree.
 * SaveChanges records which groups were expanded so that the selection handler can expand them
 * again after the reload.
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
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Administration;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.SingleView;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRexClient = PelneRex.Client.Globalization.Shared;

namespace PelneRex.Resonance.Client.AdministrationPages;
using Shared = global::PelneRex.Shared;

/// <summary>
/// Interaction logic for CustomerViewAdminPage.xaml
/// </summary>
[ResonancePlugin(
    "f65b2f28-bc7e-43d7-823a-f0bb2e58173b",
    TitleKey = "PelneRex.Client.Globalization.Shared.CustomerViews",
    Type = "AdminPage",
    XAMLFileName = "pack://application:,,,/PelneRex.Client;component/AdministrationPages/CustomerViewAdminPage.xaml",
    Icon = "/PelneRex.Client;component/images/wizard_64.png"
    )]
public partial class CustomerViewAdminPage : AdministrationBasePage
{
    #region Fields

    /// <summary>
    /// Set by SaveChanges to the ID of the view that was selected at save time.
    /// customerViewsList_OnSelectionChanged clears it once it has re-expanded that view's groups;
    /// null means there is nothing to restore.
    /// </summary>
    private Guid? _lastCustomerViewIDToExpand;
    /// <summary>
    /// IDs of the attribute groups that were expanded at save time. It is only read together with
    /// _lastCustomerViewIDToExpand, and both are cleared at the same time.
    /// </summary>
    private List<Guid>? _lastExpandedCustomerViewGroupIDs;

    /// <summary>
    /// True while SaveChanges rebinds the list. The selection changes raised by replacing
    /// ItemsSource and clearing SelectedItem then do not build a view model for a passing
    /// selection.
    /// </summary>
    private bool _suppressUIEvents = false;

    #endregion

    #region Constructors

    /// <summary>
    /// Builds the XAML content, then sets infoPanel's height and width to NaN, which WPF treats as
    /// Auto, so the panel sizes to its content.
    /// </summary>
    public CustomerViewAdminPage()
    {

        InitializeComponent();
        infoPanel.Height = double.NaN;
        infoPanel.Width = double.NaN;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Typed access to the base page's SourceCollection. Each read also sorts the collection by
    /// Name ascending, so every caller gets it in name order. It returns null when SourceCollection
    /// is null or of another type. The setter stores the value without sorting.
    /// </summary>
    private CustomerViews? CurrentCustomerViews
    {
        get
        {
            if (SourceCollection != null && SourceCollection is CustomerViews)
            {
                CollectionViewHelper.ApplySorting(SourceCollection, "Name", ListSortDirection.Ascending);
                return SourceCollection as CustomerViews;
            }

            return null;
        }
        set
        {
            SourceCollection = value;
        }
    }

    /// <summary>
    /// The single selected CustomerView, or null when nothing or more than one item is selected.
    /// Promote, demote, clone, export, group adding, item removal and the selection handler all
    /// rely on this single-selection rule.
    /// </summary>
    private CustomerView? SelectedCustomerView
    {
        get
        {
            if (customerViewsList != null && customerViewsList.SelectedItems.Count == 1)
            {
                return (CustomerView)customerViewsList.SelectedItem;
            }

            return null;
        }
    }

    private CustomerViewViewModel? _selectedCustomerViewViewModel = null;
    /// <summary>
    /// View model of the selected view; its Children are the attribute-group view models shown in
    /// the tree. It is assigned in customerViewsList_OnSelectionChanged. The setter ignores the
    /// same reference and otherwise raises PropertyChanged so that bindings pick up the new tree.
    /// </summary>
    public CustomerViewViewModel? SelectedCustomerViewViewModel
    {
        get
        {
            return _selectedCustomerViewViewModel;
        }
        set
        {
            if (_selectedCustomerViewViewModel == value)
            {
                return;
            }
            _selectedCustomerViewViewModel = value;
            RaisePropertyChanged("SelectedCustomerViewViewModel");
        }
    }

    private Process.Dataflow.DataflowTemplateDefinitions? _outputDefinitions = null;
    /// <summary>
    /// Dataflow definitions offered as outputs, loaded by InitialiseAfterShown only in SQL database
    /// mode. A non-null value is sorted by Name before PropertyChanged is raised.
    /// </summary>
    public Process.Dataflow.DataflowTemplateDefinitions? OutputDefinitions
    {
        get
        {
            return _outputDefinitions;
        }
        set
        {
            if (_outputDefinitions == value)
            {
                return;
            }
            _outputDefinitions = value;
            if (_outputDefinitions != null)
            {
                CollectionViewHelper.ApplySorting(OutputDefinitions, "Name", ListSortDirection.Ascending);
            }
            RaisePropertyChanged("OutputDefinitions");
        }
    }

    private Process.DocumentAudiences.DocumentOfferHistoryDefinitions? _noSQLOutputDefinitions = null;
    /// <summary>
    /// Counterpart of OutputDefinitions for sessions that are not in SQL mode. It is loaded from
    /// DocumentOfferHistoryDefinitions and sorted by Name in the same way.
    /// </summary>
    public Process.DocumentAudiences.DocumentOfferHistoryDefinitions? NoSQLOutputDefinitions
    {
        get
        {
            return _noSQLOutputDefinitions;
        }
        set
        {
            if (_noSQLOutputDefinitions == value)
            {
                return;
            }
            _noSQLOutputDefinitions = value;
            if (_noSQLOutputDefinitions != null)
            {
                CollectionViewHelper.ApplySorting(NoSQLOutputDefinitions, "Name", ListSortDirection.Ascending);
            }
            RaisePropertyChanged("NoSQLOutputDefinitions");
        }
    }

    public override string AddNewItemButtonToolTip
    {
        get
        {
            return PelneRexClient.CreateNewCustomerView;
        }
    }

    public override string DeleteItemsButtonToolTip
    {
        get
        {
            return PelneRexClient.DeleteSelectedCustomerView;
        }
    }

    public override string SaveChangesButtonToolTip
    {
        get
        {
            return PelneRexClient.SaveChangesToCustomerViews;
        }
    }

    /// <summary>
    /// Tells the base page to show an export item. The enabling and handling of
    /// AdministrationCommands.ExportItem are in the command bindings below.
    /// </summary>
    public override bool IsExportItemVisible
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Permission names this page requires; each read returns a new list with one entry.
    /// </summary>
    public static List<string> RequiredSpecificPermissions
    {
        get
        {
            return
            [
                "Configuration - Customer views",
            ];
        }
    }

    #endregion

    #region Overridden methods

    /// <summary>
    /// Builds a new Clone button on each read of the property. Its CloneItem command targets
    /// customerViewsList, so its CanExecute and Executed are routed from the list. In
    /// CommandBinding_CanExecute, CloneItem is enabled only for a single selected view in the
    /// Unchanged state.
    /// </summary>
    public override List<Button> AdditionalButtons
    {
        get
        {
            var additionalButtons = new List<Button>();

            Button cloneButton = new()
            {
                Command = ResonanceCommands.CloneItem,
                CommandTarget = customerViewsList,
                ToolTip = PelneRexClient.CreateCloneOfTheSelectedCustomerView
            };
            // The button content pairs a copy icon, 20 pixels high and loaded from a pack URI in
            // the client assembly, with a localized caption set 4 pixels to its right.
            BulletDecorator cloneBullet = new()
            {
                Bullet = new Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/PelneRex.Client;component/images/copy_64.png")),
                    Height = 20,
                },
                Child = new TextBlock()
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    Text = PelneRexClient.CloneSelectedCustomerView,
                    Margin = new Thickness(4, 0, 0, 0)
                }
            };
            cloneButton.Content = cloneBullet;
            additionalButtons.Add(cloneButton);
            return additionalButtons;
        }
    }

    /// <summary>
    /// Runs after the page is displayed. It loads the output definitions that match the session's
    /// database mode and restores the splitter position. It then loads the customer views through
    /// Refresh, or, when the base page already holds a collection, only binds that collection to
    /// the list. Any failure is rethrown wrapped as an initialisation exception.
    /// </summary>
    public override void InitialiseAfterShown()
    {
        try
        {
            // Get the definitions that can be output.
            if (CurrentSession.ClientSummary.DatabaseMode == PelneRex.Shared.ClientAccess.ClientDatabaseMode.SQL)
            {
                // In SQL mode only OutputDefinitions is filled, and NoSQLOutputDefinitions stays
                // null; the else branch does the reverse.
                OutputDefinitions = (Process.Dataflow.DataflowTemplateDefinitions?)CurrentSession.GetObjectCollection(typeof(Process.Dataflow.DataflowTemplateDefinitions), false);
            }
            else
            {
                NoSQLOutputDefinitions = (Process.DocumentAudiences.DocumentOfferHistoryDefinitions?)CurrentSession.GetObjectCollection(typeof(Process.DocumentAudiences.DocumentOfferHistoryDefinitions), false);
            }
            // Restores the row split under the "CustomerView" key, the same key that
            // OnIsClosingChanged saves with.
            ApplyGridSplitterPosition("CustomerView", topRowDefinition, bottomRowDefinition);

            // CurrentCustomerViews is null when no collection has been loaded yet; Refresh then
            // fetches one and binds it.
            if (CurrentCustomerViews == null)
            {
                Refresh();
            }
            else
            {
                customerViewsList.ItemsSource = CurrentCustomerViews;
            }
        }
        catch (Exception ex)
        {
            throw AdministrationPagePelneRexException.FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown(ex);
        }
    }

    /// <summary>
    /// Reloads the views from the session and clears the selection. CheckForChanges runs first, and
    /// a false result returns without reloading. The wait cursor is reset in finally, including
    /// when the reload throws.
    /// </summary>
    public override void Refresh()
    {
        try
        {
            if (!CheckForChanges())
            {
                return;
            }

            Mouse.OverrideCursor = Cursors.Wait;
            CurrentCustomerViews = (CustomerViews)CurrentSession.GetObjectCollectionCopy(typeof(CustomerViews));
            customerViewsList.ItemsSource = CurrentCustomerViews;
            // Starts the reloaded list with no selection.
            customerViewsList.SelectedItem = null;
        }
        catch (Exception ex)
        {
            throw AdministrationPagePelneRexException.FailedToRefreshPage(ex);
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// When the closing state changes, saves the splitter position under the "CustomerView" key
    /// that InitialiseAfterShown reads back. Failures are reported through the UI exception handler
    /// rather than thrown.
    /// </summary>
    protected override void OnIsClosingChanged()
    {
        try
        {
            SaveGridSplitterPosition("CustomerView", mainGrid, topRowDefinition, bottomRowDefinition);
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Validates and saves the working collection. It returns true when the save succeeds or when
    /// no collection is loaded. It returns false when validation issues exist (after showing them)
    /// or when UpdateObjectCollection returns null. After a successful save it records the selected
    /// view and its expanded groups, reloads the collection with UI events suppressed, reselects
    /// the same view by ID and sets the status bar. A UserException passes through unchanged; any
    /// other exception is wrapped as a save failure.
    /// </summary>
    public override bool SaveChanges()
    {
        try
        {
            if (CurrentCustomerViews != null)
            {
                // An empty issue list is the only path to the server update.
                var issues = CurrentSession.SessionObjects.CollectionValidationIssues(CurrentCustomerViews);
                if (issues.Count == 0)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    var result = CurrentSession.UpdateObjectCollection(CurrentCustomerViews);
                    if (result != null)
                    {
                        Guid? selectedItemID = null;
                        // Captures the selected ID before the reload, because the list's items are
                        // replaced below.
                        if (customerViewsList.SelectedItem is CustomerView)
                        {
                            selectedItemID = (customerViewsList.SelectedItem as CustomerView)?.ID;
                        }
                        // Expansion state is kept only when a view is selected and its view model
                        // has children. For example, a view with groups A (expanded) and B
                        // (collapsed) stores the view's ID and the list [A's ID]. Otherwise any
                        // earlier saved state is cleared.
                        if (selectedItemID != null && SelectedCustomerViewViewModel != null && SelectedCustomerViewViewModel.Children != null && SelectedCustomerViewViewModel.Children.Any())
                        {
                            _lastCustomerViewIDToExpand = SelectedCustomerViewViewModel.AttachedView.ID;
                            _lastExpandedCustomerViewGroupIDs = SelectedCustomerViewViewModel.Children.Where(child => child.IsExpanded).Select(child => child.ID).ToList();
                        }
                        else
                        {
                            _lastCustomerViewIDToExpand = null;
                            _lastExpandedCustomerViewGroupIDs = null;
                        }
                        // While the flag is set, customerViewsList_OnSelectionChanged ignores the
                        // selection changes caused by rebinding and clearing SelectedItem. The
                        // flag is reset before the reselection so that the reselection builds the
                        // view model and restores the expansion.
                        _suppressUIEvents = true;
                        CurrentCustomerViews = (CustomerViews)CurrentSession.GetObjectCollectionCopy(typeof(CustomerViews));
                        customerViewsList.ItemsSource = CurrentCustomerViews;
                        customerViewsList.SelectedItem = null;
                        _suppressUIEvents = false;
                        if (selectedItemID != null)
                        {
                            // Looks up the view by ID in the reloaded collection. If it is no
                            // longer there, FirstOrDefault yields null and that null is passed to
                            // SelectItem.
                            CustomerView? selectedCustomerView = CurrentCustomerViews.Where(location => location.ID == selectedItemID).FirstOrDefault();
                            CollectionViewHelper.SelectItem(customerViewsList.ItemsSource, selectedCustomerView);
                        }
                        UIHelper.SetStatusBarText(PelneRexClient.ChangesToCustomerViewsHaveBeenSaved);
                        return true;
                    }
                }
                else
                {
                    RPDialog.Show(PelneRexClient.ValidationIssues, PelneRexClient.OneOrMoreOfCustomerViewsCannotBeSavedDueToFollowingIssuesWithColon, issues, PelneRexClient.PleaseCorrectTheseIssuesBeforeTryingAgain, MessageBoxButton.OK, icon: MessageBoxImage.Information);
                }

                // Reached when validation failed or when the update returned null.
                return false;
            }

            return true;
        }
        catch (UserException)
        {
            throw;
        }
        catch (Exception ex)
        {
            throw AdministrationPageUserException.FailedToSaveChangesToServer(ex);
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    #endregion

    #region Implemented methods

    /// <summary>
    /// Handles parameters broadcast from elsewhere in the client. Only a "fileRollForwardComplete"
    /// entry holding a Guid is acted on. Other keys, other value types and a null dictionary are
    /// ignored.
    /// </summary>
    public override void OnBroadcastParameters(Dictionary<string, object>? parameters)
    {
        try
        {
            if (parameters != null)
            {
                if (parameters.ContainsKey("fileRollForwardComplete") && parameters["fileRollForwardComplete"] is Guid)
                {
                    // A refresh happens only when the broadcast ID matches this collection; with no
                    // collection or no VersionControlID yet, nothing matches.
                    if ((Guid)parameters["fileRollForwardComplete"] == CurrentCustomerViews?.VersionControlID)
                    {
                        Refresh();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw AdministrationPagePelneRexException.FailedToHandleBroadcastedParameters(ex);
        }
    }

    #endregion

    #region Commands

    /// <summary>
    /// Decides which commands are enabled. WPF starts e.CanExecute as false and this method only
    /// ever sets it to true, so any command or parameter not matched below stays disabled.
    /// Exceptions go to the UI handler instead of propagating.
    /// </summary>
    private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        try
        {
            // Add, save and reload are always available.
            if (e.Command == AdministrationCommands.AddNewItem ||
                e.Command == AdministrationCommands.CommitChanges ||
                e.Command == AdministrationCommands.ReloadItems)
            {
                e.CanExecute = true;
            }
            else if (e.Command == AdministrationCommands.DeleteItems)
            {
                // Delete accepts any number of selected views, while the other view-level commands
                // need exactly one.
                if (customerViewsList.SelectedItems.Count > 0)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.AddNewItem)
            {
                // For ResonanceCommands.AddNewItem the parameter picks the target. The string
                // "AttributeGroup" adds a group, while a group or attribute view model adds an
                // attribute (see CommandBinding_Executed).
                if (e.Parameter is string && (string)e.Parameter == "AttributeGroup")
                {
                    e.CanExecute = true;
                }
                else if (e.Parameter is CustomerViewAttributeGroupViewModel || e.Parameter is CustomerViewAttributeViewModel)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.RemoveItem)
            {
                if (attributeGroupsTreeView != null && attributeGroupsTreeView.SelectedItem != null)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == ResonanceCommands.PromoteItem && SelectedCustomerView != null)
            {
                // Promotion is enabled only when the owning collection reports that the item can
                // move. That collection is the view's AttributeGroups for a group, and the parent
                // group's ViewAttributes for an attribute that has a Parent.
                if (e.Parameter is CustomerViewAttributeGroupViewModel || e.Parameter is CustomerViewAttributeViewModel)
                {
                    if (e.Parameter is CustomerViewAttributeGroupViewModel && SelectedCustomerView.AttributeGroups.CanPromote((e.Parameter as CustomerViewAttributeGroupViewModel)!.AttachedGroup))
                    {
                        e.CanExecute = true;
                    }
                    else if (e.Parameter is CustomerViewAttributeViewModel && (e.Parameter as CustomerViewAttributeViewModel)!.Parent != null && (e.Parameter as CustomerViewAttributeViewModel)!.Parent.AttachedGroup.ViewAttributes.CanPromote((e.Parameter as CustomerViewAttributeViewModel)!.AttachedAttribute))
                    {
                        e.CanExecute = true;
                    }
                }
            }
            else if (e.Command == ResonanceCommands.DemoteItem && SelectedCustomerView != null)
            {
                if (e.Parameter is CustomerViewAttributeGroupViewModel || e.Parameter is CustomerViewAttributeViewModel)
                {
                    // Same rule as promotion, using CanDemote instead.
                    if (e.Parameter is CustomerViewAttributeGroupViewModel && SelectedCustomerView.AttributeGroups.CanDemote((e.Parameter as CustomerViewAttributeGroupViewModel)!.AttachedGroup))
                    {
                        e.CanExecute = true;
                    }
                    else if (e.Parameter is CustomerViewAttributeViewModel && (e.Parameter as CustomerViewAttributeViewModel)!.Parent != null && (e.Parameter as CustomerViewAttributeViewModel)!.Parent.AttachedGroup.ViewAttributes.CanDemote((e.Parameter as CustomerViewAttributeViewModel)!.AttachedAttribute))
                    {
                        e.CanExecute = true;
                    }
                }
            }
            else if (e.Command == ResonanceCommands.CloneItem && SelectedCustomerView != null && SelectedCustomerView.PersistanceState == ePersistanceState.Unchanged)
            {
                // Clone needs a single selected view in the Unchanged state, so views with unsaved
                // additions or edits cannot be cloned.
                e.CanExecute = true;
            }
            else if (e.Command == AdministrationCommands.ExportItem && SelectedCustomerView != null && SelectedCustomerView.PersistanceState == ePersistanceState.Unchanged)
            {
                // Export likewise needs a single selected view in the Unchanged state.
                e.CanExecute = true;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Dispatches executed commands to their handlers. Exceptions, including the UserExceptions
    /// thrown by the Control_ helpers, are reported through the UI exception handler.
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
                SaveChanges();
            }
            else if (e.Command == AdministrationCommands.ReloadItems)
            {
                Refresh();
            }
            else if (e.Command == AdministrationCommands.DeleteItems)
            {
                Control_DeleteItems();
            }
            else if (e.Command == ResonanceCommands.AddNewItem)
            {
                if (e.Parameter is string && (string)e.Parameter == "AttributeGroup")
                {
                    Control_AddNewAttributeGroup();
                }
                else if (e.Parameter is CustomerViewAttributeGroupViewModel)
                {
                    Control_AddNewAttribute(e.Parameter as CustomerViewAttributeGroupViewModel);
                }
                else if (e.Parameter is CustomerViewAttributeViewModel)
                {
                    // An attribute parameter adds a sibling, placing the new attribute in that
                    // attribute's parent group. A null Parent reaches Control_AddNewAttribute as
                    // null, and nothing is added.
                    var parent = (e.Parameter as CustomerViewAttributeViewModel)!.Parent;
                    Control_AddNewAttribute(parent);
                }
            }
            else if (e.Command == ResonanceCommands.RemoveItem)
            {
                Control_RemoveSelectedAttributeItem();
            }
            else if (e.Command == ResonanceCommands.PromoteItem)
            {
                if (e.Parameter is CustomerViewAttributeGroupViewModel || e.Parameter is CustomerViewAttributeViewModel)
                {
                    // The two as-casts leave exactly one of these variables non-null. That one
                    // decides between moving a group within the view and moving an attribute
                    // within its group.
                    var attributeGroupViewModel = e.Parameter as CustomerViewAttributeGroupViewModel;
                    var attributeViewModel = e.Parameter as CustomerViewAttributeViewModel;
                    if (attributeGroupViewModel != null)
                    {
                        SelectedCustomerView!.AttributeGroups.PromoteObject(attributeGroupViewModel.AttachedGroup);
                        // Re-sorts the group view models by Order so that the tree shows the move.
                        CollectionViewHelper.ApplySorting(SelectedCustomerViewViewModel!.Children, "Order", ListSortDirection.Ascending);
                    }
                    else if (attributeViewModel != null && attributeViewModel.Parent != null)
                    {
                        attributeViewModel.Parent.AttachedGroup.ViewAttributes.PromoteObject(attributeViewModel.AttachedAttribute);
                        // Re-sorts only the parent group's attribute view models; the other groups
                        // are untouched.
                        CollectionViewHelper.ApplySorting(attributeViewModel.Parent.Children, "Order", ListSortDirection.Ascending);
                    }
                }
            }
            else if (e.Command == ResonanceCommands.DemoteItem)
            {
                if (e.Parameter is CustomerViewAttributeGroupViewModel || e.Parameter is CustomerViewAttributeViewModel)
                {
                    var attributeGroupViewModel = e.Parameter as CustomerViewAttributeGroupViewModel;
                    var attributeViewModel = e.Parameter as CustomerViewAttributeViewModel;
                    if (attributeGroupViewModel != null)
                    {
                        // Mirror of the promote branch, using DemoteObject.
                        SelectedCustomerView!.AttributeGroups.DemoteObject(attributeGroupViewModel.AttachedGroup);
                        CollectionViewHelper.ApplySorting(SelectedCustomerViewViewModel!.Children, "Order", ListSortDirection.Ascending);
                    }
                    else if (attributeViewModel != null && attributeViewModel.Parent != null)
                    {
                        attributeViewModel.Parent.AttachedGroup.ViewAttributes.DemoteObject(attributeViewModel.AttachedAttribute);
                        CollectionViewHelper.ApplySorting(attributeViewModel.Parent.Children, "Order", ListSortDirection.Ascending);
                    }
                }
            }
            else if (e.Command == ResonanceCommands.CloneItem)
            {
                Control_CloneCustomerView();
            }
            else if (e.Command == AdministrationCommands.ExportItem)
            {
                Control_ExportConfigurationItem(e);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Adds a new view with a name made unique within CurrentCustomerViews and gives it a default
    /// audience definition. It then selects the new view and scrolls it into view. When
    /// ClientSession.IsInAnyNoSQLDatabaseMode is false, AudienceDefinition comes from the dataflow
    /// template definitions; otherwise NoSQLAudienceDefinition comes from the document offer
    /// history definitions. Failures are wrapped as a create-view exception.
    /// </summary>
    private void Control_AddNewItem()
    {
        try
        {
            var newItem = new CustomerView
            {
                Name = CollectionHelper.GetUniqueName(PelneRexClient.NewCustomerView, CurrentCustomerViews!, true)
            };
            if (!ClientSession.IsInAnyNoSQLDatabaseMode)
            {
                var audienceDefinitions = (Process.Dataflow.DataflowTemplateDefinitions?)PageHost!.CurrentSession.GetObjectCollection(typeof(Process.Dataflow.DataflowTemplateDefinitions), false);
                if (audienceDefinitions != null)
                {
                    newItem.AudienceDefinition = audienceDefinitions.GetDefault(false);
                }
            }
            else 
            {
                var noSQLAudienceDefinitions = (Process.DocumentAudiences.DocumentOfferHistoryDefinitions?)CurrentSession.GetObjectCollection(typeof(Process.DocumentAudiences.DocumentOfferHistoryDefinitions), false);
                if (noSQLAudienceDefinitions != null)
                {
                    newItem.NoSQLAudienceDefinition = noSQLAudienceDefinitions.GetDefault(false);
                }
            }
            // Adding to the bound collection puts the item in the list before SelectItem and
            // ScrollIntoView look for it.
            CurrentCustomerViews!.Add(newItem);
            CollectionViewHelper.SelectItem(customerViewsList.ItemsSource, newItem);
            customerViewsList.ScrollIntoView(newItem);
        }
        catch (Exception ex)
        {
            throw AdministrationPageUserException.FailedToCreateNewCustomerView(ex);
        }
    }

    /// <summary>
    /// Handles deletion of the selected views. A view that is not in the Added state is flagged
    /// Deleted and stays in the collection. A view still in the Added state was never stored, so it
    /// is removed from the collection outright. The selection is cleared afterwards.
    /// </summary>
    private void Control_DeleteItems()
    {
        try
        {
            // Copies the selection to a list first, because removing items inside the loop would
            // change SelectedItems while it is being enumerated.
            List<CustomerView> selectedItems = customerViewsList.SelectedItems.Cast<CustomerView>().Select(customerView => customerView).ToList();
            foreach (var item in selectedItems)
            {
                if (item.PersistanceState != ePersistanceState.Added)
                {
                    item.PersistanceState = ePersistanceState.Deleted;
                    continue;
                }

                CurrentCustomerViews!.Objects.Remove(item);
            }

            customerViewsList.SelectedItem = null;
        }
        catch (Exception ex)
        {
            throw AdministrationPageUserException.FailedToDeleteSelectedCustomerViews(ex);
        }
    }


    /// <summary>
    /// Adds a group to the selected view with the PropertiesView view type and the CustomerDetails
    /// group type, named uniquely among its groups. It then finds the new group's view model among
    /// SelectedCustomerViewViewModel.Children by ID and selects and expands it. If no matching view
    /// model is found, the group is added without being selected. Does nothing unless exactly one
    /// view is selected.
    /// </summary>
    private void Control_AddNewAttributeGroup()
    {
        try
        {
            if (SelectedCustomerView != null)
            {
                var newGroup = new CustomerViewAttributeGroup {
                    Name = CollectionHelper.GetUniqueName(PelneRexClient.NewGroup, SelectedCustomerView.AttributeGroups, true),
                    ViewType = AttributeGroupViewType.PropertiesView,
                    GroupType = AttributeGroupType.CustomerDetails
                };
                SelectedCustomerView.AttributeGroups.Add(newGroup);
                var newGroupViewModel = SelectedCustomerViewViewModel!.Children.Where(attributeGroup => attributeGroup.AttachedGroup.ID == newGroup.ID).FirstOrDefault();
                if (newGroupViewModel != null)
                {
                    newGroupViewModel.IsSelected = true;
                    newGroupViewModel.IsExpanded = true;
                }
            }
        }
        catch (Exception ex)
        {
            throw AdministrationPageUserException.FailedToAddNewCustomerViewAttributeGroup(ex);
        }
    }

    /// <summary>
    /// Adds an attribute of type Other to the given group. When the new attribute's view model can
    /// be found by ID, the group is expanded and that view model selected. A null group does
    /// nothing.
    /// </summary>
    private void Control_AddNewAttribute(CustomerViewAttributeGroupViewModel? parentGroupViewModel)
    {
        try
        {
            if (parentGroupViewModel != null)
            {
                var newAttribute = new CustomerViewAttribute {
                    AttributeType = AttributeType.Other
                };
                parentGroupViewModel.AttachedGroup.ViewAttributes.Add(newAttribute);
                var newAttributeViewModel = parentGroupViewModel.Children.Where(attribute => attribute.AttachedAttribute.ID == newAttribute.ID).FirstOrDefault();
                if (newAttributeViewModel != null)
                {
                    parentGroupViewModel.IsExpanded = true;
                    newAttributeViewModel.IsSelected = true;
                }
            }
        }
        catch (Exception ex)
        {
            throw AdministrationPageUserException.FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup(ex);
        }
    }

    /// <summary>
    /// Removes whatever the tree has selected. A group is removed from the selected view's
    /// AttributeGroups, and an attribute from the ViewAttributes of its ParentGroup. An attribute
    /// whose ParentGroup is null is left in place.
    /// </summary>
    private void Control_RemoveSelectedAttributeItem()
    {
        try
        {
            if (SelectedCustomerView != null && attributeGroupsTreeView != null && attributeGroupsTreeView.SelectedItem != null)
            {
                if (attributeGroupsTreeView.SelectedItem is CustomerViewAttributeGroupViewModel)
                {
                    SelectedCustomerView.AttributeGroups.Remove((attributeGroupsTreeView.SelectedItem as CustomerViewAttributeGroupViewModel)!.AttachedGroup);
                }
                else if (attributeGroupsTreeView.SelectedItem is CustomerViewAttributeViewModel)
                {
                    var attribute = (attributeGroupsTreeView.SelectedItem as CustomerViewAttributeViewModel)!.AttachedAttribute;
                    if (attribute.ParentGroup != null)
                    {
                        attribute.ParentGroup.ViewAttributes.Remove(attribute);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw AdministrationPageUserException.FailedToRemoveSelectedItem(ex);
        }
    }

    /// <summary>
    /// Clones the selected view with CopySerializorObject and links the clone to the session
    /// objects. It then gives the clone a unique name, clears IsDefault, and adds, selects and
    /// scrolls to it. With no single selection it throws the no-selection UserException, which the
    /// UserException catch rethrows as it is instead of wrapping it.
    /// </summary>
    private void Control_CloneCustomerView()
    {
        try
        {
            if (SelectedCustomerView != null)
            {
                var clone = (CustomerView)SelectedCustomerView.CopySerializorObject(true, true, false);
                clone.UpdateFromSessionObjects(CurrentSession.SessionObjects);
                clone.Name = CollectionHelper.GetUniqueName(clone.Name, CurrentCustomerViews!, true);
                clone.IsDefault = false;
                CurrentCustomerViews!.Add(clone);
                CollectionViewHelper.SelectItem(customerViewsList.ItemsSource, clone);
                customerViewsList.ScrollIntoView(clone);
            }
            else
            {
                throw AdministrationPageUserException.NoCustomerViewHasBeenSelectedToClone();
            }
        }
        catch (UserException)
        {
            throw;
        }
        catch (Exception ex)
        {
            throw AdministrationPageUserException.FailedToCloneSelectedCustomerView(ex);
        }
    }

    /// <summary>
    /// Asks for a folder, then builds an export definition for the selected view and submits it as
    /// a client job. Cancelling the dialog, an empty path or no selection ends without any action.
    /// An invalid definition shows its validation issues instead of being submitted, or a generic
    /// message when it yields no lines. Errors go to the UI exception handler.
    /// </summary>
    private void Control_ExportConfigurationItem(ExecutedRoutedEventArgs e)
    {
        try
        {
            // The WinForms folder dialog is disposed by the using block after its path has been
            // read.
            using (var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog
            {
                UseDescriptionForTitle = true,
                Description = "Choose the folder to which to save the exported file"
            })
            {
                var result = folderBrowserDialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK &&
                    !string.IsNullOrEmpty(folderBrowserDialog.SelectedPath) &&
                    SelectedCustomerView != null)
                {
                    var customerView = SelectedCustomerView;
                    if (customerView != null)
                    {
                        var folderPath = folderBrowserDialog.SelectedPath;
                        var definition = new ConfigurationItemExportDefinition<PelneRex.Resonance.Process.SingleView.CustomerViews>
                        {
                            Name = "Export Customer view",
                            Description = "Export Customer view to selected folder: [" + folderPath + "]",
                            ItemID = customerView.ID,
                            ItemName = customerView.Name,
                            ItemType = "Customer view",
                            Folder = folderPath
                        };

                        if (!definition.IsValid)
                        {
                            // Splits the definition's ValidationIssues into lines; an empty result
                            // selects the generic message below.
                            var validationIssues = UIHelper.GetAsLines(definition.ValidationIssues);
                            if (validationIssues.Length > 0)
                            {
                                RPDialog.Show(
                                    PelneRexClient.ExportValidation,
                                    String.Format(PelneRexClient.ExportCannotBeCreatedDueToFollowingWithFormat, validationIssues),
                                    MessageBoxButton.OK,
                                    icon: MessageBoxImage.Information);
                            }
                            else
                            {
                                RPDialog.Show(
                                    PelneRexClient.ExportValidation,
                                    PelneRexClient.ExportCannotBeCreatedAsItIsNotValid,
                                    MessageBoxButton.OK,
                                    icon: MessageBoxImage.Information);
                            }
                        }
                        else
                        {
                            // Submits the job under the definition's ID. The returned job is cast
                            // to ConfigurationItemExportJobViewModel so that the chosen folder can
                            // be set on it, and the export is recorded as an audit item.
                            var exportJob = (ConfigurationItemExportJobViewModel)CurrentSession.ClientJobService.SubmitJob(
                                definition.ID,
                                definition,
                                true,
                                true);
                            exportJob.ExportFolderPath = definition.Folder;
                            CurrentSession.AddAuditItem(new Shared.Audit.AuditItemObjectExecution(definition, "Export", definition.JobType));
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

    #region UI

    /// <summary>
    /// Builds a new CustomerViewViewModel for the newly selected view, except while SaveChanges is
    /// rebinding the list. If this is the view that SaveChanges recorded, its previously expanded
    /// groups are expanded again by ID. The recorded state is then cleared so that it is applied
    /// only once. Without a single selection the previous view model is kept.
    /// </summary>
    private void customerViewsList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            if (SelectedCustomerView != null && !_suppressUIEvents)
            {
                SelectedCustomerViewViewModel = new CustomerViewViewModel(SelectedCustomerView);
                if (_lastCustomerViewIDToExpand != null &&
                    _lastExpandedCustomerViewGroupIDs != null &&
                    SelectedCustomerViewViewModel != null &&
                    SelectedCustomerViewViewModel.AttachedView != null &&
                    _lastCustomerViewIDToExpand == SelectedCustomerViewViewModel.AttachedView.ID)
                {
                    var groups = SelectedCustomerViewViewModel.Children.Where(child => _lastExpandedCustomerViewGroupIDs.Contains(child.ID));
                    foreach (var group in groups)
                    {
                        group.IsExpanded = true;
                    }
                    _lastCustomerViewIDToExpand = null;
                    _lastExpandedCustomerViewGroupIDs = null;
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Shows the details tab that matches the tree selection: the group tab for a group, the
    /// attribute tab for an attribute, and the empty tab for anything else, including no selection.
    /// </summary>
    private void attributeGroupsTreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        try
        {
            if (e.NewValue is CustomerViewAttributeGroupViewModel)
            {
                attributeGroupTabItem.IsSelected = true;
            }
            else if (e.NewValue is CustomerViewAttributeViewModel)
            {
                attributeTabItem.IsSelected = true;
            }
            else
            {
                noneTabItem.IsSelected = true;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// When a tree node expands, adds an ascending Order sort to its children's default collection
    /// view. This happens only when the view can sort and has no sort yet, so the same sort is not
    /// added twice.
    /// </summary>
    private void attributeGroupsTreeView_Expanded(object sender, RoutedEventArgs e)
    {
        try
        {
            var treeViewItem = e.OriginalSource as TreeViewItem;
            if (treeViewItem != null)
            {
                var view = CollectionViewSource.GetDefaultView(treeViewItem.ItemsSource);
                if (view != null && view.CanSort && view.SortDescriptions.Count == 0)
                {
                    view.SortDescriptions.Add(new SortDescription("Order", ListSortDirection.Ascending));
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// While attributes are dragged over a group node, selects that group and shows the copy
    /// effect. Other data, or a target whose DataContext is not a group view model, leaves the
    /// event unhandled.
    /// </summary>
    private void attributeGroupTreeViewItem_DragOver(object sender, DragEventArgs e)
    {
        try
        {
            if (DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute"))
            {
                var element = e.OriginalSource as FrameworkElement;
                if (element != null)
                {
                    var attributeGroup = element.DataContext as CustomerViewAttributeGroupViewModel;
                    if (attributeGroup != null)
                    {
                        attributeGroup.IsSelected = true;
                        e.Effects = DragDropEffects.Copy;
                        e.Handled = true;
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
    /// Adds each dropped attribute to the group under the drop point. An attribute must be allowed
    /// within content and supported in database queries; any that are not are listed by name in a
    /// dialog after the drop. If adding one attribute fails, the failure is reported and the loop
    /// goes on with the rest.
    /// </summary>
    private void attributeGroupTreeViewItem_OnDrop(object sender, DragEventArgs e)
    {
        try
        {
            var invalidAttributes = new List<string>();
            if (DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute"))
            {
                Mouse.OverrideCursor = Cursors.Wait;
                var attributes = DragDropHelper.GetDataObjectSerializorObjects<PelneRex.Resonance.Attribute.IAttribute>(e.Data, "Attribute");
                Process.SingleView.CustomerViewAttribute? lastAddedAttribute = null;
                var element = e.OriginalSource as FrameworkElement;
                if (element != null)
                {
                    var attributeGroup = element.DataContext as CustomerViewAttributeGroupViewModel;
                    if (attributeGroup != null)
                    {
                        foreach (var attribute in attributes)
                        {
                            if (attribute.IsAllowedWithinInContent && attribute.IsSupportedInDatabaseQueries)
                            {
                                try
                                {
                                    lastAddedAttribute = new Process.SingleView.CustomerViewAttribute
                                    {
                                        Attribute = attribute
                                    };
                                    attributeGroup.AttachedGroup.ViewAttributes.Add(lastAddedAttribute);
                                }
                                catch (Exception ex)
                                {
                                    AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                                }
                            }
                            else
                            {
                                invalidAttributes.Add(attribute.Name);
                            }
                        }
                        if (lastAddedAttribute != null)
                        {
                            // Only the last attribute that passed the checks is looked up; for
                            // example, dropping three valid attributes selects the third. If its
                            // view model is not found, the group is still expanded.
                            var lastAttributeViewModel = attributeGroup.Children.Where(attribute => attribute.AttachedAttribute.ID == lastAddedAttribute.ID).FirstOrDefault();
                            attributeGroup.IsExpanded = true;
                            if (lastAttributeViewModel != null)
                            {
                                lastAttributeViewModel.IsSelected = true;
                            }
                        }
                    }
                }
                // Asks WPF to re-evaluate CanExecute so that the promote, demote and remove
                // commands reflect the new items.
                CommandManager.InvalidateRequerySuggested();
            }
            if (invalidAttributes.Any())
            {
                // Resets the cursor before the dialog so that the wait cursor is not shown while
                // the list is read; finally resets it again in every case.
                Mouse.OverrideCursor = null;
                RPDialog.Show(
                    PelneRexClient.ExportTemplateDesigner,
                    PelneRexClient.FollowingAttributesCouldNotBeAddedAsTheyDoNotProvideValuesAndCanTBeUsedInDatabaseQueries,
                    invalidAttributes,
                    null,
                    MessageBoxButton.OK,
                    icon: MessageBoxImage.Information);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    private void attributeTreeView_DragOver(object sender, DragEventArgs e)
    {
        try
        {
            // The tools should not be dropped outside of an existing group.
            e.Effects = DragDropEffects.None;
            // Marking the event handled with no effect refuses the drop at this level.
            e.Handled = true;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    #endregion
}
