/*
 * Hosts the selection-rule editor: a tree of criterion associations under the attached
 * SelectionRule, with drag and drop, cut/copy/paste, warning menus and two kinds of background
 * refresh. Drops reach the tree in two ways. Telerik tree moves are only checked in the tree's
 * DragOver. Storage-item and file drops have their target criteria and index worked out in
 * DragOver, which stores it in _destinationCriteria for the Drop handler to read. Attribute drops
 * are not inserted here but raised as the bubbling AttributeDropped event. Rule drops open a
 * context menu, and its dynamic or static link choice reads the _lastDropped* fields stored at
 * drop time. The refresh members split on ClusteredAudienceRefreshParameter between a record-count
 * job and an audience-generation job, each with its own busy flag and result state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Shared;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.Storage.Controls;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.Process.Interactions.Metadata;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.SelectionRules.Criterion;
using Telerik.Windows.DragDrop;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.ClientFramework.ViewModels.RuleTesting;
using Microsoft.Win32;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClientFramework.Editors.SQLExpressions;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.ClientFramework.Logging;
using Telerik.Windows.Controls.TreeView;
using PelneRex.Resonance.ClientFramework.DecisionRuleDesigner;
using PelneRex.Resonance.ClientFramework.Modal;
using PelneRex.Resonance.ClientFramework.Audiences;
using PelneRex.Resonance.ClientFramework.SelectionRuleDesigner;
using PelneRex.Client.Exceptions;
using Telerik.Windows.Controls;
using System.ComponentModel.DataAnnotations;
using DragEventArgs = System.Windows.DragEventArgs;
using Globalization = PelneRex.Client.Globalization;

namespace PelneRex.Resonance.ClientFramework.SelectionRuleDesigner
{
    /// <summary>
    /// Interaction logic for SelectionRulePanel
    /// </summary>
    public partial class SelectionRulePanel : WidgetControl
    {
        /// <summary>
        /// Describes which type of object we are currently dragging around in the UI
        /// </summary>
        public enum DragObjectType
        {
            /// <summary>
            /// Unknown
            /// </summary>
            NotSupported,
            /// <summary>
            /// Attribute
            /// </summary>
            Attribute,
            /// <summary>
            /// Rule
            /// </summary>
            Rule,
            /// <summary>
            /// Linked rule
            /// </summary>
            LinkedRule,
            /// <summary>
            /// Criterion
            /// </summary>
            Criterion,
            /// <summary>
            /// Criteria list
            /// </summary>
            CriteriaList,
        }

        /// <summary>
        /// Target criteria worked out by the tree DragOver handler for payloads that carry
        /// "DraggedData" and "DropDetails". The Drop handler reads it to decide where dropped files
        /// go. It is only ever overwritten, never reset, so a Drop sees whatever the most recent
        /// qualifying DragOver stored.
        /// </summary>
        private ICriteria _destinationCriteria;
        /// <summary>
        /// Refresh parameter that selects the clustered-audience path in every refresh override
        /// below. Any other value, including null or an empty string, selects the record-count
        /// path, so callers must pass exactly this string to reach audience generation.
        /// </summary>
        public const string ClusteredAudienceRefreshParameter = "clusteredAudience";

        /// <summary>
        /// Stored by CriteriaTree_DropRule just before it opens the rule-dropped context menu.
        /// createDynamicLink_Click and createStaticLink_Click read these four fields once the user
        /// picks an option, so only the most recent rule drop can be linked.
        /// </summary>
        private SelectionRule _lastDroppedRule;
        private CriterionAssocViewModel _lastDroppedOntoCriteria;
        private bool _lastDroppedCreateList;
        /// <summary>
        /// Item whose IsDragOver highlight ClearDragEffect switches off before forgetting it.
        /// </summary>
        private CriterionAssocViewModel _lastDragOver;
        private DragDropPosition _lastDropPosition;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the SelectionRulePanel class.
        /// </summary>
        public SelectionRulePanel()
        {
            // Any failure while building the panel, including a failing XAML load, is wrapped in a
            // FailedToCreateNewSelectionrulepanelObject exception. Construction then fails
            // outright instead of returning a partly wired control.
            try
            {
                // Must run before anything else, because mainTreeView and the other named elements
                // used below only exist once the XAML has been loaded.
                InitializeComponent();

                // Widget settings
                IsRefreshSupported = true;
                // Refreshes run as client jobs built by GetAysncRefreshJobDefinition, and their
                // outcome comes back through ApplyAsyncResults or AsyncRefreshFailed below.
                IsRefreshAsync = true;
                IsRefreshButtonVisible = false;
                IsAutoRefreshEnabled = false;
                HasConfigControl = false;

                HasConfigurationPanel = true;

                // Event handlers.
                if (!DesignerProperties.GetIsInDesignMode(this))
                {
                    // Both permission flags are read once, from the session's current user, when
                    // the panel is built. Later permission changes are not picked up. In the
                    // designer no session is queried and both flags stay at their false defaults.
                    // The custom SQL flag gates addFreeQueryCriterionMenuItem_Click, and the
                    // clustered-audience flag gates ApplyAsyncResults for audience jobs.
                    this.IsCustomSQLExpressionAllowed = ClientSessionHelper.CurrentSession.CurrentUser.HasPermission("Selection Rule - Standard - Custom SQL Expression");
                    this.IsClusteredAudienceAllowed = ClientSessionHelper.CurrentSession.CurrentUser.HasPermission("Selection Rule - Standard - Generate Clustered Audience");

                    // Target our events on the treeview so we don't get lots of left button down events we don't care about.
                    mainTreeView.PreviewMouseLeftButtonDown += mainTreeView_PreviewMouseLeftButtonDown;
                    // A left double click puts the clicked tree item into edit mode; see
                    // mainTreeView_MouseDoubleClick.
                    mainTreeView.MouseDoubleClick += mainTreeView_MouseDoubleClick;

                    // Setup drag handling for tree
                    DragDropManager.AddDragInitializeHandler(this.mainTreeView, DragDropManager_OnDecisionItemsInitialize, true);
                    // The trailing true registers for events that are already handled, so these
                    // handlers still run after the RadTreeView's own drag logic has marked the
                    // drag events handled.
                    DragDropManager.AddDragOverHandler(this.mainTreeView, DragDropManager_OnDecisionItemsDragOver, true);
                    DragDropManager.AddDropHandler(this.mainTreeView, DragDropManager_OnDecisionItemsDrop, true);
                    DragDropManager.AddDragLeaveHandler(this.mainTreeView, DragDropManager_OnDecisionItemsDragLeave, true);
                }
            }
            catch (Exception x)
            {
                // Construction failures are rethrown wrapped, not shown to the user, so the code
                // creating the panel sees the failure.
                throw SelectionRuleDesignerPelneRexException.FailedToCreateNewSelectionrulepanelObject(x);
            }
        }

        /// <summary>
        /// Reacts only to the left button. It walks up from the hit element to its RadTreeViewItem
        /// and switches that item's DecisionItemViewModel into edit mode. Items with any other
        /// DataContext are left unchanged.
        /// </summary>
        private void mainTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    var dependencyObject = e.OriginalSource as DependencyObject;
                    if (dependencyObject != null)
                    {
                        // A double click that lands on the toggle button named "Expander" is
                        // ignored, so quickly expanding and collapsing a node does not also start
                        // editing it.
                        var expander = UIHelper.GetParentByType<ToggleButton>(dependencyObject);
                        if (expander != null && expander.Name == "Expander")
                        {
                            return;
                        }

                        var item = UIHelper.GetParentByType<RadTreeViewItem>(dependencyObject);
                        if (item != null)
                        {
                            var viewModel = item.DataContext as DecisionItemViewModel;
                            if (viewModel != null)
                            {
                                viewModel.IsInEditMode = true;
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // Like every event handler here, it reports the exception through
                // HandleUIException and swallows it, so an error in one gesture does not escape
                // the WPF event pipeline.
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Clears the tree selection whenever the press lands on something that is not a
        /// FrameworkElement bound to an IDatabaseRuleItemViewModel, such as empty tree space.
        /// Presses on real items leave selection to the tree itself.
        /// </summary>
        private void mainTreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // If the pointed item isnt a Treeview item, we need to deselect.
                var objectClicked = e.OriginalSource as FrameworkElement;
                if (objectClicked == null || (!(objectClicked.DataContext is IDatabaseRuleItemViewModel)))
                {
                    mainTreeView.SelectedItem = null;
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Runs when a drag starts on a tree item. Dragging is only restricted for attribute filter
        /// lists, whose children are built dynamically.
        /// </summary>
        private void DragDropManager_OnDecisionItemsInitialize(object sender, DragInitializeEventArgs e)
        {
            try
            {
                var data = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
                if (data != null && data.DragSourceItem != null)
                {
                    // Special handling for attributes lists.
                    var association = data.DragSourceItem.Item as CriterionAssocViewModel;
                    // For an attribute filter list the payload and drag visual are set to null,
                    // which leaves nothing for any later drop to use.
                    if (association != null && (association.IsAttributeFilterList))
                    {
                        e.Data = null;
                        e.DragVisual = null;
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Handles two kinds of payload. A Telerik TreeViewDragDropOptions payload is an item being
        /// moved inside the tree: it is only checked for validity and the drag visual is updated.
        /// Any other IDataObject is checked for "DraggedData"/"DropDetails" storage items, whose
        /// destination and insert index are worked out here, or for raw Attribute and Selection
        /// Rule file types.
        /// </summary>
        private void DragDropManager_OnDecisionItemsDragOver(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            try
            {
                if (DragDropPayloadManager.GetDataPresent(e.Data, TreeViewDragDropOptions.Key))
                {
                    // Starts false, so any path that never sets it ends with DragDropEffects.None.
                    // That includes a source item with no attached association.
                    var canDrop = false;

                    var data = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
                    var visual = data?.DragVisual as TreeViewDragVisual;
                    if (visual != null)
                    {
                        // Swaps in the panel's own drop-target template so the visual describes
                        // criteria drops rather than the tree's default text.
                        visual.DropTargetTemplate = (DataTemplate)this.FindResource("CriterionTreeViewDropTargetTemplate");

                        var sourceAssoc = data.DragSourceItem.Item as CriterionAssocViewModel;
                        if (sourceAssoc != null && sourceAssoc.AttachedAssociation != null)
                        {
                            ICriteria possibleCriteria = null;
                            CriterionAssocViewModel possibleViewModel = null;
                            if (data.DropTargetItem != null)
                            {
                                var targetAssoc = data.DropTargetItem.Item as CriterionAssocViewModel;
                                if (targetAssoc != null)
                                {
                                    possibleViewModel = targetAssoc;
                                    // For a target association the context comes from
                                    // GetCriteriaContext. Before or After on a criteria list
                                    // resolves to the list's parent, Inside on a list resolves to
                                    // the list itself, and a plain criterion resolves to its
                                    // parent criteria.
                                    possibleCriteria = GetCriteriaContext(possibleViewModel, data.DropPosition);
                                }
                                else
                                {
                                    // Hovering over a tree item that is not an association, or
                                    // over no item at all, targets the whole rule and is always
                                    // allowed.
                                    possibleCriteria = AttachedRule;
                                    canDrop = true;
                                }
                            }
                            else
                            {
                                possibleCriteria = AttachedRule;
                                canDrop = true;
                            }

                            if (possibleCriteria != null)
                            {
                                // An Inside drop is accepted only onto a CriteriaList item. Inside
                                // a plain criterion or a linked rule it is refused with a message,
                                // unless the resolved context is the attached rule itself. In that
                                // case no message is set and canDrop keeps its earlier value.
                                if (data.DropPosition == DropPosition.Inside)
                                {
                                    // Drops inside are only valid on a criteria.  
                                    // Note that since we ALWAYS return the criteria for the parent if the position is top or bottom,
                                    // we are testing whether we are being dropped inside a criteria list element.
                                    // All other types of drop positions are fine.
                                    if (possibleViewModel?.AttachedAssociation != null && possibleViewModel.AttachedAssociation.CriterionType == CriterionType.CriteriaList)
                                    {
                                        canDrop = true;
                                    }
                                    else if (possibleCriteria != AttachedRule)
                                    {
                                        // Not allowed to drop into the top level rule if its not a criteria.  But allowed if its top-level and dropped *onto*
                                        visual.DropActionText = "Can't drop inside criterion";
                                    }
                                }
                                else
                                {
                                    canDrop = true;
                                }
                            }
                            else
                            {
                                // A null context clears any earlier action text and leaves the
                                // drop refused.
                                visual.DropActionText = "";
                            }
                        }

                        visual.IsDropPossible = canDrop;
                    }

                    if (canDrop)
                    {
                        e.Effects = DragDropEffects.Move;
                        e.Handled = true;
                    }
                    else
                    {
                        e.Effects = DragDropEffects.None;
                        e.Handled = true;
                    }
                }
                else
                {
                    // Drops that are not tree moves, such as items dragged in from the file
                    // storage view, which carry "DraggedData" with a "DropDetails" indicator, or a
                    // plain data object with file types.
                    var dataObject = e.Data as IDataObject;
                    if (dataObject != null)
                    {
                        var dataObjectValue = DragDropPayloadManager.GetDataFromObject(e.Data, "DraggedData");
                        var dropDetails = DragDropPayloadManager.GetDataFromObject(e.Data, "DropDetails") as DragDropIndicationDetails;
                        if (dataObjectValue != null && dropDetails != null)
                        {
                            // Walks up from the element under the pointer to the tree item it
                            // belongs to. When there is none, the pointer may still be over empty
                            // tree space.
                            var destinationItem = (e.OriginalSource as FrameworkElement).ParentOfType<RadTreeViewItem>();
                            if (destinationItem == null)
                            {
                                // if we're not over an item, then we might be over the treeview, so we should drop this into the root
                                var treeView = (e.OriginalSource as FrameworkElement).ParentOfType<RadTreeView>();
                                if (treeView == null)
                                {
                                    // Over nothing; cancel drop.
                                    e.Effects = DragDropEffects.None;
                                    e.Handled = true;
                                    return;
                                }

                                // Over empty tree space the drop goes into the root rule, appended
                                // at the end. DropIndex is the current item count, so a rule with
                                // 3 top-level items gets index 3.
                                _destinationCriteria = this.RootViewModel.AttachedRule;
                                dropDetails.CurrentDraggedOverItem = this.RootViewModel;
                                dropDetails.CurrentDropPosition = DropPosition.Inside;
                                dropDetails.DropIndex = this.RootViewModel.AttachedRule.Items.Count;
                                e.Effects = DragDropEffects.All;
                                e.Handled = true;
                                return;
                            }

                            var targetAssociation = destinationItem.Item as CriterionAssocViewModel;
                            if (targetAssociation != null)
                            {
                                dropDetails.CurrentDraggedOverItem = destinationItem.Item;

                                // Splits the hovered item into bands by pointer height; see
                                // GetDropPosition. The band then decides which of the cases below
                                // applies.
                                var dropPos = GetDropPosition(destinationItem, e.GetPosition(destinationItem));
                                // Inside is refused for any item whose criterion is not a criteria
                                // container. The hovered item is still recorded so the indicator
                                // can show why nothing happens.
                                if (dropPos == DropPosition.Inside && !(targetAssociation.AttachedAssociation.Criterion is ICriteria))
                                {
                                    dropDetails.CurrentDraggedOverItem = destinationItem.Item;
                                    dropDetails.CurrentDropPosition = DropPosition.None;
                                    e.Effects = DragDropEffects.None;
                                }
                                else if (targetAssociation.IsAttributeFilterList
                                    && (dropPos == DropPosition.Before || dropPos == DropPosition.After))
                                {
                                    // We can't drop ON an attribute filter list, since those are special dynamic lists.
                                    // Tell the widgets we can't do that.
                                    dropDetails.CurrentDraggedOverItem = destinationItem.Item;
                                    dropDetails.CurrentDropPosition = DropPosition.None;
                                    e.Effects = DragDropEffects.None;
                                }
                                else if (dropPos == DropPosition.Inside
                                    && (targetAssociation.AttachedAssociation.CriterionType == CriterionType.SelectionRule
                                        || targetAssociation.AttachedAssociation.CriterionType == CriterionType.Attribute))
                                {
                                    // You can't drop into the criterion immediately below an existing criterion,
                                    // but you can drop it above and below.
                                    dropDetails.CurrentDraggedOverItem = destinationItem.Item;
                                    dropDetails.CurrentDropPosition = DropPosition.None;
                                    e.Effects = DragDropEffects.None;
                                }
                                else
                                {
                                    // Stores the destination for the Drop handler. DropIndex is
                                    // the target's index within that destination for Before, and
                                    // the next index for Inside or After. If the target at index 2
                                    // is dropped After, the index is 3. For Inside on a list the
                                    // destination is the list itself; if the list's own
                                    // association is not among its items, IndexOf gives -1 and the
                                    // insert index becomes 0.
                                    var destinationCriterion = GetCriteriaContext(targetAssociation, dropPos);
                                    _destinationCriteria = destinationCriterion;
                                    e.Effects = DragDropEffects.All;

                                    var index = _destinationCriteria.Items.IndexOf(targetAssociation.AttachedAssociation);

                                    dropDetails.DropIndex = (dropPos == DropPosition.Before) ? index : (index + 1);
                                    dropDetails.CurrentDropPosition = dropPos;
                                }

                                e.Handled = true;
                            }
                            else
                            {
                                e.Effects = DragDropEffects.None;
                                e.Handled = true;
                            }
                        }
                        else if (DragDropHelper.DataObjectContainsFileTypes(dataObject, new List<string> { "Attribute" }))
                        {
                            e.Effects = DragDropEffects.Copy;
                            e.Handled = true;
                        }
                        else if (DragDropHelper.DataObjectContainsFileTypes(dataObject, new List<string> { "Selection Rule" }))
                        {
                            // Selection Rule file drops only show the Link effect when the data
                            // object's IDatabaseRule is a DocumentDatabaseDecision. Otherwise the
                            // effects and Handled are left as they were.
                            var storageItem = dataObject.GetData(typeof(IDatabaseRule)) as IDatabaseRule;
                            if (storageItem is DocumentDatabaseDecision)
                            {
                                e.Effects = DragDropEffects.Link;
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Clears the hovered item and position on the storage-item indicator, so no insert marker
        /// stays behind once the pointer leaves the tree.
        /// </summary>
        private void DragDropManager_OnDecisionItemsDragLeave(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            try
            {
                if (e.Data != null)
                {
                    var dropDetails = DragDropPayloadManager.GetDataFromObject(e.Data, "DropDetails") as DragDropIndicationDetails;
                    if (dropDetails != null)
                    {
                        dropDetails.CurrentDraggedOverItem = null; // clears graphics hover marker
                        dropDetails.CurrentDropPosition = DropPosition.None;
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Collects the dropped storage files and dispatches each by type. Attributes are raised as
        /// AttributeDropped events, selection rules go to the link menu, SQL decision rules are
        /// inserted directly, and everything else is reported on the status bar. The wait cursor
        /// set while loading is always reset in the finally block.
        /// </summary>
        private void DragDropManager_OnDecisionItemsDrop(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            try
            {
                var dataObject = e.Data as IDataObject;
                if (dataObject != null)
                {
                    var files = new List<FileStorageItem>();

                    // Defaults to the attached rule. It is replaced by _destinationCriteria only
                    // when DraggedData storage items are being dropped with an effect other than
                    // None.
                    ICriteria criteria = this.AttachedRule;

                    // Handle file drops
                    var dropDetails = DragDropPayloadManager.GetDataFromObject(e.Data, "DropDetails") as DragDropIndicationDetails;
                    var draggedData = DragDropPayloadManager.GetDataFromObject(e.Data, "DraggedData");

                    if (dropDetails != null)
                    {
                        var items = draggedData as List<IStorageItem>;
                        // Only FileStorageItem entries are kept. Folders or other storage items in
                        // the list are dropped silently.
                        if (items != null && e.Effects != DragDropEffects.None)
                        {
                            if (_destinationCriteria != null)
                            {
                                criteria = _destinationCriteria;

                                foreach (var item in items)
                                {
                                    var file = item as FileStorageItem;
                                    if (file != null)
                                    {
                                        files.Add(file);
                                    }
                                }
                            }
                        }
                    }

                    // Fallback when DraggedData gave no files: the files are pulled out of the raw
                    // data object. This can be slow, hence the wait cursor. In this case criteria
                    // stays as the attached rule.
                    if (files.Count == 0 &&
                        (DragDropHelper.DataObjectContainsFileTypes(dataObject, new List<string> { "Selection Rule", "Attribute" })))
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        files = DragDropHelper.GetDataObjectFileStorageItems(dataObject, new List<string> { "Selection Rule", "Attribute" });
                    }

                    // Nothing at all is done without a DropDetails indicator, even if files were
                    // found, because it supplies the hovered item and position that every case
                    // below relies on.
                    if (dropDetails != null && files.Any())
                    {
                        var cannotBeAdded = false;
                        var objectTypeNotSupported = new List<string>();

                        foreach (var file in files)
                        {
                            if (file.TypeName == "Attribute")
                            {
                                var attributeDroppedEventArgs = new ResonanceEvents.AttributeDroppedRoutedEventArgs(ResonanceEvents.AttributeDroppedEvent, file)
                                {
                                    ParentCriteria = criteria,
                                    CreateInNewList = false
                                };

                                // DropAssociation and DropPosition are filled only when the
                                // hovered item is a CriterionAssocViewModel. Otherwise handlers
                                // only get ParentCriteria and CreateInNewList false.
                                if (dropDetails.CurrentDraggedOverItem != null)
                                {
                                    var targetItem = dropDetails.CurrentDraggedOverItem as CriterionAssocViewModel;
                                    if (targetItem != null)
                                    {
                                        if (dropDetails.CurrentDropPosition == DropPosition.Inside)
                                        {
                                            targetItem.IsExpanded = true;
                                        }

                                        attributeDroppedEventArgs.DropAssociation = targetItem.AttachedAssociation;
                                        // Converts the tree's position to the designer's: Inside
                                        // to Middle, Before to Top, After to Bottom. None and any
                                        // other value also give Middle.
                                        attributeDroppedEventArgs.DropPosition = dropDetails.CurrentDropPosition switch
                                        {
                                            DropPosition.Inside => DragDropPosition.Middle,
                                            DropPosition.Before => DragDropPosition.Top,
                                            DropPosition.After => DragDropPosition.Bottom,
                                            _ => DragDropPosition.Middle,
                                        };
                                    }
                                }

                                // This panel does not build the attribute criterion itself.
                                // Whoever handles the bubbling AttributeDropped event does, using
                                // the parent criteria and position in the event args.
                                this.RaiseEvent(attributeDroppedEventArgs);
                            }
                            else if (file.TypeName == "Selection Rule" &&
                                dropDetails.CurrentDraggedOverItem != null)
                            {
                                var viewModel = dropDetails.CurrentDraggedOverItem as CriterionAssocViewModel;
                                if (viewModel != null)
                                {
                                    var position = dropDetails.CurrentDropPosition switch
                                    {
                                        DropPosition.Inside => DragDropPosition.Middle,
                                        DropPosition.Before => DragDropPosition.Top,
                                        DropPosition.After => DragDropPosition.Bottom,
                                        _ => DragDropPosition.Middle,
                                    };

                                    Mouse.OverrideCursor = Cursors.Wait;

                                    // Check selection rule type
                                    var loadedObject = CurrentSession.LoadObject(file);
                                    var rule = loadedObject as SelectionRule;
                                    if (rule != null)
                                    {
                                        this.CriteriaTree_DropRule(viewModel, position, rule, false);
                                        continue;
                                    }
                                    var sql = loadedObject as DocumentDatabaseDecision;
                                    if (sql != null && sql.IsSQLRule)
                                    {
                                        this.CriteriaTree_DropDecisionRule(viewModel, position, sql, false);
                                        continue;
                                    }

                                    // A loaded rule of any other kind marks the whole drop as
                                    // failed, which takes priority over the unsupported-type
                                    // message below.
                                    cannotBeAdded = true;
                                    continue;
                                }
                            }

                            // Reached by files of any other type, and by rule files with no
                            // hovered CriterionAssocViewModel.
                            objectTypeNotSupported.Add(file.Name);
                        }

                        if (cannotBeAdded)
                        {
                            // Counts every dropped file, not just the failed ones. With one file
                            // the name is shown, otherwise a generic message is used.
                            if (files.Count == 1)
                            {
                                UIHelper.SetWarningStatusBarText("'" + files[0].Name + "' cannot be added to this rule");
                            }
                            else
                            {
                                UIHelper.SetWarningStatusBarText(Globalization.Shared.DraggedRulesCannotBeAddedToThisRule);
                            }
                        }
                        else if (objectTypeNotSupported.Any())
                        {
                            var builder = new StringBuilder(128);

                            if (objectTypeNotSupported.Count == 1)
                            {
                                builder.AppendFormat(Globalization.Shared.CannotBeAddedToThisRuleWithFormat, objectTypeNotSupported[0]);
                            }
                            else
                            {
                                // With several unsupported names, ListToStringConverter joins them
                                // into one text shown under a heading line and a blank line.
                                var converter = new ListToStringConverter();
                                var messages = converter.Convert(objectTypeNotSupported, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture);

                                builder.Append(Globalization.Shared.FollowingItemsCannotBeAddedToThisRuleWithColon);
                                builder.AppendLine();
                                builder.AppendLine();
                                builder.Append(messages);
                            }

                            UIHelper.SetWarningStatusBarText(builder.ToString());
                        }

                        // Asks WPF to re-evaluate command CanExecute states now that the tree may
                        // have changed, so items such as Paste and Delete update without waiting
                        // for the next input event.
                        CommandManager.InvalidateRequerySuggested();

                        e.Handled = true;
                        // The new-criteria drop zone may have been shown by UserControl_DragEnter
                        // and must not stay visible after a drop.
                        this.CriteriaTree_HideDropZone();
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the action name shown in the status bar when this widget is running.
        /// </summary>
        public string RefreshActionText => "Selection Rule automatic audience creation";

        /// <summary>
        /// Audience generation data to use
        /// </summary>
        public ModelTrainingSetJobCommandParameter CurrentModelTrainingSetParameter { get; set; }

        /// <summary>
        /// Gets the selection rule panel display name.
        /// </summary>
        public override string DisplayName
        {
            get { return "Selection Rule"; }
        }

        /// <summary>
        /// Gets the selection rule widget type.
        /// </summary>
        public override Type ObjectType
        {
            get { return typeof(SelectionRuleWidget); }
        }

        /// <summary>
        /// Handler to create a new object.
        /// </summary>
        /// <returns>The new Serializor object</returns> 
        public override ISerializor CreateNewObjectInstance()
        {
            // Returns a fresh SelectionRuleWidget, matching the type given by ObjectType.
            return new SelectionRuleWidget();
        }

        /// <summary>
        /// Handler to create a new config control object.
        /// </summary>
        /// <returns>The new WidgetConfig object</returns>
        public override WidgetConfig CreateNewConfigControl()
        {
            return new SelectionRuleWidgetConfig();
        }

        #endregion

        #region WidgetPanel Members

        /// <summary>
        /// Perform actions when widget changed.
        /// </summary>
        protected override void OnWidgetChanged()
        {
            // Copies the resolution levels and common tables from a SelectionRuleWidget and
            // configures the table converter. Any other widget type only gets the base behaviour.
            // The cursor is reset in the finally block even when nothing here changed it.
            try
            {
                base.OnWidgetChanged();

                var widget = this.Widget as SelectionRuleWidget;
                if (widget != null)
                {
                    this.ResolutionLevels = widget.ResolutionLevels;
                    this.CommonDatabaseTables = widget.CommonDatabaseTables;
                    // The converter is a shared instance in this control's resources and is
                    // changed in place, so bindings that use it see the current databases and
                    // common tables the next time they are evaluated.
                    var converter = (AvailableCriterionTablesConverter)this.Resources["availableCriterionTablesConverter"];
                    converter.Databases = (Databases)this.CurrentSession.GetObjectCollection(typeof(Databases), false);
                    converter.CommonTables = this.CommonDatabaseTables;
                    this.ForceParentPanelUpdate(true);
                }

            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Forces a parent panel update when the derived widget size changes.
        /// </summary>
        protected override void OnWidgetPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                // Only DerivedWidgetSize changes make the parent panel re-layout; other widget
                // property changes only get the base handling.
                if (e.PropertyName == "DerivedWidgetSize")
                {
                    this.ForceParentPanelUpdate(true);
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Occurs when widget has been saved.
        /// </summary>
        public override void OnWidgetSaved()
        {
            try
            {
                base.OnWidgetSaved();

                // Once saved, the first SerializorCommentsEditor in this panel's visual tree, if
                // there is one, reloads its comments.
                var comments = UIHelper.FindFirstChild<SerializorCommentsEditor>(this);
                comments?.Refresh();
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Determines whether refresh can be performed.
        /// </summary>
        /// <returns>If widget can be refreshed</returns>
        public override bool CanRefresh(string parameter = null)
        {
            // Without a SelectionRule nothing can refresh. An audience refresh also needs the rule
            // to be saved and no audience job running. A count only needs no count job running,
            // though GetAysncRefreshJobDefinition later refuses rules without a VersionControlID.
            if (this.AttachedRule != null)
            {
                if (!string.IsNullOrEmpty(parameter) && parameter.Equals(ClusteredAudienceRefreshParameter))
                {
                    return !IsRefreshing && this.AttachedRule.PersistanceState == ePersistanceState.saved;
                }
                else
                {
                    return !IsRefreshingCount;
                }
            }
            return false;
        }

        /// <summary>
        /// Each refresh kind has its own busy flag: the base IsRefreshing for audience generation
        /// and IsRefreshingCount for counts. Either can be running while the other is idle.
        /// </summary>
        public override bool GetIsRefreshing(string parameter = null)
        {
            if (parameter != null && parameter == ClusteredAudienceRefreshParameter)
            {
                return IsRefreshing;
            }

            return IsRefreshingCount;
        }

        public override void SetIsRefreshing(bool value, string parameter = null)
        {
            if(parameter != null && parameter == ClusteredAudienceRefreshParameter)
            {
                // SetCurrentValue changes the value without removing any binding set on the
                // property, unlike SetValue.
                base.SetCurrentValue(WidgetControl.IsRefreshingProperty, value);
            }
            else
            {
                SetCurrentValue(IsRefreshingCountProperty, value);
            }
        }

        /// <summary>
        /// Runs whenever a different object is attached. It rebuilds the tree's root view model and
        /// the count test parameters from the new rule, drops any audience results belonging to the
        /// previous rule, and notifies AttachedRule, which is derived from AttachedObject and
        /// raises nothing on its own.
        /// </summary>
        protected override void OnAttachedObjectChanged()
        {
            try
            {
                UpdateRootViewModel();

                // Clear test parameters so we can reinitialized them from the rule.
                TestParameters = new SelectionRuleParameters(AttachedRule);

                ClearResults();

                RaisePropertyChanged("AttachedRule");
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Returns a client job to start to perform an asynchronous update of the widget.
        /// </summary>
        /// <returns></returns>
        public override IClientJobDefinition GetAysncRefreshJobDefinition(string parameter = null)
        {
            // Builds the job for either refresh kind, or throws. It never returns null. An
            // audience job needs CurrentModelTrainingSetParameter with a ModelTrainingSet. A count
            // job needs a rule with a VersionControlID, execution permission, test parameters
            // without validation issues, and a valid rule. Anything else ends in the final "has
            // not been saved" exception.
            if (!string.IsNullOrEmpty(parameter) && parameter.Equals(ClusteredAudienceRefreshParameter))
            {

                if (this.CurrentModelTrainingSetParameter != null && this.CurrentModelTrainingSetParameter.ModelTrainingSet != null)
                {
                    return new ModelProjectJobDefinition
                    {
                        Name = "Generate Audience from " + this.AttachedRule.Name,
                        RuleID = this.AttachedRule.ID,
                        AudienceDefinitionID = this.CurrentModelTrainingSetParameter.AudienceDefinitionID,
                        ModelTrainingSetID = this.CurrentModelTrainingSetParameter?.ModelTrainingSet?.ID ?? Guid.Empty,
                        MinimumNumberOfClusters = this.CurrentModelTrainingSetParameter.MinimumClusters,
                        MaxNumberOfClusters = this.CurrentModelTrainingSetParameter.MaximumClusters,
                        AttributeOverrides = new System.Collections.ObjectModel.ObservableCollection<IAttribute>(this.CurrentModelTrainingSetParameter.AttributeOverrides)
                    };
                }
                else
                {
                    throw new UserException("This Selection Rule cannot currently be used to generate an audience");
                }

            }
            else if (this.AttachedRule != null)
            {
                // A rule without a VersionControlID skips this block and reaches the final
                // exception, which reports it as unsaved.
                if (this.AttachedRule.VersionControlID != null)
                {
                    if (!PermissionHelper.CheckExecutionPermissions(this.AttachedRule, Globalization.Shared.SelectionRuleCountLowerCase))
                    {
                        throw PermissionDeniedUserException.UserPermissions();
                    }

                    if (this.TestParameters != null)
                    {
                        var validationIssues = this.TestParameters.ValidationIssues;
                        if (validationIssues.Any())
                        {
                            // Only the first two validation issues are included in the message,
                            // via GetAsLines with maxCount 2. The rule's own issues below are
                            // treated the same way.
                            throw PageUserException.SelectionRuleIsNotValidAndCountCannotBeRefreshed(
                                UIHelper.GetAsLines(validationIssues, maxCount: 2));
                        }
                    }

                    if (this.AttachedRule.IsValid)
                    {
                        return new SelectionRuleCountDefinition
                        {
                            Name = String.Format(Globalization.Shared.CountWithFormat, this.AttachedRule.Name),
                            Description = String.Format(Globalization.Shared.RetrievesACountOfRecordsMatchingCriteriaInSelectionRuleWithFormat, this.AttachedRule.Name),
                            Selection = this.AttachedRule,
                            TestMetaitems = this.TestParameters
                        };
                    }
                    else
                    {
                        throw PageUserException.SelectionRuleIsNotValidAndCountCannotBeRefreshed(
                            UIHelper.GetAsLines(this.AttachedRule.ValidationIssues, maxCount: 2));
                    }
                }
            }

            throw PagePelneRexException.SelectionRuleHasNotBeenSavedI();
        }

        /// <summary>
        /// Happens before an asynchronous refresh is started.
        /// </summary>
        /// <param name="jobDefinition"></param>
        public override void OnBeforeAsyncRefreshStarted(IClientJobDefinition jobDefinition, string parameter = null)
        {
            // Clears only the state of the refresh kind about to start. An audience refresh drops
            // the previous results, which also clears HasModelProjectJobResults. A count clears
            // the failure flag and message but keeps the previous LastCount until new results
            // arrive.
            if (!string.IsNullOrEmpty(parameter) && parameter.Equals(ClusteredAudienceRefreshParameter))
            {
                this.LastModelProjectJobResults = null;
            }
            else
            {
                SetCurrentValue(HasLastCountFailedProperty, false);
                SetCurrentValue(LastCountFailureMessageProperty, null);
            }
        }

        /// <summary>
        /// Returns True if async results apply to this widget and False otherwise.
        /// </summary>
        public override bool ApplyAsyncResults(ClientJobSummary jobSummary, IClientJobResults results, string parameter = null)
        {
            // Audience results are accepted only for the "AML Model Builder" job type with the
            // audience parameter, and only when the user may generate clustered audiences. Each
            // summary received updates LatestJobSummary, which drives HasInProgressJobSummary.
            // True is returned only for a completed job with ModelProjectJobResults. Every other
            // audience case clears LastCompletedRefreshDate and returns false.
            if (jobSummary.JobType == "AML Model Builder" && parameter != null && parameter.Equals(ClusteredAudienceRefreshParameter))
            {
                if (this.IsClusteredAudienceAllowed)
                {
                    LatestJobSummary = jobSummary;

                    var modelResult = results as ModelProjectJobResults;
                    if (modelResult != null)
                    {
                        LastModelProjectJobResults = modelResult;

                        if (jobSummary.Status == ClientJobStatus.Completed)
                        {
                            LastCompletedRefreshDate = jobSummary.LastEvent;
                            return true;
                        }
                    }
                }

                LastCompletedRefreshDate = null;
            }
            else if (jobSummary.JobType == "Rule count"
                    && jobSummary.Status == ClientJobStatus.Completed)
            {
                var countResults = results as SelectionRuleCountResults;
                if (countResults != null)
                {
                    this.IsRefreshing = false;
                    this.LastCount = countResults.Count;
                    this.LastCountCompletedDate = jobSummary.LastEvent;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Occurs when an async operation failed.
        /// </summary>
        /// <param name="jobSummary"></param>
        public override void AsyncRefreshFailed(ClientJobSummary jobSummary, string lastErrorJobLog, string parameter = null)
        {
            // Audience failures go to the base error state. Count failures set the count-specific
            // flag, clear LastCount and its date, and keep the job's error message, or a fixed
            // text when no summary is given.
            if (parameter != null && parameter.Equals(ClusteredAudienceRefreshParameter))
            {
                base.AsyncRefreshFailed(jobSummary, lastErrorJobLog, parameter);
            }
            else
            {
                SetCurrentValue(HasLastCountFailedProperty, true);
                SetCurrentValue(LastCountProperty, (long?)null);
                this.LastCountCompletedDate = null;

                if (jobSummary != null)
                {
                    SetCurrentValue(LastCountFailureMessageProperty, jobSummary.ErrorMessage);
                }
                else
                {
                    SetCurrentValue(LastCountFailureMessageProperty, "No error message provided");
                }
            }
        }

        /// <summary>
        /// True while the latest audience job summary is waiting to execute or executing. The
        /// LatestJobSummary setter raises its change notification.
        /// </summary>
        public bool HasInProgressJobSummary
        {
            get
            {
                return _LatestJobSummary != null && (_LatestJobSummary.Status == ClientJobStatus.WaitingExecution || _LatestJobSummary.Status == ClientJobStatus.Executing);
            }
        }

        public bool HasModelProjectJobResults
        {
            get
            {
                // Notified from the LastModelProjectJobResults setter, so bindings update whenever
                // the results are set or cleared.
                return _LastModelProjectJobResults != null;
            }
        }

        private ClientJobSummary _LatestJobSummary;
        public ClientJobSummary LatestJobSummary
        {
            get { return _LatestJobSummary; }
            // Raises the derived HasInProgressJobSummary as well, since that value depends only on
            // this field.
            set
            {
                if (_LatestJobSummary != value)
                {
                    _LatestJobSummary = value;
                    RaisePropertyChanged("LatestJobSummary");
                    RaisePropertyChanged("HasInProgressJobSummary");
                }
            }
        }

        private ModelProjectJobResults _LastModelProjectJobResults;

        public ModelProjectJobResults LastModelProjectJobResults
        {
            get { return _LastModelProjectJobResults; }
            // Raises the derived HasModelProjectJobResults as well, so bindings to the flag stay
            // in step with the results.
            set
            {
                if (_LastModelProjectJobResults != value)
                {
                    _LastModelProjectJobResults = value;
                    RaisePropertyChanged("LastModelProjectJobResults");
                    RaisePropertyChanged("HasModelProjectJobResults");
                }
            }
        }

        /// <summary>
        /// Ignores the parameter and clears the audience job state and the base error state.
        /// LastCount and the count failure properties are left as they are.
        /// </summary>
        public override void ClearResults(string parameter = null)
        {
            this.IsRefreshing = false;
            LatestJobSummary = null;
            LastModelProjectJobResults = null;
            HasLastRefreshFailed = false;
            LastErrorMessage = null;
            LastErrorJobLog = null;
        }

        #endregion

        #region DependencyProperty field accessors

        public bool IsClusteredAudienceAllowed
        {
            get { return (bool)GetValue(IsClusteredAudienceAllowedProperty); }
            set { SetValue(IsClusteredAudienceAllowedProperty, value); }
        }
        public static readonly DependencyProperty IsClusteredAudienceAllowedProperty = DependencyProperty.Register(
            "IsClusteredAudienceAllowed",
            typeof(bool),
            typeof(SelectionRulePanel),
            new PropertyMetadata(false));


        /// <summary>
        /// Gets or sets a value indicating whether script has CustomSQL expression permissions.
        /// </summary>
        public bool IsCustomSQLExpressionAllowed
        {
            get { return (bool)GetValue(IsCustomSQLExpressionAllowedProperty); }
            set { SetValue(IsCustomSQLExpressionAllowedProperty, value); }
        }
        public static readonly DependencyProperty IsCustomSQLExpressionAllowedProperty = DependencyProperty.Register(
            "IsCustomSQLExpressionAllowed",
            typeof(bool),
            typeof(SelectionRulePanel),
            new PropertyMetadata(false));

        /// <summary>
        /// Gets or sets the resolution levels.
        /// </summary>
        public ResolutionLevels ResolutionLevels
        {
            get { return (ResolutionLevels)GetValue(ResolutionLevelsProperty); }
            set { SetValue(ResolutionLevelsProperty, value); }
        }
        /// <summary>
        /// The change callback sorts each new resolution level collection by name; see
        /// OnResolutionLevelsChanged.
        /// </summary>
        public static readonly DependencyProperty ResolutionLevelsProperty = DependencyProperty.Register(
            "ResolutionLevels",
            typeof(ResolutionLevels),
            typeof(SelectionRulePanel),
            new PropertyMetadata(new PropertyChangedCallback(OnResolutionLevelsChanged)));

        /// <summary>
        /// True if rule has linked rules
        /// </summary>
        public bool ContainsLinkedRules
        {
            get { return (bool)GetValue(ContainsLinkedRulesProperty); }
            set { SetValue(ContainsLinkedRulesProperty, value); }
        }
        public static readonly DependencyProperty ContainsLinkedRulesProperty = DependencyProperty.Register(
            "ContainsLinkedRules",
            typeof(bool),
            typeof(SelectionRulePanel),
            new UIPropertyMetadata(false));

        /// <summary>
        /// Gets or sets the common databases.
        /// </summary>
        public List<DatabaseTable> CommonDatabaseTables
        {
            get { return (List<DatabaseTable>)GetValue(CommonDatabaseTablesProperty); }
            set { SetValue(CommonDatabaseTablesProperty, value); }
        }
        public static readonly DependencyProperty CommonDatabaseTablesProperty = DependencyProperty.Register(
            "CommonDatabaseTables",
            typeof(List<DatabaseTable>),
            typeof(SelectionRulePanel),
            new UIPropertyMetadata(null));

        /// <summary>
        /// Makes the criteria can't be changed.
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        /// <summary>
        /// Checked by the drop-zone and drag handlers and by treeCriterion_CanExecute. While true,
        /// drops, cut, paste, delete and properties are refused; copy stays allowed.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(SelectionRulePanel), new UIPropertyMetadata(false));

        /// <summary>
        /// Gets or sets a bound value which specifies whether the client should be in compact mode.
        /// </summary>
        public bool IsInCompactMode
        {
            get { return (bool)GetValue(IsInCompactModeProperty); }
            set { SetValue(IsInCompactModeProperty, value); }
        }
        public static readonly DependencyProperty IsInCompactModeProperty =
            DependencyProperty.Register("IsInCompactMode", typeof(bool), typeof(SelectionRulePanel), new UIPropertyMetadata(false));

        /// <summary>
        /// Gets or sets a value indicating whether we're currently refreshing the count for this selection rule.
        /// </summary>
        public bool IsRefreshingCount
        {
            get { return (bool)GetValue(IsRefreshingCountProperty); }
            set { SetValue(IsRefreshingCountProperty, value); }
        }
        public static readonly DependencyProperty IsRefreshingCountProperty =
            DependencyProperty.Register("IsRefreshingCount", typeof(bool), typeof(SelectionRulePanel), new UIPropertyMetadata(false));

        /// <summary>
        /// Gets or sets the last count recorded for this selection rule.
        /// </summary>
        public long? LastCount
        {
            get { return (long?)GetValue(LastCountProperty); }
            set { SetValue(LastCountProperty, value); }
        }
        /// <summary>
        /// Null means no count has completed yet or the last count failed, since AsyncRefreshFailed
        /// resets it to null.
        /// </summary>
        public static readonly DependencyProperty LastCountProperty =
            DependencyProperty.Register("LastCount", typeof(long?), typeof(SelectionRulePanel), new UIPropertyMetadata(null));

        /// <summary>
        /// Whether the last query to get the count failed, and the UI should display this.
        /// </summary>
        public bool HasLastCountFailed
        {
            get { return (bool)GetValue(HasLastCountFailedProperty); }
            set { SetValue(HasLastCountFailedProperty, value); }
        }
        public static readonly DependencyProperty HasLastCountFailedProperty = DependencyProperty.Register(
            "HasLastCountFailed",
            typeof(bool),
            typeof(SelectionRulePanel),
            new UIPropertyMetadata(false));

        /// <summary>
        /// Exposes the error message from the last count failure.  Can be used to bind to a message box.
        /// </summary>
        public string LastCountFailureMessage
        {
            get { return (string)GetValue(LastCountFailureMessageProperty); }
            set { SetValue(LastCountFailureMessageProperty, value); }
        }
        public static readonly DependencyProperty LastCountFailureMessageProperty = DependencyProperty.Register(
            "LastCountFailureMessage",
            typeof(string),
            typeof(SelectionRulePanel),
            new UIPropertyMetadata(null));

        #endregion

        #region Other properties

        /// <summary>
        /// Gets or sets the image source for the top-level rule.
        /// </summary>
        public object ImageSource { get; set; }

        /// <summary>
        /// Gets the attached selection rule.
        /// </summary>
        public SelectionRule AttachedRule
        {
            // Derived from AttachedObject, so it is null whenever the attached object is not a
            // SelectionRule. Many members below use it without a null check.
            get
            {
                var storage = this.AttachedObject as SelectionRule;
                return storage ?? null;
            }

            set
            {
                // Writes only when the value differs, so assigning the current rule again causes
                // no property change on AttachedObject.
                if (this.AttachedObject != value)
                {
                    SetCurrentValue(AttachedObjectProperty, value);
                }
            }
        }

        private CriterionAssocViewModel _RootViewModel;
        /// <summary>
        /// Root of the criteria tree, built with no parent around the attached rule. Recursive
        /// walks such as ExpandAssociation and ClearViewModelCut start here, and the new-criteria
        /// drop panel moves items into it.
        /// </summary>
        public CriterionAssocViewModel RootViewModel
        {
            get { return _RootViewModel; }
            set
            {
                if (_RootViewModel != value)
                {
                    _RootViewModel = value;
                    RaisePropertyChanged("RootViewModel");
                }
            }
        }

        /// <summary>
        /// Gets or sets test parameter models.
        /// </summary>
        public SelectionRuleParameters TestParameters { get; set; }

        private object _currentDragObject;
        /// <summary>
        /// Setting a new value also recomputes CurrentDragObjectType. Attribute files map to
        /// Attribute, rule files and rule objects to Rule, and association view models to
        /// CriteriaList, Criterion or LinkedRule by their CriterionType. Anything else, including
        /// null and files of other types, maps to NotSupported. Assigning the same value again
        /// recomputes nothing.
        /// </summary>
        private object CurrentDragObject
        {
            get
            {
                return _currentDragObject;
            }
            set
            {
                if (_currentDragObject != value)
                {
                    _currentDragObject = value;
                    RaisePropertyChanged("CurrentDragObject");
                    this.CurrentDragObjectType = DragObjectType.NotSupported;

                    if (_currentDragObject is FileStorageItem)
                    {
                        if ((_currentDragObject as FileStorageItem).TypeName == "Attribute")
                        {
                            this.CurrentDragObjectType = DragObjectType.Attribute;
                        }
                        else if ((_currentDragObject as FileStorageItem).TypeName == "Selection Rule")
                        {
                            this.CurrentDragObjectType = DragObjectType.Rule;
                        }
                    }
                    else if (_currentDragObject is SelectionRule
                        || _currentDragObject is DocumentDatabaseDecision)
                    {
                        this.CurrentDragObjectType = DragObjectType.Rule;
                    }
                    else if (_currentDragObject is CriterionAssocViewModel
                        && (_currentDragObject as CriterionAssocViewModel).AttachedAssociation != null)
                    {
                        var association = (_currentDragObject as CriterionAssocViewModel).AttachedAssociation;

                        if (association.CriterionType == CriterionType.CriteriaList)
                        {
                            this.CurrentDragObjectType = DragObjectType.CriteriaList;
                        }
                        else if (association.CriterionType == CriterionType.Criterion)
                        {
                            this.CurrentDragObjectType = DragObjectType.Criterion;
                        }
                        else if (association.CriterionType == CriterionType.SelectionRule)
                        {
                            this.CurrentDragObjectType = DragObjectType.LinkedRule;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Written only by the CurrentDragObject setter. The new-criteria drop handlers read it
        /// because the dragged association cannot be recovered from their standard WPF data object.
        /// </summary>
        private DragObjectType CurrentDragObjectType { get; set; }

        private void UpdateRootViewModel()
        {
            try
            {
                // A new root view model is built for each attached rule. Failures are wrapped as
                // FailedToUpdateViewModel and rethrown to OnAttachedObjectChanged, which reports
                // them.
                this.RootViewModel = new CriterionAssocViewModel(null, this.AttachedRule);
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerPelneRexException.FailedToUpdateViewModel(x);
            }
        }

        private DateTime? _lastCountCompletedDate;
        /// <summary>
        /// Set from the job summary's last event when a count completes and cleared when a count
        /// fails. lastCountButton_ToolTipOpening re-raises its change so bindings read it again
        /// each time the tooltip opens.
        /// </summary>
        public DateTime? LastCountCompletedDate
        {
            get { return _lastCountCompletedDate; }
            set
            {
                if (_lastCountCompletedDate != value)
                {
                    _lastCountCompletedDate = value;
                    RaisePropertyChanged("LastCountCompletedDate");
                }
            }
        }

        public override ISerializor GetAsyncRefreshObject()
        {
            // Null when no widget is attached.
            return this.Widget?.AttachedObject;
        }
        #endregion

        #region Events
        /// <summary>
        /// A bubbling routed event, so handlers on ancestor elements can listen for it without a
        /// reference to this panel.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<bool> ShowTopLevelWaterfallCountsOnlyChanged
        {
            add
            {
                AddHandler(ShowTopLevelWaterfallCountsOnlyChangedEvent, value);
            }
            remove
            {
                RemoveHandler(ShowTopLevelWaterfallCountsOnlyChangedEvent, value);
            }
        }

        /// <summary>
        /// Raised by both the tree Drop handler and CriteriaTree_DropAttribute. Handlers create the
        /// attribute criterion under the ParentCriteria given in the args.
        /// </summary>
        public event ResonanceEvents.AttributeDroppedRoutedEventHandler AttributeDropped
        {
            add { AddHandler(ResonanceEvents.AttributeDroppedEvent, value); }
            remove { RemoveHandler(ResonanceEvents.AttributeDroppedEvent, value); }
        }
        public static readonly RoutedEvent ShowTopLevelWaterfallCountsOnlyChangedEvent = EventManager.RegisterRoutedEvent(
            "ShowTopLevelWaterfallCountsOnlyChanged",
            RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<bool>),
            typeof(SelectionRulePanel));
        #endregion

        #region Private methods

        /// <summary>
        /// Gets the position of the drop is in the viewmodel.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        private DropPosition GetDropPosition(RadTreeViewItem item, Point point)
        {
            // Splits an item into an 8-pixel band at the top (Before), a band at the bottom
            // (After), and the middle (Inside). For a 30-pixel item, Y of 5 gives Before, 23 gives
            // After, and 22 gives Inside. Items 8 pixels tall or less, and a null item, always
            // give Inside.
            if (item != null && item.ActualHeight > (8.0))
            {
                if (point.Y < (8.0))
                {
                    return DropPosition.Before;
                }
                else if (point.Y > (item.ActualHeight - (8.0)))
                {
                    return DropPosition.After;
                }
            }

            return DropPosition.Inside;
        }

        /// <summary>
        /// Determines the criteria context at the specific drop position for the given view model.
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="dropPosition"></param>
        /// <returns></returns>
        private ICriteria GetCriteriaContext(CriterionAssocViewModel viewModel, DropPosition dropPosition = DropPosition.Inside)
        {
            // Before or After a criteria list recurses to the parent view model with the default
            // Inside, so the drop lands beside the list. A list at the top level resolves through
            // the root view model, which has no association, to the attached rule.
            if (viewModel.AttachedAssociation != null
                && viewModel.AttachedAssociation.CriterionType == CriterionType.CriteriaList
                && viewModel.AttachedAssociation.Criterion is ICriteria
                && (dropPosition == DropPosition.After || dropPosition == DropPosition.Before))
            {
                return GetCriteriaContext(viewModel.Parent);
            }
            else if (viewModel.AttachedAssociation != null
                    && viewModel.AttachedAssociation.CriterionType == CriterionType.CriteriaList
                    && viewModel.AttachedAssociation.Criterion is ICriteria)
            {
                // Inside a criteria list, the list's own criteria container is the target.
                return viewModel.AttachedAssociation.Criterion as ICriteria;
            }
            else if (viewModel.AttachedAssociation != null
                && viewModel.AttachedAssociation.CriterionType == CriterionType.Criterion
                && viewModel.AttachedAssociation.Parent is ICriteria)
            {
                // A plain criterion's items cannot hold children, so its parent criteria is used
                // whatever the position.
                return viewModel.AttachedAssociation.Parent;
            }
            else
            {
                // Linked selection rules, view models without an association, and criteria whose
                // parent is not ICriteria all fall back to the top-level rule.
                return this.AttachedRule;
            }
        }

        /// <summary>
        /// Depth-first search matching associations by ID. A match is expanded and selected and its
        /// own children are not searched. Sibling branches are still searched, so every view model
        /// with that ID is marked.
        /// </summary>
        private void ExpandAssociation(CriterionAssocViewModel parentViewModel, CriterionAssociation association)
        {
            try
            {
                if (parentViewModel.AttachedAssociation != null && parentViewModel.AttachedAssociation.ID == association.ID)
                {
                    parentViewModel.IsExpanded = true;
                    parentViewModel.IsSelected = true;
                }
                else
                {
                    foreach (var item in parentViewModel.Children)
                    {
                        var groupViewModel = item as CriterionAssocViewModel;
                        if (groupViewModel != null)
                        {
                            this.ExpandAssociation(groupViewModel, association);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerPelneRexException.FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule(x);
            }
        }

        /// <summary>
        /// Ties in a static selection rule.
        /// </summary>
        /// <param name="rule"></param>
        /// <param name="createNewList"></param>
        private void CreateStaticRuleLink(SelectionRule rule, CriterionAssocViewModel parentCriteria, DragDropPosition position, bool createNewList)
        {
            // Embeds a copy of the dropped rule instead of a reference to it. The copy's
            // associations are moved into a new CriteriaList named after the copy and using its
            // resolution level. The list then goes to the drop position or, with no parent
            // criteria, to the end of the attached rule.
            try
            {
                if (this.AttachedRule != null)
                {
                    var selectionRuleCopy = rule.CopySerializorObject(true, true) as SelectionRule;
                    var criteriaList = new CriteriaList(selectionRuleCopy.Name, selectionRuleCopy.ResolutionLevel);
                    foreach (var assoc in selectionRuleCopy)
                    {
                        criteriaList.Add(assoc);
                    }

                    if (parentCriteria != null)
                    {
                        this.AddCriterion(parentCriteria, criteriaList, position);
                    }
                    else
                    {
                        this.AttachedRule.Add(criteriaList);
                    }
                }
            }
            catch (UserException)
            {
                // User exceptions pass through unchanged so their message reaches the user. Any
                // other failure is wrapped as FailedToEmbedSelectionRule.
                throw;
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerUserException.FailedToEmbedSelectionRule(x);
            }
        }

        /// <summary>
        /// Updates the drag object depending on the data object type being dragged.
        /// </summary>
        /// <param name="data"></param>
        private void CriteriaTree_UpdateDragObject(IDataObject data)
        {
            // Works out what is being dragged from the WPF data object and sets the drop-zone
            // prompt to match. Formats are checked in a fixed order and the first present format
            // wins. An attribute file keeps the default "new criteria list" prompt. A
            // DocumentDatabaseDecision that is not a SQL rule leaves the drag object null.
            try
            {
                this.CurrentDragObject = null;
                dropTargetTextBlock.Text = Globalization.Shared.DropHereToCreateANewCriteriaList;

                if (data.GetDataPresent(typeof(FileStorageItem)))
                {
                    var file = (FileStorageItem)data.GetData(typeof(FileStorageItem));
                    if (file.TypeName == "Attribute")
                    {
                        this.CurrentDragObject = file;
                    }
                    else if (file.TypeName == "Selection Rule")
                    {
                        this.CurrentDragObject = file;
                        dropTargetTextBlock.Text = Globalization.Shared.DropHereToLinkembedThisRule;
                    }
                }
                else if (data.GetDataPresent(typeof(SelectionRule)))
                {
                    var rule = (SelectionRule)data.GetData(typeof(SelectionRule));
                    this.CurrentDragObject = rule;
                    dropTargetTextBlock.Text = Globalization.Shared.DropHereToLinkembedThisRule;
                }
                else if (data.GetDataPresent(typeof(DocumentDatabaseDecision)))
                {
                    var rule = (DocumentDatabaseDecision)data.GetData(typeof(DocumentDatabaseDecision));
                    if (rule.IsSQLRule)
                    {
                        this.CurrentDragObject = rule;
                        dropTargetTextBlock.Text = Globalization.Shared.DropHereToLinkembedThisRule;
                    }
                }
                else if (data.GetDataPresent(typeof(IDecisionRule)))
                {
                    var rule = (IDecisionRule)data.GetData(typeof(IDecisionRule));
                    if (rule is DocumentDatabaseDecision sqlRule
                        && sqlRule.IsSQLRule)
                    {
                        this.CurrentDragObject = sqlRule;
                        dropTargetTextBlock.Text = Globalization.Shared.DropHereToLinkembedThisRule;
                    }
                }
                else if (data.GetDataPresent(typeof(CriterionAssocViewModel)))
                {
                    // The prompt below depends on CurrentDragObjectType, which the
                    // CurrentDragObject setter on the previous line has just recomputed, so this
                    // assignment must come first.
                    var viewModel = (CriterionAssocViewModel)data.GetData(typeof(CriterionAssocViewModel));
                    this.CurrentDragObject = viewModel;

                    if (this.CurrentDragObjectType == DragObjectType.CriteriaList)
                    {
                        dropTargetTextBlock.Text = Globalization.Shared.DropHereToAddCriteriaList;
                    }
                    else if (this.CurrentDragObjectType == DragObjectType.Criterion)
                    {
                        dropTargetTextBlock.Text = Globalization.Shared.DropHereToAddCriterion;
                    }
                    else if (this.CurrentDragObjectType == DragObjectType.LinkedRule
                        || this.CurrentDragObjectType == DragObjectType.Rule)
                    {
                        dropTargetTextBlock.Text = Globalization.Shared.DropHereToAddRule;
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception x)
            {
                // The drag object is cleared before rethrowing, so a failed classification does
                // not leave a previous drag's type active.
                this.CurrentDragObject = null;
                throw ClientPelneRexException.FailedToUpdateDragObject(x);
            }
        }

        /// <summary>
        /// Handles resolution levels change event.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private static void OnResolutionLevelsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                // Null or non-ResolutionLevels values are ignored. Otherwise the collection's
                // default view is sorted by Name in ascending order.
                var resolutionLevels = args.NewValue as ResolutionLevels;
                if (resolutionLevels != null)
                {
                    CollectionViewHelper.ApplySorting(resolutionLevels, "Name", ListSortDirection.Ascending);
                }

            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Drop attribute onto the criteria tree.
        /// </summary>
        /// <param name="droppedViewModel"></param>
        /// <param name="attributeFile"></param>
        /// <param name="createInNewList"></param>
        private void CriteriaTree_DropAttribute(CriterionAssocViewModel droppedViewModel, DragDropPosition dropPosition, FileStorageItem attributeFile, bool createInNewList)
        {
            // Works out the parent criteria for an attribute drop and raises AttributeDropped with
            // it. No target, or no criteria found, means the attached rule. Middle or Inside on a
            // list or linked rule uses its own criteria. Top, Bottom or other positions on those
            // use their parent, as does any position on a plain criterion. Dropping at the Top of
            // a list directly under the rule therefore targets the rule.
            try
            {
                ICriteria criteriaForDrop = null;
                if (droppedViewModel == null)
                {
                    criteriaForDrop = this.AttachedRule;
                }
                else if (droppedViewModel.AttachedAssociation.CriterionType == CriterionType.CriteriaList
                    || droppedViewModel.AttachedAssociation.CriterionType == CriterionType.SelectionRule)
                {
                    if (dropPosition == DragDropPosition.Middle || dropPosition == DragDropPosition.Inside)
                    {
                        criteriaForDrop = droppedViewModel.AttachedAssociation.Criterion as ICriteria;
                    }
                    else
                    {
                        var parentCriteria = droppedViewModel.AttachedAssociation.Parent;
                        if (parentCriteria != null)
                        {
                            criteriaForDrop = parentCriteria;  
                        }
                    }
                }
                else if (droppedViewModel.AttachedAssociation.CriterionType == CriterionType.Criterion)
                {
                    var parentCriteria = droppedViewModel.AttachedAssociation.Parent;
                    if (parentCriteria != null)
                    {
                        criteriaForDrop = parentCriteria;
                    }
                }
                if (criteriaForDrop == null)
                {
                    criteriaForDrop = this.AttachedRule;
                }

                var attributeDroppedEventArgs = new ResonanceEvents.AttributeDroppedRoutedEventArgs(ResonanceEvents.AttributeDroppedEvent, attributeFile)
                {
                    ParentCriteria = criteriaForDrop,
                    CreateInNewList = createInNewList
                };

                if (droppedViewModel != null)
                {
                    // Only a Middle drop expands the target, so the new child is visible once a
                    // handler adds it.
                    if (dropPosition == DragDropPosition.Middle)
                    {
                        droppedViewModel.IsExpanded = true;
                    }

                    attributeDroppedEventArgs.DropAssociation = droppedViewModel.AttachedAssociation;
                    attributeDroppedEventArgs.DropPosition = dropPosition;
                }

                this.RaiseEvent(attributeDroppedEventArgs);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerPelneRexException.FailedToDropAttributeOntoCriteriaTree(x);
            }
        }

        /// <summary>
        /// Drop SQL condition rule onto the criteria tree at the specified location
        /// </summary>
        /// <param name="parentCriteria"></param>
        /// <param name="dropPosition"></param>
        /// <param name="rule"></param>
        /// <param name="createNewCriteriaList"></param>
        private void CriteriaTree_DropDecisionRule(CriterionAssocViewModel parentCriteria, DragDropPosition dropPosition, DocumentDatabaseDecision rule, bool createNewCriteriaList)
        {
            // Only SQL decision rules can be embedded. They are wrapped in a CriteriaSQLDecision
            // and placed through AddCriterion at the drop position, or appended to the attached
            // rule when no parent is given. Non-SQL rules raise a user exception shown to the
            // user.
            try
            {
                if (!rule.IsSQLRule)
                {
                    throw SelectionRuleDesignerUserException.ThisRuleCannotBeAddedToThisSelectionRule();
                }

                if (parentCriteria != null)
                {
                    this.AddCriterion(parentCriteria, new CriteriaSQLDecision() { SQLDecision = rule }, dropPosition);
                }
                else
                {
                    this.AttachedRule.Add(new CriteriaSQLDecision { SQLDecision = rule });
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerPelneRexException.FailedToDropRuleOntoCriteriaTree(x);
            }
        }

        /// <summary>
        /// Drop rule onto the criteria tree at the specified location
        /// </summary>
        /// <param name="parentCriteria"></param>
        /// <param name="dropPosition"></param>
        /// <param name="rule"></param>
        /// <param name="createNewCriteriaList"></param>
        private void CriteriaTree_DropRule(CriterionAssocViewModel parentCriteria, DragDropPosition dropPosition, SelectionRule rule, bool createNewCriteriaList)
        {
            try
            {
                // Can't drop a selection rule onto itself otherwise there would be 
                // an infinite recursion error.
                if (rule.ID == this.AttachedRule.ID)
                {
                    throw SelectionRuleDesignerUserException.CannotDropSelectionRuleOntoItself();
                }

                // Remember the criteria we dropped onto in case the user chooses an embedded rule
                _lastDroppedOntoCriteria = parentCriteria;
                _lastDroppedRule = rule;
                _lastDroppedCreateList = createNewCriteriaList;
                _lastDropPosition = dropPosition;

                var ruleDroppedContextMenu = (ContextMenu)this.Resources["ruleDroppedContextMenu"];
                if (ruleDroppedContextMenu != null)
                {
                    ruleDroppedContextMenu.IsOpen = true;
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerPelneRexException.FailedToDropRuleOntoCriteriaTree(x);
            }
        }

        /// <summary>
        /// Move criterion within criteria tree.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destinationView"></param>
        /// <param name="destinationDropPosition"></param>
        private void CriteriaTree_MoveCriterion(CriterionAssociation source, CriterionAssocViewModel destinationView, DragDropPosition destinationDropPosition)
        {
            // Moves an association by inserting a copy at the destination and then removing the
            // source by ID from its parent. The copy shares the source's Criterion object. Plain
            // criteria can be placed at the Top or Bottom of a list, criterion or linked rule, or
            // in the Middle of a list, which is skipped when that list already holds the source's
            // ID. Lists and linked rules can be placed at the Top, Bottom or Middle. In the one
            // call shown, a root drop, an association with no destination association is appended
            // to the attached rule.
            try
            {
                // The default position means no drop position, so nothing is moved.
                if (destinationDropPosition == default(DragDropPosition))
                {
                    return;
                }

                // Store the destination configuration
                var criterion = destinationView.AttachedAssociation;
                var destinationViewHolder = destinationView;

                // Create copy of this association - we move this rather than the original to avoid overwriting the original item in case of undo.
                var criterionCopy = source.Copy();
                criterionCopy.Criterion = source.Criterion;

                if (source.CriterionType == CriterionType.Criterion
                    && source.Parent is ICriteria)
                {
                    if (criterion == null && destinationView.AttachedRule != null)
                    {
                        destinationView.AttachedRule.Add(criterionCopy);
                        source.Parent.RemoveAssociation(source.ID);
                    }
                    else if (criterion.CriterionType == CriterionType.CriteriaList
                        || criterion.CriterionType == CriterionType.Criterion
                        || criterion.CriterionType == CriterionType.SelectionRule)
                    {
                        // Top inserts at the destination's Order and Bottom at Order plus one,
                        // inside the destination's parent. For a destination with Order 3, Bottom
                        // inserts with order 4, directly after it. The moved item is now a
                        // sibling, so the parent view model is the one searched below.
                        if (destinationDropPosition == DragDropPosition.Top)
                        {
                            criterion.Parent.InsertUsingOrder(criterion.Order, criterionCopy);
                            destinationViewHolder = destinationView.Parent;
                            source.Parent.RemoveAssociation(source.ID);
                        }
                        else if (destinationDropPosition == DragDropPosition.Bottom)
                        {
                            criterion.Parent.InsertUsingOrder(criterion.Order + 1, criterionCopy);
                            destinationViewHolder = destinationView.Parent;
                            source.Parent.RemoveAssociation(source.ID);
                        }
                        else if (destinationDropPosition == DragDropPosition.Middle)
                        {
                            var criteria = criterion.Criterion as ICriteria;
                            var alreadyAdded = criteria.Where(ca => ca.ID == source.ID).Any();
                           
                            // Skipping a container that already holds this ID stops a criterion
                            // dropped back into its own list from being duplicated and then
                            // removed.
                            if(!alreadyAdded)
                            {
                                criteria.Add(criterionCopy);
                                source.Parent.RemoveAssociation(source.ID);
                            }
                        }
                    }
                }
                else if (source.Parent is ICriteria)
                {
                    if (source.CriterionType == CriterionType.CriteriaList
                        || source.CriterionType == CriterionType.SelectionRule)
                    {
                        if (destinationDropPosition == DragDropPosition.Top)
                        {
                            criterion.Parent?.InsertUsingOrder(criterion.Order, criterionCopy);
                            destinationViewHolder = destinationView.Parent;
                        }
                        else if (destinationDropPosition == DragDropPosition.Bottom)
                        {
                            criterion.Parent?.InsertUsingOrder(criterion.Order + 1, criterionCopy);
                            destinationViewHolder = destinationView.Parent;
                        }
                        else if (destinationDropPosition == DragDropPosition.Middle)
                        {
                            if (criterion?.Criterion is ICriteria)
                            {
                                (criterion.Criterion as ICriteria).Add(criterionCopy);
                            }
                            else if (destinationView.AttachedRule != null)
                            {
                                destinationView.AttachedRule.Add(criterionCopy);
                            }
                        }

                        // For lists and linked rules, removal comes after the position branch,
                        // whichever branch ran.
                        source.Parent.RemoveAssociation(source.ID);
                    }
                }

                // After node was moved, need to expand and highlight it in the tree.
                if (destinationViewHolder != null)
                {
                    // After the move, the new copy is looked up by ID among the children of the
                    // view model that now holds it, then selected, and its holder is expanded so
                    // the moved node stays visible.
                    var result = destinationViewHolder.Children
                        .Where(cav => cav is CriterionAssocViewModel && (cav as CriterionAssocViewModel).AttachedAssociation.ID == criterionCopy.ID)
                        .Select(cav => (CriterionAssocViewModel)cav)
                        .FirstOrDefault();
                    if (result != null)
                    {
                        result.IsSelected = true;
                    }
                    destinationViewHolder.IsExpanded = true;
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception x)
            {
                throw ClientPelneRexException.FailedToMoveCriterionWithinCriteriaTree(x);
            }
        }

        /// <summary>
        /// Paste a cut or copied criterion.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <param name="cutSource">True if the source was cut, which means we should delete it after paste is completed.</param>
        private void CriteriaTree_PasteCriterion(CriterionAssociation source, CriterionAssocViewModel destination, bool cutSource)
        {
            // Pastes a copy of the clipboard association. With no destination it goes into the
            // attached rule, where criteria lists are added through AddCriteria with their
            // criteria container. A list or linked-rule destination receives it inside and is
            // expanded. A plain-criterion destination receives nothing, and in that case a cut
            // source is not removed either.
            try
            {
                bool wasCutOrCopiedSuccessfully = false;
                var criterionCopy = source.Copy();

                if (destination == null)
                {
                    if (this.AttachedRule != null)
                    {
                        if (criterionCopy.CriterionType == CriterionType.Criterion)
                        {
                            this.AttachedRule.Add(criterionCopy);
                        }
                        else if (criterionCopy.CriterionType == CriterionType.CriteriaList)
                        {
                            this.AttachedRule.AddCriteria(criterionCopy.Criterion as ICriteria);
                        }
                        else
                        {
                            this.AttachedRule.Add(criterionCopy);
                        }

                        wasCutOrCopiedSuccessfully = true;
                    }
                }
                else if (destination.AttachedAssociation.CriterionType == CriterionType.CriteriaList)
                {
                    (destination.AttachedAssociation.Criterion as ICriteria).Add(criterionCopy);
                    destination.IsExpanded = true;
                    wasCutOrCopiedSuccessfully = true;
                }
                else if (destination.AttachedAssociation.CriterionType == CriterionType.SelectionRule)
                {
                    (destination.AttachedAssociation.Criterion as SelectionRule).Add(criterionCopy);
                    destination.IsExpanded = true;
                    wasCutOrCopiedSuccessfully = true;
                }

                // The cut source is removed only after the paste succeeded, so a failed or refused
                // paste never loses the original.
                if (cutSource && wasCutOrCopiedSuccessfully && source.Parent != null)
                {
                    if (source.Parent is ICriteria)
                    {
                        source.Parent.RemoveAssociation(source.ID);
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerPelneRexException.FailedToPasteCriterionIntoNewLocation(x);
            }
        }

        /// <summary>
        /// Finds and expands to the association provided.
        /// </summary>
        /// <param name="association"></param>
        public void ExpandAssociation(CriterionAssociation association)
        {
            // Does nothing when no rule view model has been built yet.
            try
            {
                if (this.RootViewModel != null)
                {
                    this.ExpandAssociation(this.RootViewModel, association);
                }
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerPelneRexException.FailedToExpandAssociationProvided(x);
            }
        }

        /// <summary>
        /// Cancel the cut operation if we had performed one previously.
        /// </summary>
        public void CancelCutOperation()
        {
            // Clears the client clipboard only when it holds a cut association. A copied one stays
            // available for pasting. It then clears the IsBeingCut marker across the whole tree.
            // Copy and Cut both call this first, so at most one item shows as cut.
            try
            {
                // Remove the clipboard entry if it is a criterion association cut command
                if (ClientClipboard.IsDataPresent(typeof(CriterionAssociation)))
                {
                    bool isCut;
                    var criterionAssocClipboardData = (CriterionAssociation)ClientClipboard.GetData(typeof(CriterionAssociation), out isCut);
                    if (isCut)
                    {
                        ClientClipboard.Clear();
                    }
                }

                if (this.RootViewModel != null)
                {
                    this.ClearViewModelCut(this.RootViewModel);
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception x)
            {
                throw ClientPelneRexException.FailedToCancelCutOperation(x);
            }
        }

        /// <summary>
        /// Clears the IsBeingCut property on a selection rule viewmodel.
        /// </summary>
        /// <param name="parentViewModel"></param>
        private void ClearViewModelCut(CriterionAssocViewModel parentViewModel)
        {
            // Resets the cut marker on this node and every descendant association view model.
            try
            {
                parentViewModel.IsBeingCut = false;
                foreach (var item in parentViewModel.Children)
                {
                    var groupViewModel = item as CriterionAssocViewModel;
                    if (groupViewModel != null)
                    {
                        this.ClearViewModelCut(groupViewModel);
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerPelneRexException.FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule(x);
            }
        }

        /// <summary>
        /// Performs the actual process of adding a criterion to a selection rule at the specific drop location.
        /// </summary>
        /// <param name="parentCriteria"></param>
        /// <param name="criterion"></param>
        /// <param name="position"></param>
        public void AddCriterion(CriterionAssocViewModel parentCriteria, ICriterion criterion, DragDropPosition position)
        {
            // Inserts a criterion relative to a tree item. A null item appends to the attached
            // rule. For a list, criterion or linked rule, Top inserts at the item's Order in its
            // parent and Bottom at Order plus one. Middle adds inside the item, but only when its
            // criterion is ICriteria, so Middle on a plain criterion only expands it. Any other
            // position inserts nothing.
            if (parentCriteria == null)
            {
                this.AttachedRule.Add(criterion);
                return;
            }

            if (parentCriteria.AttachedAssociation != null)
            {
                if (parentCriteria.AttachedAssociation.CriterionType == CriterionType.CriteriaList
                    || parentCriteria.AttachedAssociation.CriterionType == CriterionType.Criterion
                    || parentCriteria.AttachedAssociation.CriterionType == CriterionType.SelectionRule)
                {
                    var association = parentCriteria.AttachedAssociation;

                    if (position == DragDropPosition.Top)
                    {
                        association.Parent?.InsertUsingOrder(association.Order, criterion);
                        return;
                    }
                    else if (position == DragDropPosition.Bottom)
                    {
                        association.Parent?.InsertUsingOrder(association.Order + 1, criterion);
                        return;
                    }
                    else if (position == DragDropPosition.Middle)
                    {
                        (association.Criterion as ICriteria)?.Add(criterion);
                        parentCriteria.IsExpanded = true;
                        return;
                    }

                    return;
                }
            }

            // View models without an association, such as the root view model, add to their own
            // rule.
            if (parentCriteria.AttachedRule != null)
            {
                // We should be adding to a rule
                parentCriteria.AttachedRule.Add(criterion);
                parentCriteria.IsExpanded = true;
            }
        }
        /// <summary>
        /// Clear IsDragOver property on any previously last dragged-over criterion.
        /// </summary>
        public void ClearDragEffect()
        {
            // Clear highlight decoration to highlight element that will be receiving the drop
            if (_lastDragOver != null)
            {
                // The highlighted item is forgotten once cleared, so repeated calls do nothing.
                _lastDragOver.IsDragOver = false;
                _lastDragOver = null;
            }
        }

        private void CriteriaTree_ShowDropZone()
        {
            // Read-only panels never show the drop zone, but hiding it below always works.
            if (!this.IsReadOnly)
            {
                this.pnlNewCriteriaDropTarget.Visibility = Visibility.Visible;
            }
        }

        private void CriteriaTree_HideDropZone()
        {
            this.pnlNewCriteriaDropTarget.Visibility = Visibility.Collapsed;
        }

        #region Warnings and infos

        /// <summary>
        /// Gets a list of messages from the source specified.
        /// </summary>
        /// <param name="source">The source whose datacontext must be a ISelectionRuleWarningsContainer to be 
        /// capable of returning a list</param>
        /// <returns>A list of warnings</returns>
        private List<WarningMessage> GetWarningMessages(object source)
        {
            // Gets the criteria from the element's DataContext, either directly or through an
            // association view model whose criterion is a criteria container, and returns its
            // warnings. Any other source gives a new empty list.
            try
            {
                ICriteria criteriaSource = null;
                var frameworkElement = source as FrameworkElement;
                if (frameworkElement != null)
                {
                    if (frameworkElement.DataContext is ICriteria)
                    {
                        criteriaSource = (source as FrameworkElement).DataContext as ICriteria;
                    }
                    else
                    {
                        var viewModel = frameworkElement.DataContext as CriterionAssocViewModel;
                        if (viewModel != null && viewModel.AttachedAssociation != null
                            && viewModel.AttachedAssociation.Criterion is ICriteria)
                        {
                            criteriaSource = viewModel.AttachedAssociation.Criterion as ICriteria;
                        }
                    }
                }

                if (criteriaSource != null)
                {
                    return criteriaSource.GetWarningMessages();
                }
                else
                {
                    return new List<WarningMessage>();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerPelneRexException.FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided(x);
            }
        }
        #endregion

        #region New Criteria Panel

        /// <summary>
        /// Drop handler for the "new criteria" panel, working from the standard WPF data object.
        /// Attribute files are raised with CreateInNewList true and no target item. Rules go to the
        /// link/embed menu without a parent, and SQL decision rules are appended to the rule.
        /// Non-attribute files do nothing. Otherwise a dragged list, criterion or linked-rule
        /// association is moved into the root.
        /// </summary>
        private void pnlNewCriteriaDropTarget_Drop(object sender, DragEventArgs e)
        {
            try
            {
                this.CriteriaTree_HideDropZone();
                ClearDragEffect();

                if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                {
                    var file = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                    if (file.TypeName == "Attribute")
                    {
                        this.CriteriaTree_DropAttribute(null, DragDropPosition.None, file, true);
                    }
                }
                else if (e.Data.GetDataPresent(typeof(SelectionRule)))
                {
                    var rule = (SelectionRule)e.Data.GetData(typeof(SelectionRule));
                    this.CriteriaTree_DropRule(null, DragDropPosition.None, rule, true);
                }
                else if (e.Data.GetDataPresent(typeof(DocumentDatabaseDecision)))
                {
                    var rule = (DocumentDatabaseDecision)e.Data.GetData(typeof(DocumentDatabaseDecision));
                    if (rule.IsSQLRule)
                    {
                        this.CriteriaTree_DropDecisionRule(null, DragDropPosition.None, rule, true);
                    }
                }
                else
                {

                    // The WPF data object does not give the dragged association here, so
                    // CurrentDragObject, set by UserControl_DragEnter, supplies it.
                    var criterionAssocData = this.CurrentDragObject as CriterionAssocViewModel;
                    if (criterionAssocData != null && criterionAssocData.AttachedAssociation != null)
                    {
                        if ((this.CurrentDragObjectType == DragObjectType.CriteriaList)
                            || (this.CurrentDragObjectType == DragObjectType.Criterion)
                            || (this.CurrentDragObjectType == DragObjectType.LinkedRule))
                        {
                            this.CriteriaTree_MoveCriterion((this.CurrentDragObject as CriterionAssocViewModel).AttachedAssociation, this.RootViewModel, DragDropPosition.Middle);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Every path marks the event handled. Read-only panels refuse everything. Attribute files
        /// may be copied, while other files fall through to None. Rules and SQL decision rules
        /// offer Copy or Link. A dragged list, criterion or linked rule, known from
        /// CurrentDragObjectType, offers Link, Move or Copy.
        /// </summary>
        private void pnlNewCriteriaDropTarget_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (this.IsReadOnly)
                {
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                    return;
                }

                if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                {
                    var file = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                    if (file != null && file.TypeName == "Attribute")
                    {
                        e.Effects = DragDropEffects.Copy;
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.Data.GetDataPresent(typeof(SelectionRule))
                    || (e.Data.GetDataPresent(typeof(DocumentDatabaseDecision))
                    && ((DocumentDatabaseDecision)e.Data.GetData(typeof(DocumentDatabaseDecision))).IsSQLRule))
                {
                    e.Effects = DragDropEffects.Copy | DragDropEffects.Link;
                    e.Handled = true;
                    return;
                }
                else
                {
                    if ((this.CurrentDragObjectType == DragObjectType.CriteriaList)
                        || (this.CurrentDragObjectType == DragObjectType.Criterion)
                        || (this.CurrentDragObjectType == DragObjectType.LinkedRule))
                    {
                        e.Effects = DragDropEffects.Link | DragDropEffects.Move | DragDropEffects.Copy;
                        e.Handled = true;
                        return;
                    }
                }

                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Only the read-only case is handled. Otherwise the event is left for other handlers.
        /// </summary>
        private void Grid_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (this.IsReadOnly)
                {
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }
        /// <summary>
        /// Refuses every drop over this grid and marks the event handled, so no parent handler can
        /// offer an effect there.
        /// </summary>
        private void Grid_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }
        private void Grid_DragLeave(object sender, DragEventArgs e)
        {
            this.CriteriaTree_HideDropZone();
        }

        /// <summary>
        /// Classifies the payload on entry and shows the new-criteria drop zone only for
        /// attributes. Read-only panels clear the drag object and refuse the drag before
        /// classifying anything.
        /// </summary>
        private void UserControl_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (this.IsReadOnly)
                {
                    this.CurrentDragObject = null;
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                    return;
                }

                this.CriteriaTree_UpdateDragObject(e.Data);

                if (this.CurrentDragObject is IAttribute || (this.CurrentDragObject is FileStorageItem && (this.CurrentDragObject as FileStorageItem).TypeName == "Attribute"))
                {
                    this.CriteriaTree_ShowDropZone();
                }
                else
                {
                    this.CriteriaTree_HideDropZone();
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Clears the classified drag object so a later drop cannot act on a stale payload.
        /// </summary>
        private void UserControl_DragLeave(object sender, DragEventArgs e)
        {
            try
            {
                this.CurrentDragObject = null;
                this.CriteriaTree_HideDropZone();
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void cboResolution_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Acts only when exactly one level was selected and the rule already has a
                // resolution level. ChangeResolution is skipped when the chosen level equals the
                // current one, so selecting the current level again, or a combo that is only
                // reflecting the rule's value, does not change the rule.
                if (this.AttachedRule != null && this.AttachedRule.ResolutionLevel != null && e.AddedItems.Count == 1)
                {
                    var resolutionLevel = ((ResolutionLevel)e.AddedItems[0]);
                    if (!this.AttachedRule.ResolutionLevel.Equals(resolutionLevel))
                    {
                        this.AttachedRule.ChangeResolution(resolutionLevel);
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void UserControl_Drop(object sender, DragEventArgs e)
        {
            this.CriteriaTree_HideDropZone();
        }

        /// <summary>
        /// Flips the association's inclusion rule: Exclude becomes Include, and any other value
        /// becomes Exclude.
        /// </summary>
        private void btnIncludeExclude_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var vm = GetAssociationViewModelFromSource(e.Source);
                if (vm != null && vm.AttachedAssociation != null)
                {
                    if (vm.AttachedAssociation.InclusionRule == InclusionRule.Exclude)
                    {
                        vm.AttachedAssociation.InclusionRule = InclusionRule.Include;
                    }
                    else
                    {
                        vm.AttachedAssociation.InclusionRule = InclusionRule.Exclude;
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Only associations that show the And/Or toggle can be switched: And becomes Or, and any
        /// other value becomes And.
        /// </summary>
        private void btnAndOr_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var vm = GetAssociationViewModelFromSource(e.Source);
                if (vm != null && vm.AttachedAssociation != null && vm.AttachedAssociation.ShowAndOR)
                {
                    if (vm.AttachedAssociation.AndOr == AndOr.And)
                    {
                        vm.AttachedAssociation.AndOr = AndOr.Or;
                    }
                    else
                    {
                        vm.AttachedAssociation.AndOr = AndOr.And;
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// If the clicked element or the selected item is a criteria list, the new rule is added to
        /// that list. Otherwise it goes to the attached rule.
        /// </summary>
        private void addRule_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var criteria = GetCriteriaFromSource(e.OriginalSource);
                if (criteria != null)
                {
                    ResonanceCommands.AddSelectionRuleToCriteriaList.Execute(new AttributeCommandParameter() { Parent = criteria }, this);
                }
                else
                {
                    ResonanceCommands.AddSelectionRuleToCriteriaList.Execute(new AttributeCommandParameter() { Parent = this.AttachedRule }, this);
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void addFreeQueryCriterionMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without the custom SQL permission the command never runs and the user gets a
                // status-bar warning instead.
                if (this.IsCustomSQLExpressionAllowed)
                {
                    var criteria = GetCriteriaFromSource(e.OriginalSource);
                    if (criteria != null)
                    {
                        ResonanceCommands.AddFreeQueryToCriteriaList.Execute(criteria, this);
                    }
                    else
                    {
                        ResonanceCommands.AddFreeQueryToCriteriaList.Execute(this.AttachedRule, this);
                    }
                }
                else
                {
                    UIHelper.SetWarningStatusBarText("You do not have permission to add Custom SQL Expressions");
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Inserts the dropped SelectionRule object itself as the criterion, unlike the static
        /// option, which inserts a copied list. Without a remembered drop target it goes to the end
        /// of the attached rule.
        /// </summary>
        private void createDynamicLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.AttachedRule != null)
                {
                    if (_lastDroppedRule != null)
                    {
                        if (_lastDroppedOntoCriteria != null)
                        {
                            this.AddCriterion(_lastDroppedOntoCriteria, _lastDroppedRule, _lastDropPosition);
                        }
                        else
                        {
                            this.AttachedRule.Add(_lastDroppedRule);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void createStaticLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.AttachedRule != null)
                {
                    if (_lastDroppedRule != null)
                    {
                        // The remembered values are passed to CreateStaticRuleLink, which copies
                        // the rule's associations into a new criteria list at the remembered
                        // position.
                        this.CreateStaticRuleLink(_lastDroppedRule, _lastDroppedOntoCriteria, _lastDropPosition, _lastDroppedCreateList);
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        #region Context menu helper methods

        /// <summary>
        /// Finds the association view model for a clicked element. Context menus are not part of
        /// the tree's visual tree, so for them the placement target's DataContext is used. If
        /// neither gives a view model, the tree's selected item is returned, or null.
        /// </summary>
        private CriterionAssocViewModel GetAssociationViewModelFromSource(object source)
        {
            var frameworkElement = source as FrameworkElement;
            if (frameworkElement != null)
            {
                var referenceElement = frameworkElement;

                // Context menus are not in the tree, so don't have a reference to the datacontext.
                // For context menus, then, use the placement target as a reference.
                var contextMenu = UIHelper.GetParentByType(frameworkElement, typeof(ContextMenu)) as ContextMenu;
                if (contextMenu != null)
                {
                    referenceElement = (FrameworkElement)contextMenu.PlacementTarget;
                }

                if (referenceElement != null)
                {
                    var viewModel = referenceElement.DataContext as CriterionAssocViewModel;
                    if (viewModel != null)
                    {
                        return viewModel;
                    }
                }
            }

            if (this.mainTreeView != null)
            {
                var selectedItem = this.mainTreeView.SelectedItem as CriterionAssocViewModel;
                if (selectedItem != null)
                {
                    return selectedItem;
                }
            }
            return null;
        }

        private ICriterion GetCriterionFromSource(object source)
        {
            // Returns the criterion object of the resolved association, or null when there is no
            // view model or association.
            var viewModel = GetAssociationViewModelFromSource(source);
            if (viewModel != null && viewModel.AttachedAssociation != null)
            {
                return viewModel.AttachedAssociation.Criterion;
            }
            return null;
        }

        /// <summary>
        /// Only criteria lists qualify. Plain criteria and linked rules give null, which callers
        /// treat as meaning the attached rule.
        /// </summary>
        private ICriteria GetCriteriaFromSource(object source)
        {
            var viewModel = GetAssociationViewModelFromSource(source);
            if (viewModel != null
                && viewModel.AttachedAssociation != null
                && viewModel.AttachedAssociation.CriterionType == CriterionType.CriteriaList)
            {
                return viewModel.AttachedAssociation.Criterion as ICriteria;
            }
            return null;
        }

        #endregion

        #region event handlers

        /// <summary>
        /// This event handler provides the ability for a criterion to check if it can
        /// be cut or copied in its context.  This gives us a lot more control over if
        /// our cut-copy-paste functionality should be available for this operation.
        /// </summary>
        private void treeCriterion_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // CanExecute stays false unless a branch sets it. Properties needs an editable
            // association whose criterion is not a container, a CriterionExists or a SQL decision.
            // Delete is allowed for editable associations, or for read-only ones whose parent
            // association or rule is editable. Copy and Cut only apply to lists and plain
            // criteria, and Cut also needs an editable panel and association. Paste needs an
            // association on the clipboard.
            try
            {
                // Properties button
                if (e.Command == ApplicationCommands.Properties &&
                    !this.IsReadOnly)
                {
                    CriterionAssocViewModel viewModel = null;

                    if (e.Parameter is CriterionAssocViewModel)
                    {
                        viewModel = e.Parameter as CriterionAssocViewModel;
                    }

                    if (viewModel == null)
                    {
                        viewModel = GetAssociationViewModelFromSource(e.OriginalSource);
                    }

                    if (viewModel != null &&
                        viewModel.AttachedAssociation.Criterion != null
                        && !viewModel.AttachedAssociation.IsReadOnly
                        && !(viewModel.AttachedAssociation.Criterion is ICriteria)
                        && !(viewModel.AttachedAssociation.Criterion is CriterionExists)
                        && !(viewModel.AttachedAssociation.Criterion is CriteriaSQLDecision)
                        )
                    {
                        e.CanExecute = true;
                    }
                }
                // Delete button
                else if (e.Command == ApplicationCommands.Delete &&
                    !this.IsReadOnly)
                {
                    var viewModel = GetAssociationViewModelFromSource(e.OriginalSource);
                    if (viewModel != null && viewModel.AttachedAssociation != null)
                    {
                        var assoc = viewModel.AttachedAssociation;
                        if (!assoc.IsReadOnly)
                        {
                            e.CanExecute = viewModel.CanDelete;
                        }
                        else if (viewModel.Parent != null &&
                                ((viewModel.Parent.AttachedAssociation != null && !viewModel.Parent.AttachedAssociation.IsReadOnly)
                                || (viewModel.Parent.AttachedRule != null && !viewModel.Parent.AttachedRule.IsReadOnly)))
                        {
                            e.CanExecute = viewModel.CanDelete;
                        }

                        // Delete is marked handled once an association view model was found, even
                        // when deletion is refused, so outer handlers cannot re-enable it.
                        e.Handled = true;
                    }
                }
                // Cut and copy buttons
                else if (e.Command == ApplicationCommands.Copy
                    || (e.Command == ApplicationCommands.Cut && !this.IsReadOnly))
                {
                    CriterionAssocViewModel viewModel = null;
                    if (e.Parameter is CriterionAssocViewModel)
                    {
                        viewModel = e.Parameter as CriterionAssocViewModel;
                    }

                    if (viewModel == null)
                    {
                        viewModel = GetAssociationViewModelFromSource(e.OriginalSource);
                    }

                    if (viewModel != null
                        && viewModel.AttachedAssociation != null
                        && (viewModel.AttachedAssociation.CriterionType == CriterionType.CriteriaList || viewModel.AttachedAssociation.CriterionType == CriterionType.Criterion)
                        )
                    {
                        if (e.Command == ApplicationCommands.Copy)
                        {
                            e.CanExecute = viewModel.CanCopy;
                        }
                        else if (e.Command == ApplicationCommands.Cut && !viewModel.AttachedAssociation.IsReadOnly)
                        {
                            e.CanExecute = viewModel.CanCut;
                        }
                    }
                }
                else if (e.Command == ApplicationCommands.Paste && !this.IsReadOnly
                    && ClientClipboard.IsDataPresent(typeof(CriterionAssociation)))
                {
                    var clipboardItem = (CriterionAssociation)ClientClipboard.GetData(typeof(CriterionAssociation));
                    if (clipboardItem != null)
                    {
                        // An explicit paste target must be an editable criteria list. Without a
                        // parameter paste is always enabled; Executed then resolves the target
                        // from the source, and pasting onto a plain criterion then inserts
                        // nothing.
                        CriterionAssocViewModel destination = e.Parameter as CriterionAssocViewModel;
                        if (destination != null)
                        {
                            if (!destination.AttachedAssociation.IsReadOnly && destination.AttachedAssociation.CriterionType == CriterionType.CriteriaList)
                            {
                                e.CanExecute = true;
                            }
                        }
                        else
                        {
                            e.CanExecute = true;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Executes the tree commands against the association view model taken from the command
        /// parameter or, failing that, from the source element.
        /// </summary>
        private void treeCriterion_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Properties button
                if (e.Command == ApplicationCommands.Properties)
                {
                    CriterionAssocViewModel viewModel = null;

                    if (e.Parameter is CriterionAssocViewModel)
                    {
                        viewModel = e.Parameter as CriterionAssocViewModel;
                    }

                    if (viewModel == null)
                    {
                        viewModel = GetAssociationViewModelFromSource(e.OriginalSource);
                    }

                    if (viewModel != null)
                    {
                        ResonanceCommands.ConfigureCriterion.Execute(new CriterionCommandParameter { Criterion = viewModel.AttachedAssociation }, this);
                    }
                }
                // Copy button
                else if (e.Command == ApplicationCommands.Copy)
                {
                    // A pending cut is cancelled first, so after copying the earlier cut item is
                    // no longer marked and its clipboard entry is gone.
                    this.CancelCutOperation();
                    CriterionAssocViewModel viewModel = null;

                    if (e.Parameter is CriterionAssocViewModel)
                    {
                        viewModel = e.Parameter as CriterionAssocViewModel;
                    }

                    if (viewModel == null)
                    {
                        viewModel = GetAssociationViewModelFromSource(e.OriginalSource);
                    }

                    if (viewModel != null)
                    {
                        ClientClipboard.SetData(typeof(CriterionAssociation), viewModel.AttachedAssociation);
                    }
                }
                // Cut button
                else if (e.Command == ApplicationCommands.Cut)
                {
                    this.CancelCutOperation();
                    CriterionAssocViewModel viewModel = null;

                    if (e.Parameter is CriterionAssocViewModel)
                    {
                        viewModel = e.Parameter as CriterionAssocViewModel;
                    }

                    if (viewModel == null)
                    {
                        viewModel = GetAssociationViewModelFromSource(e.OriginalSource);
                    }

                    if (viewModel != null)
                    {
                        // The trailing true stores the entry as a cut, which Paste later reads
                        // through isCut to remove the source. IsBeingCut marks the node in the
                        // tree until the cut is pasted or cancelled.
                        ClientClipboard.SetData(typeof(CriterionAssociation), viewModel.AttachedAssociation, true);
                        viewModel.IsBeingCut = true;
                    }
                }
                // Paste button
                else if (e.Command == ApplicationCommands.Paste)
                {
                    // If cut or copy is allowed, do it.
                    if (ClientClipboard.IsDataPresent(typeof(CriterionAssociation)))
                    {
                        CriterionAssocViewModel destination = null;

                        if (e.Parameter is CriterionAssocViewModel)
                        {
                            destination = e.Parameter as CriterionAssocViewModel;
                        }

                        if (destination == null)
                        {
                            destination = GetAssociationViewModelFromSource(e.OriginalSource);
                        }

                        bool isCut;
                        // Whether the stored entry was a cut decides if
                        // CriteriaTree_PasteCriterion removes the source after pasting.
                        var criterionAssocClipboardData = (CriterionAssociation)ClientClipboard.GetData(typeof(CriterionAssociation), out isCut);
                        if (criterionAssocClipboardData != null)
                        {
                            CriteriaTree_PasteCriterion(criterionAssocClipboardData, destination, isCut);
                        }

                    }
                }
                // Delete button
                else if (e.Command == ApplicationCommands.Delete)
                {
                    var viewModel = GetAssociationViewModelFromSource(e.OriginalSource);
                    if (viewModel != null)
                    {
                        // The item is deselected before it is removed from its parent criteria by
                        // ID. Associations whose parent is not a criteria container are left in
                        // place.
                        viewModel.IsSelected = false;
                        if (viewModel.AttachedAssociation.Parent != null)
                        {
                            if (viewModel.AttachedAssociation.Parent is ICriteria)
                            {
                                viewModel.AttachedAssociation.Parent.RemoveAssociation(viewModel.AttachedAssociation.ID);
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void ContextMenu_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // When the menu opens, focus moves to the element it was opened for.
                if ((bool)e.NewValue)
                {
                    ((ContextMenu)sender).PlacementTarget.Focus();
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void TreeContextMenu_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // The menu's DataContext is set to this panel when it opens, so bindings inside
                // the menu resolve against the panel's properties instead of the clicked item.
                if ((bool)e.NewValue)
                {
                    ((ContextMenu)sender).PlacementTarget.Focus();
                    ((ContextMenu)sender).DataContext = this;
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void warningButton_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button != null)
                {
                    // The tooltip content is rebuilt on every hover from the element's criteria,
                    // so it reflects the current warnings. With no warnings it is set to an empty
                    // list rather than left null.
                    var warnings = GetWarningMessages(e.OriginalSource);
                    if (warnings != null && warnings.Any())
                    {
                        button.ToolTip = warnings;
                    }
                    else
                    {
                        // if we don't have anything, create an empty list just in case other handlers might trip over
                        button.ToolTip = new List<WarningMessage>();
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        /// <summary>
        /// Builds the warning menu: one "View help for" item for each warning that has a help link,
        /// then a final item that copies all messages. With three warnings of which one has a link,
        /// the menu has two items. With no warnings a user exception is shown instead.
        /// </summary>
        private void warningButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = (Button)sender;
                var viewModels = new ExtendedListItemViewModels();

                var warnings = GetWarningMessages(e.OriginalSource);
                if (warnings != null && warnings.Any())
                {
                    foreach (var warning in warnings)
                    {
                        if (!string.IsNullOrEmpty(warning.HelpLink))
                        {
                            viewModels.Add(new ExtendedListItemViewModel(Globalization.Shared.ViewHelpFor + " '" + warning.Title + "'...", null)
                            {
                                Tag = warning
                            });
                        }
                    }

                    viewModels.Add(new ExtendedListItemViewModel(Globalization.Shared.CopyAllMessagesToClipboard, null)
                    {
                        Tag = warnings,
                        Title = "copyclipboard",
                    });

                    button.ContextMenu.ItemsSource = viewModels;
                    button.ContextMenu.IsOpen = true;
                }
                else
                {
                    throw SelectionRuleDesignerUserException.ThereAreNoWarningMessagesToDisplay();
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void warningsContextMenu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var source = e.OriginalSource as FrameworkElement;
                if (source != null)
                {
                    var viewModel = source.DataContext as ExtendedListItemViewModel;
                    if (viewModel != null)
                    {
                        // A single WarningMessage tag opens its help link. A list tag copies every
                        // title and message, each warning followed by a blank line. Any other tag
                        // raises an internal error.
                        var message = viewModel.Tag as WarningMessage;
                        if(message != null)
                        {
                            ResonanceCommands.ShowHelpWindow.Execute(message.HelpLink, this);
                        }
                        else
                        {
                            var messages = viewModel.Tag as List<WarningMessage>;
                            if (messages != null)
                            {
                                var builder = new StringBuilder(128);
                                foreach (var messageItem in messages)
                                {
                                    builder.AppendLine(messageItem.Title);
                                    builder.AppendLine(messageItem.Message);
                                    builder.AppendLine();
                                }

                                Clipboard.SetText(builder.ToString());
                                UIHelper.SetStatusBarText(Globalization.Shared.SelectionRuleWarningMessagesCopiedToClipboard);
                            }
                            else
                            {
                                throw SelectionRuleDesignerPelneRexException.SelectedMenuItemHasNoWarningMessageWithAdditionalHelp();
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Expand all items in the tree.
        /// </summary>
        public void ExpandAll()
        {
            try
            {
                // Does nothing when no rule view model has been built yet.
                if (this.RootViewModel != null)
                {
                    this.RootViewModel.ExpandAll();
                }
            }
            catch (Exception x)
            {
                throw SelectionRuleDesignerPelneRexException.FailedToExpandAllItemsInSelectionRulePanel(x);
            }
        }

        private void cboResolution_BrowseButtonClicked(object sender, BrowseRoutedEventArgs e)
        {
            try
            {
                // Enable the override so the user can edit resolution
                if (this.AttachedRule != null)
                {
                    // Turns on the resolution override and closes the drop-down.
                    this.AttachedRule.OverrideResolutionLevel = true;

                    // User will now want to select the resolution level
                    cboResolution.IsDropDownOpen = false;
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void clearResolutionLevelOverrideButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Disable the override, restoring original resolution
                if (this.AttachedRule != null)
                {
                    // Turns off the override, which restores the rule's original resolution, and
                    // opens the drop-down.
                    this.AttachedRule.OverrideResolutionLevel = false;

                    // User will now want to select the resolution level
                    cboResolution.IsDropDownOpen = true;
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }


        /// <summary>
        /// Fills the tooltip of a plain criterion's icon with a file view of the attribute or SQL
        /// decision it references, chosen by the criterion's type. Lists, other criterion types and
        /// criteria with no referenced object leave the tooltip unchanged.
        /// </summary>
        private void iconGrid_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            try
            {
                var gridElement = sender as FrameworkElement;
                if (gridElement != null)
                {
                    var itemViewModel = gridElement.DataContext as CriterionAssocViewModel;
                    if (itemViewModel != null
                        && itemViewModel.AttachedAssociation?.CriterionType == CriterionType.Criterion
                        && itemViewModel.AttachedAssociation.Criterion != null)
                    {

                        var toolTip = gridElement.ToolTip as ToolTip;
                        if (toolTip != null)
                        {
                            ISerializor referencedObject = null;
                            if (itemViewModel.AttachedAssociation.Criterion is CriterionAttributeInList)
                            {
                                referencedObject = (itemViewModel.AttachedAssociation.Criterion as CriterionAttributeInList).Attribute;
                            }
                            else if (itemViewModel.AttachedAssociation.Criterion is CriterionAttributeComparison)
                            {
                                referencedObject = (itemViewModel.AttachedAssociation.Criterion as CriterionAttributeComparison).Attribute;
                            }
                            else if (itemViewModel.AttachedAssociation.Criterion is CriterionAttributeInRange)
                            {
                                referencedObject = (itemViewModel.AttachedAssociation.Criterion as CriterionAttributeInRange).Attribute;
                            }
                            else if (itemViewModel.AttachedAssociation.Criterion is CriterionExists)
                            {
                                referencedObject = (itemViewModel.AttachedAssociation.Criterion as CriterionExists).AttributeExists;
                            }
                            else if (itemViewModel.AttachedAssociation.Criterion is CriterionStringSearch)
                            {
                                referencedObject = (itemViewModel.AttachedAssociation.Criterion as CriterionStringSearch).Attribute;
                            }
                            else if (itemViewModel.AttachedAssociation.Criterion is CriterionDateComparison)
                            {
                                referencedObject = (itemViewModel.AttachedAssociation.Criterion as CriterionDateComparison).Attribute;
                            }
                            else if (itemViewModel.AttachedAssociation.Criterion is CriteriaSQLDecision)
                            {
                                referencedObject = (itemViewModel.AttachedAssociation.Criterion as CriteriaSQLDecision).SQLDecision;
                            }

                            if (referencedObject != null)
                            {
                                FileViewModel fileViewModel;
                                // Objects that have a storage item use it directly. Others get a
                                // FileStorageItem built from their own name, description and type
                                // names, with a folder path saying they are not saved in the file
                                // system.
                                if (referencedObject.StorageItem != null)
                                {
                                    fileViewModel = new FileViewModel(referencedObject.StorageItem, null);
                                }
                                else
                                {
                                    var item = new FileStorageItem()
                                    {
                                        Name = referencedObject.Name,
                                        Description = referencedObject.Description,
                                        TypeName = referencedObject.TypeName,
                                        SubTypeName = referencedObject.SubTypeName,
                                        ParentFolder = new FolderStorageItem { FullPath = Globalization.Shared.NotSavedInFileSystemWithBrackets }
                                    };
                                    fileViewModel = new FileViewModel(item, null);
                                }

                                // Setting LoadedObject lets the file view model show the already
                                // loaded object.
                                fileViewModel.LoadedObject = referencedObject;
                                toolTip.Content = fileViewModel;
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void lastCountButton_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            try
            {
                // Raising the change again makes the tooltip's bindings re-read the completion
                // date each time it opens.
                RaisePropertyChanged("LastCountCompletedDate");
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void treeViewUIElement_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Ensure the item has focus.  This is just to help the user visually know which entry is going to 
                // be selected
                var source = e.OriginalSource as FrameworkElement;
                if (source != null)
                {
                    // Selecting the item that receives focus keeps the highlighted entry in step
                    // with keyboard focus.
                    var viewModel = source.DataContext as IDatabaseRuleItemViewModel;
                    if (viewModel != null)
                    {
                        viewModel.IsSelected = true;
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
        }

        private void openGeneratedAudienceButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.LastModelProjectJobResults != null)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    // The generated audience is loaded by the ID in the last job results.
                    // Navigation happens only when the loaded item is an Audience, and anything
                    // else is reported as a user exception.
                    var audienceDefinition = StorageItemHelper.LoadFileStorageItem(ClientSessionHelper.CurrentSession, this.LastModelProjectJobResults.AudienceID);

                    if (audienceDefinition != null && audienceDefinition.TypeName == "Audience")
                    {
                        ClientSessionHelper.ClientPageHost.NavigateToFile(audienceDefinition);
                    }
                    else
                    {
                        throw new UserException("The generated Audience could not be loaded");
                    }

                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
                return;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
