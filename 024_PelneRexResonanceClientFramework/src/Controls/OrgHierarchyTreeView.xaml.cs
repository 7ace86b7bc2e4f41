/*
 * Shows an organisation structure as a tree of OrgNodeViewModel items, either every hierarchy of a
 * definition, a filtered set of linked nodes, or one selected hierarchy, and lets the user add,
 * remove and rename nodes through routed commands. Changes to the CurrentDefinition,
 * OrganizationNodeFilters or SelectedHierarchy dependency properties rebuild TopOrgNodeViewModels,
 * whose setter re-attaches the check-box listener, re-applies the checked state from SelectedNodes
 * and pushes the override-icon flag down. With AllowMultiSelect, checking a node rebuilds
 * SelectedNodes, and assigning SelectedNodes sets the check boxes again; the AreEventsSuppressed
 * flag keeps this two-way sync from feeding back on itself. DisplayMode switches between two tree
 * views by collapsing one to zero width.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Planning;
using PelneRex.Shared;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Security;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Planning;
using GlobalizationShared = PelneRex.Client.Globalization.Shared;
using PelneRex.Client.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public partial class OrgHierarchyTreeView : UserControl, INotifyPropertyChanged
    {
        #region Public Dependency Properties

        /// <summary>
        /// Dependency property for the SelectedNode routed event
        /// </summary>
        public static readonly RoutedEvent SelectedNodeChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedNodeChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<OrgNodeViewModel>), typeof(OrgHierarchyTreeView));

        /// <summary>
        /// Dependency property for CurrentDefinition
        /// </summary>
        public static readonly DependencyProperty CurrentDefinitionProperty = DependencyProperty.Register(
            "CurrentDefinition",
            typeof(OrganisationDefinition),
            typeof(OrgHierarchyTreeView),
            new UIPropertyMetadata(null, OnCurrentDefinitionChanged));

        /// <summary>
        /// Dependency property for SelectedHierarchy
        /// </summary>
        public static readonly DependencyProperty SelectedHierarchyProperty = DependencyProperty.Register(
            "SelectedHierarchy",
            typeof(OrganisationHierarchy),
            typeof(OrgHierarchyTreeView),
            new UIPropertyMetadata(null, OnSelectedHierarchyChanged));

        /// <summary>
        /// Dependency property for DisplayMode
        /// </summary>
        public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register(
            "DisplayMode",
            typeof(OrgHierarchyTreeViewDisplayMode),
            typeof(OrgHierarchyTreeView),
            new UIPropertyMetadata(OrgHierarchyTreeViewDisplayMode.TopDown, OnDisplayModeChanged));

        /// <summary>
        /// Dependency property for IsReadOnly
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            "IsReadOnly",
            typeof(bool),
            typeof(OrgHierarchyTreeView),
            new UIPropertyMetadata(false, OnIsReadOnlyChanged));

        /// <summary>
        /// Dependency property for IsOverrideIconShown
        /// </summary>
        public static readonly DependencyProperty IsOverrideIconShownProperty = DependencyProperty.Register(
            "IsOverrideIconShown",
            typeof(bool),
            typeof(OrgHierarchyTreeView),
            new UIPropertyMetadata(true, OnIsOverrideIconShownChanged));

        /// <summary>
        /// Dependency property for organization node Filters
        /// </summary>
        public static readonly DependencyProperty OrganizationNodeFiltersProperty = DependencyProperty.Register(
            nameof(OrganizationNodeFilters),
            typeof(List<OrganizationNodeSearchItem>),
            typeof(OrgHierarchyTreeView),
            new UIPropertyMetadata(null, OnOrganizationNodeFiltersChanged));

        /// <summary>
        /// Dependency property for AllowMultiSelect
        /// </summary>
        public static readonly DependencyProperty AllowMultiSelectProperty =
            DependencyProperty.Register("AllowMultiSelect", typeof(bool), typeof(OrgHierarchyTreeView),
                                        new PropertyMetadata(false));

        /// <summary>
        /// Dependency property for SelectedNodes
        /// </summary>
        public static readonly DependencyProperty SelectedNodesProperty =
                DependencyProperty.Register("SelectedNodes", typeof(ObservableCollection<IOrganizationNode>), typeof(OrgHierarchyTreeView),
                                            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedNodesChanged));

        /// <summary>
        /// Runs whenever the bound list is replaced, including by this control's own
        /// SetCurrentValue, and re-applies the check boxes from it.
        /// </summary>
        private static void OnSelectedNodesChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is OrgHierarchyTreeView)
                {
                    (sender as OrgHierarchyTreeView).UpdateCheckedNodes();
                }
            }
            catch (Exception ex)
            {
                // Errors in a property-changed callback are reported here and not rethrown, so a
                // bad value never escapes into the binding engine.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Public Routed Events

        /// <summary>
        /// Event which is fired when the selected node changes.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<OrgNodeViewModel> SelectedNodeChanged
        {
            // Wraps the routed event in a CLR event so handlers can be attached with ordinary +=
            // syntax.
            add { AddHandler(SelectedNodeChangedEvent, value); }
            remove { RemoveHandler(SelectedNodeChangedEvent, value); }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Tracks whether TopNode_PropertyChanged is currently attached to each item of
        /// _TopOrgNodeViewModels, so the setter, Loaded and Unloaded never attach twice or detach
        /// handlers that were never attached.
        /// </summary>
        private bool EventsRegistered = false;

        private ObservableCollection<OrgNodeViewModel> _TopOrgNodeViewModels;

        /// <summary>
        /// Set to true while UpdateCheckedNodes writes IsChecked values; without it each write
        /// would rebuild SelectedNodes mid-update, and that new value would re-enter
        /// OnSelectedNodesChanged.
        /// </summary>
        private bool AreEventsSuppressed = false;

        /// <summary>
        /// Top-level items bound by the tree views; each one is the root of its own subtree of
        /// child view models.
        /// </summary>
        public ObservableCollection<OrgNodeViewModel> TopOrgNodeViewModels
        {
            get => _TopOrgNodeViewModels;
            set
            {
                // Assigning the same instance does nothing, so no handlers are attached twice and
                // no change notification is raised.
                if (_TopOrgNodeViewModels == value)
                {
                    return;
                }

                // Detaches from the outgoing items first, so a discarded collection no longer
                // calls back into this control.
                if (_TopOrgNodeViewModels != null && EventsRegistered)
                {
                    foreach (var viewModel in _TopOrgNodeViewModels)
                    {
                        viewModel.PropertyChanged -= TopNode_PropertyChanged;
                    }
                    EventsRegistered = false;
                }

                _TopOrgNodeViewModels = value;

                // Only the top-level items are subscribed; the handler walks their children itself
                // when collecting checked nodes.
                if (_TopOrgNodeViewModels != null && !EventsRegistered)
                {
                    foreach (var viewModel in _TopOrgNodeViewModels)
                    {
                        viewModel.PropertyChanged += TopNode_PropertyChanged;
                    }
                    EventsRegistered = true;
                }
                // New items start unchecked, so they are synced with the current SelectedNodes
                // before anyone sees them.
                if (_TopOrgNodeViewModels != null)
                {
                    this.UpdateCheckedNodes();
                }

                // Runs even for null, where SetShowOverrides just does nothing.
                this.SetShowOverrides(this.IsOverrideIconShown);

                this.RaisePropertyChanged("TopOrgNodeViewModels");
            }
        }

        /// <summary>
        /// Get the currently selected organization node.
        /// </summary>
        public OrganisationHierarchyNode SelectedNode
        {
            // Reads only orgTreeView, the top-down view; a selection made in standardTreeView is
            // not reflected here. Returns the model node, not its view model.
            get
            {
                if (orgTreeView.SelectedItem is OrgNodeViewModel)
                {
                    var viewModel = (orgTreeView.SelectedItem as OrgNodeViewModel);
                    return viewModel.InnerNode;
                }

                return null;
            }
        }

        /// <summary>
        /// Get the currently selected organisation node's ViewModel.
        /// </summary>
        public OrgNodeViewModel SelectedViewModel
        {
            // Returns null when nothing is selected or the selected item is not an
            // OrgNodeViewModel.
            get
            {
                var nodeAsViewModel = orgTreeView.SelectedItem as OrgNodeViewModel;
                if (nodeAsViewModel != null)
                {
                    return nodeAsViewModel;
                }

                return null;
            }
        }
        #endregion

        #region Public Dependency Properties

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public OrganisationDefinition CurrentDefinition
        {
            get { return (OrganisationDefinition)GetValue(CurrentDefinitionProperty); }
            set { SetValue(CurrentDefinitionProperty, value); }
        }

        public OrganisationHierarchy SelectedHierarchy
        {
            get { return (OrganisationHierarchy)GetValue(SelectedHierarchyProperty); }
            set { SetValue(SelectedHierarchyProperty, value); }
        }

        public OrgHierarchyTreeViewDisplayMode DisplayMode
        {
            get { return (OrgHierarchyTreeViewDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        public bool IsOverrideIconShown
        {
            get { return (bool)GetValue(IsOverrideIconShownProperty); }
            set { SetValue(IsOverrideIconShownProperty, value); }
        }

        public List<OrganizationNodeSearchItem> OrganizationNodeFilters
        {
            get { return (List<OrganizationNodeSearchItem>)GetValue(OrganizationNodeFiltersProperty); }
            set { SetValue(OrganizationNodeFiltersProperty, value); }
        }

        public bool AllowMultiSelect
        {
            get { return (bool)GetValue(AllowMultiSelectProperty); }
            set { SetValue(AllowMultiSelectProperty, value); }
        }

        /// <summary>
        /// Holds the model nodes, not the view models, so matching against the tree is done by ID
        /// in SetCheckedNodes.
        /// </summary>
        public ObservableCollection<IOrganizationNode> SelectedNodes
        {
            get { return (ObservableCollection<IOrganizationNode>)GetValue(SelectedNodesProperty); }
            set { SetValue(SelectedNodesProperty, value); }
        }

        #endregion

        #region Constructor

        public OrgHierarchyTreeView()
            : base()
        {
            // Builds the visual tree, including orgTreeView and standardTreeView, which the
            // handlers below reach by name.
            InitializeComponent();
        }
        #endregion

        #region Dependency Property Changed Event Handlers

        /// <summary>
        /// Rebuilds only when a definition is already set and the new value is a list; assigning
        /// null filters leaves the current tree in place.
        /// </summary>
        private static void OnOrganizationNodeFiltersChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                OrgHierarchyTreeView control = (OrgHierarchyTreeView)sender;

                if (control.CurrentDefinition != null && e.NewValue != null && e.NewValue is List<OrganizationNodeSearchItem>)
                {
                    List<OrganizationNodeSearchItem> newOrganizationNodeFilters = (List<OrganizationNodeSearchItem>)e.NewValue;
                    control.SetTopNodes(control.CurrentDefinition, newOrganizationNodeFilters);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A non-null definition always triggers a rebuild with the current filters. A null
        /// definition clears the tree only when no hierarchy is selected, because in that case the
        /// list was built from SelectedHierarchy and does not depend on the definition.
        /// </summary>
        private static void OnCurrentDefinitionChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                OrgHierarchyTreeView control = (OrgHierarchyTreeView)sender;
                if (e.NewValue != null && e.NewValue is OrganisationDefinition)
                {
                    OrganisationDefinition newDefinition = (OrganisationDefinition)e.NewValue;
                    control.SetTopNodes(newDefinition, control.OrganizationNodeFilters);
                }
                else
                {
                    if (control.SelectedHierarchy == null)
                    {
                        // clear the list
                        control.TopOrgNodeViewModels = null;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Builds a fresh collection and assigns it in one step, so the setter swaps the event
        /// handlers and syncs the check boxes once for the whole list. Any hierarchy equal to
        /// SelectedHierarchy is left out of the list.
        /// </summary>
        private void SetTopNodes(OrganisationDefinition definition, List<OrganizationNodeSearchItem> filters)
        {
            try
            {
                if (definition != null)
                {
                    var newTopList = new ObservableCollection<OrgNodeViewModel>();
                    if (filters != null && filters.Count > 0)
                    {
                        // With filters, each resolved linked node becomes its own top-level item
                        // instead of a hierarchy's top node.
                        var linkedNodes = OrganizationHelper.GetResolvedLinkedNodes(definition, filters);
                        foreach (var node in linkedNodes)
                        {
                            // Because && binds tighter than ||, a node is kept when no hierarchy
                            // is selected, or when it has a parent hierarchy that differs from the
                            // selected one; with a hierarchy selected, a node whose
                            // ParentHierarchy is null is dropped.
                            if (SelectedHierarchy == null || SelectedHierarchy != null && node.ParentHierarchy != null && SelectedHierarchy != node.ParentHierarchy)
                            {
                                newTopList.Add(new OrgNodeViewModel(node) { IsReadOnly = this.IsReadOnly });
                            }
                        }
                    }
                    else
                    {
                        // Without filters, one item per hierarchy: a definition with hierarchies
                        // A, B and C and B selected yields top nodes for A and C.
                        foreach (var hierarchy in definition.Hierarchies)
                        {
                            if (SelectedHierarchy == null || SelectedHierarchy != null && SelectedHierarchy != hierarchy)
                            {
                                newTopList.Add(new OrgNodeViewModel(hierarchy.TopNode) { IsReadOnly = this.IsReadOnly });
                            }
                        }
                    }
                    this.TopOrgNodeViewModels = newTopList;
                }
                else
                {
                    // A null definition with a selected hierarchy leaves the list alone, for the
                    // same reason as in OnCurrentDefinitionChanged.
                    if (SelectedHierarchy == null)
                    {
                        // clear the list
                        this.TopOrgNodeViewModels = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so the calling property-changed handler reports the failure
                // to the user.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reacts only to IsChecked changes raised by top-level items, and only in multi-select
        /// mode while UpdateCheckedNodes is not running.
        /// </summary>
        private void TopNode_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (!this.AreEventsSuppressed)
                {
                    if (this.AllowMultiSelect && e.PropertyName == "IsChecked")
                    {
                        List<IOrganizationNode> checkedNodes = new List<IOrganizationNode>();

                        foreach (var viewModel in this.TopOrgNodeViewModels)
                        {
                            // Collects every checked node across all subtrees, in depth-first
                            // order starting with each top item.
                            checkedNodes.AddRange(this.GetCheckedNodes(viewModel));
                        }

                        // A new collection every time, so the dependency property sees a different
                        // reference and raises its change callback.
                        var newSelectedNodes = new ObservableCollection<IOrganizationNode>();
                        foreach (var node in checkedNodes)
                        {
                            newSelectedNodes.Add(node);
                        }

                        // SetCurrentValue changes the value without replacing a binding set on
                        // SelectedNodes, so the host's two-way binding stays in place and receives
                        // the list.
                        this.SetCurrentValue(SelectedNodesProperty, newSelectedNodes);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Pre-order walk: a checked parent comes before its checked children. For a root R with
        /// children X and Y where R and Y are checked, the result is [R, Y].
        /// </summary>
        private List<IOrganizationNode> GetCheckedNodes(OrgNodeViewModel viewModel)
        {
            List<IOrganizationNode> retval = new List<IOrganizationNode>();
            if (viewModel.IsChecked)
            {
                retval.Add(viewModel.InnerNode);
            }
            foreach (var child in viewModel.Children)
            {
                retval.AddRange(this.GetCheckedNodes(child));
            }
            return retval;
        }

        /// <summary>
        /// Shows just the new hierarchy as a single top item; ShowOverrides and the check boxes are
        /// applied by the TopOrgNodeViewModels setter.
        /// </summary>
        private static void OnSelectedHierarchyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                OrgHierarchyTreeView control = (OrgHierarchyTreeView)sender;
                if (e.NewValue != null && e.NewValue is OrganisationHierarchy)
                {
                    OrganisationHierarchy newHierarchy = (OrganisationHierarchy)e.NewValue;

                    OrgNodeViewModel topNodeVM = new OrgNodeViewModel(newHierarchy.TopNode)
                    {
                        IsReadOnly = control.IsReadOnly
                    };

                    // Going through null first detaches the old items and raises a change
                    // notification for null before the one for the new collection.
                    control.TopOrgNodeViewModels = null;
                    control.TopOrgNodeViewModels = new ObservableCollection<OrgNodeViewModel> { topNodeVM };

                    // More than eight end nodes forces the standard tree; for example, 9 end nodes
                    // switches DisplayMode, while 8 keeps the current mode.
                    if (newHierarchy.TopNode.GetEndNodes().Count > 8)
                    {
                        control.DisplayMode = OrgHierarchyTreeViewDisplayMode.StandardTree;
                    }
                }
                else
                {
                    control.TopOrgNodeViewModels = null;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Both tree views stay in the visual tree; the inactive one is given width 0 and the
        /// active one NaN, which lets layout size it automatically.
        /// </summary>
        private static void OnDisplayModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                OrgHierarchyTreeView control = (OrgHierarchyTreeView)sender;
                if (e.NewValue is OrgHierarchyTreeViewDisplayMode && (OrgHierarchyTreeViewDisplayMode)e.NewValue == OrgHierarchyTreeViewDisplayMode.StandardTree)
                {
                    control.standardTreeView.Width = double.NaN;
                    control.orgTreeView.Width = 0;
                }
                else
                {
                    control.orgTreeView.Width = double.NaN;
                    control.standardTreeView.Width = 0;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Child view models are not visited here; only the top-level items receive the new value.
        /// </summary>
        private static void OnIsReadOnlyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                OrgHierarchyTreeView control = (OrgHierarchyTreeView)sender;
                bool newIsReadOnly = (bool)e.NewValue;

                // set IsReadOnly on all level one items.
                if (control.TopOrgNodeViewModels != null)
                {
                    foreach (OrgNodeViewModel viewModel in control.TopOrgNodeViewModels)
                    {
                        viewModel.IsReadOnly = newIsReadOnly;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Ignored while there is no list; the setter applies the current value when a list
        /// arrives.
        /// </summary>
        private static void OnIsOverrideIconShownChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                OrgHierarchyTreeView control = (OrgHierarchyTreeView)sender;

                if (control.TopOrgNodeViewModels != null)
                {
                    if (e.NewValue is bool)
                    {
                        control.SetShowOverrides((bool)e.NewValue);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        /// <summary>
        /// True only in the single-hierarchy case with a single top item and at most eight end
        /// nodes; a filtered or whole-definition list is never viewable top-down.
        /// </summary>
        public Boolean CanViewInTopDownMode
        {
            get
            {
                if (this.SelectedHierarchy != null && this.TopOrgNodeViewModels != null && this.TopOrgNodeViewModels.Count == 1)
                {
                    List<OrganisationHierarchyNode> endNodes = this.SelectedHierarchy.TopNode.GetEndNodes();
                    if (endNodes.Count <= 8)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }

        #region Private Helper methods

        /// <summary>
        /// Only limits TopDown mode with a single selected hierarchy: at eight or more end nodes it
        /// returns false. In every other case, including StandardTree mode, adding is always
        /// allowed.
        /// </summary>
        private bool CanCaddNewChildNode()
        {
            try
            {
                if (this.DisplayMode == OrgHierarchyTreeViewDisplayMode.TopDown &&
                    this.SelectedHierarchy != null && this.TopOrgNodeViewModels != null && this.TopOrgNodeViewModels.Count == 1)
                {
                    List<OrganisationHierarchyNode> endNodes = this.SelectedHierarchy.TopNode.GetEndNodes();
                    // With exactly 8 end nodes the hierarchy can still be shown top-down, since
                    // CanViewInTopDownMode allows 8, but this check refuses any further node.
                    if (endNodes.Count >= 8)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToCheckWhetherANewChildNodeCanBeAdded(ex);
            }
        }

        /// <summary>
        /// Sets the flag on top-level items only.
        /// </summary>
        private void SetShowOverrides(bool value)
        {
            try
            {
                if (this.TopOrgNodeViewModels != null)
                {
                    foreach (OrgNodeViewModel viewModel in this.TopOrgNodeViewModels)
                    {
                        viewModel.ShowOverrides = value;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToSetWhetherOverridesAreToBeShownInThisOrgTreeViewControl(ex);
            }
        }

        /// <summary>
        /// Makes the check boxes match SelectedNodes. A null or empty SelectedNodes clears every
        /// check box in every subtree.
        /// </summary>
        private void UpdateCheckedNodes()
        {
            try
            {
                this.AreEventsSuppressed = true;

                if (this.TopOrgNodeViewModels != null)
                {
                    // at least one
                    if (this.SelectedNodes != null && this.SelectedNodes.Any())
                    {
                        foreach (var viewModel in this.TopOrgNodeViewModels)
                        {
                            this.SetCheckedNodes(viewModel, this.SelectedNodes);
                        }
                    }
                    else
                    {
                        foreach (var viewModel in this.TopOrgNodeViewModels)
                        {
                            this.ClearCheckedNodes(viewModel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToUpdateTheListOfCheckedNodes(ex);
            }
            finally
            {
                // Reset in finally, so a failure part way through cannot leave check-box events
                // muted for good.
                this.AreEventsSuppressed = false;
            }
        }

        /// <summary>
        /// Nodes are matched by ID, not by reference, so a SelectedNodes entry loaded separately
        /// still checks its tree item. An item whose InnerNode is null is left unchanged and its
        /// children are not visited.
        /// </summary>
        private void SetCheckedNodes(OrgNodeViewModel viewModel, ObservableCollection<IOrganizationNode> selectedNodes)
        {
            try
            {
                if (viewModel.InnerNode != null)
                {
                    // Every visited node is written, so nodes missing from selectedNodes are
                    // explicitly unchecked rather than left as they were.
                    bool isChecked = selectedNodes.Where(node => node.ID == viewModel.InnerNode.ID).Any();
                    viewModel.IsChecked = isChecked;
                    foreach (var child in viewModel.Children)
                    {
                        this.SetCheckedNodes(child, selectedNodes);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToSetTheCheckedNodesToSyncWithTheSelectedNodes(ex);
            }
        }

        /// <summary>
        /// Unchecks the item and, recursively, its whole subtree.
        /// </summary>
        private void ClearCheckedNodes(OrgNodeViewModel viewModel)
        {
            try
            {
                viewModel.IsChecked = false;
                foreach (var child in viewModel.Children)
                {
                    this.ClearCheckedNodes(child);
                }
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToClearTheCurrentOrganisationHierarchyTreeviewSelection(ex);
            }
        }

        /// <summary>
        /// Clears the selection through the view model's IsSelected, which is read from
        /// orgTreeView's selected item.
        /// </summary>
        public void ClearSelection()
        {
            try
            {
                if (this.SelectedViewModel != null)
                {
                    this.SelectedViewModel.IsSelected = false;
                }
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToClearTheCurrentOrganisationHierarchyTreeviewSelection(ex);
            }
        }

        #endregion

        #region Command Handlers

        /// <summary>
        /// CanExecute stays false unless a branch below sets it, so any command not listed here
        /// stays disabled.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Adding a child is allowed on any node view model, top items included.
                if (e.Command == ResonanceCommands.AddNewChildNode && e.Parameter is OrgNodeViewModel)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.RemoveNode && e.Parameter is OrgNodeViewModel)
                {
                    // Removing or adding a sibling requires a parent view model, so a top-level
                    // item can neither be removed nor given a sibling.
                    if ((e.Parameter as OrgNodeViewModel).Parent != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.AddNewSiblingNode && e.Parameter is OrgNodeViewModel)
                {
                    if ((e.Parameter as OrgNodeViewModel).Parent != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.EnterEditMode ||
                         e.Command == ResonanceCommands.AcceptEditMode ||
                         e.Command == ResonanceCommands.CancelEditMode)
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
        /// Node commands change the model's children collections; the Parameter is expected to be
        /// the OrgNodeViewModel that CanExecute checked.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewChildNode)
                {
                    if (CanCaddNewChildNode())
                    {
                        OrgNodeViewModel viewModel = (OrgNodeViewModel)e.Parameter;
                        // The base name is the localised "Node" text; GetUniqueName is given the
                        // existing children so the new name differs from theirs.
                        string name = CollectionHelper.GetUniqueName(GlobalizationShared.Node, viewModel.InnerNode.Children);
                        OrganisationHierarchyNode newNode = new OrganisationHierarchyNode() { Name = name };
                        viewModel.InnerNode.Children.Add(newNode);
                    }
                    else
                    {
                        // Shown when CanCaddNewChildNode refuses because of the end-node limit in
                        // TopDown mode.
                        RPDialog.Show(GlobalizationShared.AddNewHierarchyNode, GlobalizationShared.YouHaveReachedMaximumAmountOfNodesYouCanAddToHierarchyWhileItIsShownInThisMode);
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveNode)
                {
                    // Nothing is removed unless the user confirms with OK; Cancel leaves the tree
                    // untouched.
                    var result = RPDialog.Show(GlobalizationShared.RemoveHierarchyNode, GlobalizationShared.AreYouSureYouWantToRemoveThisHierarchyNode, MessageBoxButton.OKCancel);
                    if (result == MessageBoxResult.OK)
                    {
                        OrgNodeViewModel viewModel = (OrgNodeViewModel)e.Parameter;
                        // Checked against the model node, independently of the view model's Parent
                        // checked in CanExecute.
                        if (viewModel.InnerNode.Parent != null)
                        {
                            viewModel.InnerNode.Parent.Children.Remove(viewModel.InnerNode);
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.AddNewSiblingNode)
                {
                    OrgNodeViewModel viewModel = (OrgNodeViewModel)e.Parameter;
                    if (viewModel.InnerNode.Parent != null)
                    {
                        if (CanCaddNewChildNode())
                        {
                            string name = CollectionHelper.GetUniqueName(GlobalizationShared.Node, viewModel.InnerNode.Parent.Children);
                            // Inserting at index + 1 places the sibling directly after the node:
                            // for a node at index 2 it lands at index 3 and later siblings shift
                            // down by one.
                            int index = viewModel.InnerNode.Parent.Children.IndexOf(viewModel.InnerNode);
                            viewModel.InnerNode.Parent.Children.Insert(index + 1, new OrganisationHierarchyNode() { Name = name });
                        }
                        else
                        {
                            RPDialog.Show(GlobalizationShared.AddNewHierarchyNode, GlobalizationShared.YouHaveReachedMaximumAmountOfNodesYouCanAddToHierarchyWhileItIsShownInThisMode);
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.EnterEditMode)
                {
                    // Edit-mode commands find their view model through the DataContext of the
                    // element that raised the command, not through the command parameter.
                    OrgNodeViewModel viewModel = (OrgNodeViewModel)(e.OriginalSource as FrameworkElement).DataContext;
                    viewModel.EnterEditMode();
                }
                else if (e.Command == ResonanceCommands.CancelEditMode)
                {
                    OrgNodeViewModel viewModel = (OrgNodeViewModel)(e.OriginalSource as FrameworkElement).DataContext;
                    viewModel.CancelEditMode();
                }
                else if (e.Command == ResonanceCommands.AcceptEditMode)
                {
                    OrgNodeViewModel viewModel = (OrgNodeViewModel)(e.OriginalSource as FrameworkElement).DataContext;
                    viewModel.AcceptEditMode();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Public Static Methods

        public static OrgNodeViewModel GetViewModel(OrgNodeViewModel viewModel, OrganisationHierarchyNode item)
        {
            try
            {
                if (viewModel.InnerNode == item)
                {
                    return viewModel;
                }
                foreach (var child in viewModel.Children)
                {
                    var found = GetViewModel(child, item);
                    if (found != null)
                    {
                        return found;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToFindTheViewmodelForTheSpecifiedItem(ex);
            }
        }

        #endregion

        #region Control Bindings

        /// <summary>
        /// When the edit box becomes visible it takes keyboard focus and selects its text, so
        /// typing replaces the old name straight away.
        /// </summary>
        private void editTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue == true && (sender is TextBox))
                {
                    (sender as TextBox).Focus();
                    (sender as TextBox).SelectAll();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Leaving the edit box commits the edit, the same as the AcceptEditMode command.
        /// </summary>
        private void editTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                if (sender is FrameworkElement && (sender as FrameworkElement).DataContext is OrgNodeViewModel)
                {
                    OrgNodeViewModel viewModel = (OrgNodeViewModel)(sender as FrameworkElement).DataContext;
                    viewModel?.AcceptEditMode();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Either value is null when the corresponding tree item is not an OrgNodeViewModel, such
        /// as when nothing was selected before.
        /// </summary>
        private void orgTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                OrgNodeViewModel oldSelectedValue = null;
                OrgNodeViewModel newSelectedValue = null;
                OrgNodeViewModel oldselectedOrgNodeViewModel = e.OldValue as OrgNodeViewModel;
                if (oldselectedOrgNodeViewModel != null)
                {
                    oldSelectedValue = oldselectedOrgNodeViewModel;
                }

                OrgNodeViewModel newselectedOrgNodeViewModel = e.NewValue as OrgNodeViewModel;
                if (newselectedOrgNodeViewModel != null)
                {
                    newSelectedValue = newselectedOrgNodeViewModel;
                }

                if (sender == orgTreeView && this.DisplayMode == OrgHierarchyTreeViewDisplayMode.TopDown)
                {
                    // The SelectedNodeChanged event is raised from this control with the old and
                    // new view models.
                    this.RaiseEvent(new RoutedPropertyChangedEventArgs<OrgNodeViewModel>(oldSelectedValue, newSelectedValue, SelectedNodeChangedEvent));
                }
                else
                {
                    this.RaiseEvent(new RoutedPropertyChangedEventArgs<OrgNodeViewModel>(oldSelectedValue, newSelectedValue, SelectedNodeChangedEvent));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        /// <summary>
        /// Re-attaches the check-box listener when the control is loaded again after an Unloaded,
        /// since Unloaded detached it but left the list in place.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_TopOrgNodeViewModels != null && !EventsRegistered)
                {
                    foreach (var viewModel in _TopOrgNodeViewModels)
                    {
                        viewModel.PropertyChanged += TopNode_PropertyChanged;
                    }
                    EventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Detaches from the items while the control is out of the visual tree; the list itself is
        /// kept for the next Loaded.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_TopOrgNodeViewModels != null && EventsRegistered)
                {
                    foreach (var viewModel in _TopOrgNodeViewModels)
                    {
                        viewModel.PropertyChanged -= TopNode_PropertyChanged;
                    }
                    EventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #region INotifyPropertyChangedImplementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Used by the TopOrgNodeViewModels setter, which is a plain CLR property, so bindings to
        /// it learn about a new list through this event.
        /// </summary>
        protected void RaisePropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }
}
